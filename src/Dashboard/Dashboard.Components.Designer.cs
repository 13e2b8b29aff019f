namespace EdgeApp.Dashboard
{
    partial class Dashboard
    {

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::EdgeApp.Dashboard.Dashboard));
            this.dashboardRibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.graphPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this.imagePanelButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.savaPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.orverwriteSaveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.openButton = new DevExpress.XtraBars.BarButtonItem();
            this.displayModeButton = new DevExpress.XtraBars.BarButtonItem();
            this.fullScreenChangeCheckbox = new DevExpress.XtraBars.BarCheckItem();
            this.cardPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this.sizeChangeComboBox = new DevExpress.XtraBars.BarEditItem();
            this.sizeChangeItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.backGroundColorButton = new DevExpress.XtraBars.BarButtonItem();
            this.backGroundImageButton = new DevExpress.XtraBars.BarButtonItem();
            this.meshVisibleChangeChackBox = new DevExpress.XtraBars.BarCheckItem();
            this.titleFormatButton = new DevExpress.XtraBars.BarButtonItem();
            this.timeStampFormatButton = new DevExpress.XtraBars.BarButtonItem();
            this.tabVisibleCheckBox = new DevExpress.XtraBars.BarCheckItem();
            this.automaticSwitchingCheckBox = new DevExpress.XtraBars.BarCheckItem();
            this.titleVisibleChangeCheckBox = new DevExpress.XtraBars.BarCheckItem();
            this.moveBackButton = new DevExpress.XtraBars.BarButtonItem();
            this.moveBackPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.moveBackBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveSendToBackBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.arrangementButton = new DevExpress.XtraBars.BarButtonItem();
            this.arrangementPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.leftAlignBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.centerRightAndLeftAlignBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.rightAlignBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.topAlignBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.centerVerticallyAlignedBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.bottomAlignBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.alignHorizontallyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.alignUpAndDownBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveFrontButton = new DevExpress.XtraBars.BarButtonItem();
            this.moveFrontPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.moveFrontBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveFrontMostBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearButton = new DevExpress.XtraBars.BarButtonItem();
            this.dashboardSettingButton = new DevExpress.XtraBars.BarButtonItem();
            this.htmlExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.timestampChangeCheckBox = new DevExpress.XtraBars.BarCheckItem();
            this.fitSizeButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.spaceBarStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.newButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeButton = new DevExpress.XtraBars.BarButtonItem();
            this.spaceBarStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.spaceBarStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.intervalComboBoxItem = new DevExpress.XtraBars.BarEditItem();
            this.intervalItemCombBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.skinPaletteRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinPaletteRibbonGalleryBarItem();
            this.autoUpdateCheckEdit = new DevExpress.XtraBars.BarEditItem();
            this.autoUpdateRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.releaseDisplayModeButton = new DevExpress.XtraBars.BarButtonItem();
            this.graphTitleChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.graphTitleOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.graphTitleOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendDisplayChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.legendOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendDisplayPositionSubItem = new DevExpress.XtraBars.BarSubItem();
            this.legendTopButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendBottomButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendLeftButton = new DevExpress.XtraBars.BarButtonItem();
            this.legendRightButton = new DevExpress.XtraBars.BarButtonItem();
            this.orderSubItem = new DevExpress.XtraBars.BarSubItem();
            this.panelMoveFrontButton = new DevExpress.XtraBars.BarButtonItem();
            this.panelMoveFrontMostButton = new DevExpress.XtraBars.BarButtonItem();
            this.panelBackButton = new DevExpress.XtraBars.BarButtonItem();
            this.panelMoveSendToBackButton = new DevExpress.XtraBars.BarButtonItem();
            this.graphTitleFormatTButton = new DevExpress.XtraBars.BarButtonItem();
            this.dataDisplayPeriodSubItem = new DevExpress.XtraBars.BarSubItem();
            this.pastButton = new DevExpress.XtraBars.BarButtonItem();
            this.nowButton = new DevExpress.XtraBars.BarButtonItem();
            this.nowFixedButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardTitleDisplayChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.cardTitleOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardTitleOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardTitleFormatButton = new DevExpress.XtraBars.BarButtonItem();
            this.measuringPointInfoDisplayChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.measuringPointInfoOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.measuringPointInfoOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.measuringPointInfoFormatButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardValuePositionChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.cardValueLeftAlignmentButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardValueCenterAlignmentButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardValueRightAlignmentButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardValueFormatButton = new DevExpress.XtraBars.BarButtonItem();
            this.cardPanelBackColorChangeButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyTabButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisWrapSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisWrapOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisWrapOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisTitleChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisTitleOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisTitleOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendDisplayChangeSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisLegendOnButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendOffButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisTitleFormatTButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendDisplayPositionSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisLegendTopButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendBottomButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendLeftButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisLegendRightButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisOrderSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisPanelMoveFrontButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisPanelMoveFrontMostButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisPanelBackButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisPanelMoveSendToBackButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisDataDisplayPeriodSubItem = new DevExpress.XtraBars.BarSubItem();
            this.diagnosisPastButton = new DevExpress.XtraBars.BarButtonItem();
            this.diagnosisNowButton = new DevExpress.XtraBars.BarButtonItem();
            this.fileRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.exportRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.exportSettingRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.addPanelRbbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dashboardRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.formattingRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.arrangementRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.displayRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.displayRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.graphPanelImageList = new System.Windows.Forms.ImageList(this.components);
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.graphPanel = new DevExpress.XtraEditors.PanelControl();
            this.graphPanelListGridControl = new DevExpress.XtraGrid.GridControl();
            this.graphPanelListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.graphPanelDeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.graphPanelDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.graphPanelTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.automaticSwitchingTimer = new System.Windows.Forms.Timer(this.components);
            this.dashboardMvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.graphImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.displayModeReleasePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.graphOperationPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageOperationPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cardOperationPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabCopyPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.backImageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.diagnosisImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.diagnosisOperationPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardRibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savaPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeChangeItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrangementPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveFrontPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalItemCombBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdateRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanel)).BeginInit();
            this.graphPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardMvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayModeReleasePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphOperationPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageOperationPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardOperationPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCopyPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisOperationPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardRibbonControl
            // 
            this.dashboardRibbonControl.AutoSizeItems = true;
            this.dashboardRibbonControl.ExpandCollapseItem.Id = 0;
            this.dashboardRibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.dashboardRibbonControl.ExpandCollapseItem,
            this.graphPanelButton,
            this.imagePanelButton,
            this.saveButton,
            this.openButton,
            this.displayModeButton,
            this.fullScreenChangeCheckbox,
            this.cardPanelButton,
            this.sizeChangeComboBox,
            this.backGroundColorButton,
            this.backGroundImageButton,
            this.meshVisibleChangeChackBox,
            this.titleFormatButton,
            this.timeStampFormatButton,
            this.tabVisibleCheckBox,
            this.automaticSwitchingCheckBox,
            this.titleVisibleChangeCheckBox,
            this.moveBackButton,
            this.arrangementButton,
            this.moveFrontButton,
            this.clearButton,
            this.dashboardSettingButton,
            this.htmlExportButton,
            this.deleteButton,
            this.timestampChangeCheckBox,
            this.fitSizeButtonItem,
            this.moveFrontBarButtonItem,
            this.moveFrontMostBarButtonItem,
            this.moveBackBarButtonItem,
            this.moveSendToBackBarButtonItem,
            this.leftAlignBarButtonItem,
            this.centerRightAndLeftAlignBarButtonItem,
            this.rightAlignBarButtonItem,
            this.topAlignBarButtonItem,
            this.centerVerticallyAlignedBarButtonItem,
            this.bottomAlignBarButtonItem,
            this.alignHorizontallyBarButtonItem,
            this.alignUpAndDownBarButtonItem,
            this.spaceBarStaticItem2,
            this.orverwriteSaveBarButtonItem,
            this.saveAsBarButtonItem,
            this.newButton,
            this.closeButton,
            this.spaceBarStaticItem1,
            this.spaceBarStaticItem3,
            this.intervalComboBoxItem,
            this.skinPaletteRibbonGalleryBarItem1,
            this.autoUpdateCheckEdit,
            this.releaseDisplayModeButton,
            this.graphTitleChangeSubItem,
            this.graphTitleOnButton,
            this.graphTitleOffButton,
            this.legendDisplayChangeSubItem,
            this.legendDisplayPositionSubItem,
            this.orderSubItem,
            this.graphTitleFormatTButton,
            this.legendOnButton,
            this.legendOffButton,
            this.legendTopButton,
            this.legendBottomButton,
            this.legendRightButton,
            this.legendLeftButton,
            this.panelMoveFrontButton,
            this.panelMoveFrontMostButton,
            this.panelBackButton,
            this.panelMoveSendToBackButton,
            this.dataDisplayPeriodSubItem,
            this.pastButton,
            this.nowButton,
            this.nowFixedButton,
            this.cardTitleDisplayChangeSubItem,
            this.cardTitleOnButton,
            this.cardTitleOffButton,
            this.cardTitleFormatButton,
            this.measuringPointInfoDisplayChangeSubItem,
            this.measuringPointInfoOnButton,
            this.measuringPointInfoOffButton,
            this.measuringPointInfoFormatButton,
            this.cardValuePositionChangeSubItem,
            this.cardValueLeftAlignmentButton,
            this.cardValueCenterAlignmentButton,
            this.cardValueRightAlignmentButton,
            this.cardValueFormatButton,
            this.cardPanelBackColorChangeButton,
            this.copyTabButton,
            this.diagnosisPanelButton,
            this.diagnosisWrapSubItem,
            this.diagnosisTitleChangeSubItem,
            this.diagnosisTitleOnButton,
            this.diagnosisTitleOffButton,
            this.diagnosisLegendDisplayChangeSubItem,
            this.diagnosisTitleFormatTButton,
            this.diagnosisLegendDisplayPositionSubItem,
            this.diagnosisOrderSubItem,
            this.diagnosisDataDisplayPeriodSubItem,
            this.diagnosisLegendOnButton,
            this.diagnosisLegendOffButton,
            this.diagnosisWrapOnButton,
            this.diagnosisWrapOffButton,
            this.diagnosisLegendTopButton,
            this.diagnosisLegendBottomButton,
            this.diagnosisLegendLeftButton,
            this.diagnosisLegendRightButton,
            this.diagnosisPanelMoveFrontButton,
            this.diagnosisPanelMoveFrontMostButton,
            this.diagnosisPanelBackButton,
            this.diagnosisPanelMoveSendToBackButton,
            this.diagnosisPastButton,
            this.diagnosisNowButton});
            this.dashboardRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.dashboardRibbonControl.MaxItemId = 26;
            this.dashboardRibbonControl.Name = "dashboardRibbonControl";
            this.dashboardRibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.fileRibbonPage,
            this.layoutRibbonPage,
            this.displayRibbonPage});
            this.dashboardRibbonControl.PopupMenuAlignment = DevExpress.XtraBars.PopupMenuAlignment.Right;
            this.dashboardRibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.sizeChangeItemComboBox,
            this.intervalItemCombBox,
            this.autoUpdateRepositoryItemCheckEdit});
            this.dashboardRibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.dashboardRibbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.dashboardRibbonControl.ShowToolbarCustomizeItem = false;
            this.dashboardRibbonControl.Size = new System.Drawing.Size(1000, 122);
            this.dashboardRibbonControl.Toolbar.ShowCustomizeItem = false;
            this.dashboardRibbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.dashboardRibbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.dashbordRibbonControl_ShowCustomizationMenu);
            this.dashboardRibbonControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dashboardRibbonControl_MouseDown);
            this.dashboardRibbonControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dashboardRibbonControl_MouseMove);
            // 
            // graphPanelButton
            // 
            this.graphPanelButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.graphPanelButton.Caption = "グラフパネル";
            this.graphPanelButton.Down = true;
            this.graphPanelButton.Id = 5;
            this.graphPanelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("graphPanelButton.ImageOptions.Image")));
            this.graphPanelButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("graphPanelButton.ImageOptions.LargeImage")));
            this.graphPanelButton.Name = "graphPanelButton";
            this.graphPanelButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.graphPanelButton_DownChanged);
            // 
            // imagePanelButton
            // 
            this.imagePanelButton.Caption = "画像";
            this.imagePanelButton.Id = 9;
            this.imagePanelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("imagePanelButton.ImageOptions.Image")));
            this.imagePanelButton.Name = "imagePanelButton";
            this.imagePanelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.imagePanelButton_ItemClick);
            // 
            // saveButton
            // 
            this.saveButton.ActAsDropDown = true;
            this.saveButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.saveButton.Caption = "保存";
            this.saveButton.DropDownControl = this.savaPopupMenu;
            this.saveButton.Id = 11;
            this.saveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.ImageOptions.Image")));
            this.saveButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("saveButton.ImageOptions.LargeImage")));
            this.saveButton.Name = "saveButton";
            // 
            // savaPopupMenu
            // 
            this.savaPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.savaPopupMenu.ItemLinks.Add(this.orverwriteSaveBarButtonItem);
            this.savaPopupMenu.ItemLinks.Add(this.saveAsBarButtonItem);
            this.savaPopupMenu.Name = "savaPopupMenu";
            this.savaPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // orverwriteSaveBarButtonItem
            // 
            this.orverwriteSaveBarButtonItem.Caption = "上書き保存";
            this.orverwriteSaveBarButtonItem.Id = 85;
            this.orverwriteSaveBarButtonItem.Name = "orverwriteSaveBarButtonItem";
            this.orverwriteSaveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orverwriteSaveBarButtonItem_ItemClick);
            // 
            // saveAsBarButtonItem
            // 
            this.saveAsBarButtonItem.Caption = "別名で保存";
            this.saveAsBarButtonItem.Id = 86;
            this.saveAsBarButtonItem.Name = "saveAsBarButtonItem";
            this.saveAsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
            // 
            // openButton
            // 
            this.openButton.Caption = "開く";
            this.openButton.Id = 12;
            this.openButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("openButton.ImageOptions.Image")));
            this.openButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("openButton.ImageOptions.LargeImage")));
            this.openButton.Name = "openButton";
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openButton_ItemClick);
            // 
            // displayModeButton
            // 
            this.displayModeButton.Caption = "表示";
            this.displayModeButton.Id = 14;
            this.displayModeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("displayModeButton.ImageOptions.Image")));
            this.displayModeButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("displayModeButton.ImageOptions.LargeImage")));
            this.displayModeButton.Name = "displayModeButton";
            this.displayModeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.displayModeButton_ItemClick);
            // 
            // fullScreenChangeCheckbox
            // 
            this.fullScreenChangeCheckbox.Caption = "全画面表示";
            this.fullScreenChangeCheckbox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.fullScreenChangeCheckbox.Id = 15;
            this.fullScreenChangeCheckbox.Name = "fullScreenChangeCheckbox";
            this.fullScreenChangeCheckbox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.fullScreenChangeCheckbox_CheckedChanged);
            // 
            // cardPanelButton
            // 
            this.cardPanelButton.Caption = "数値";
            this.cardPanelButton.Id = 16;
            this.cardPanelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cardPanelButton.ImageOptions.Image")));
            this.cardPanelButton.Name = "cardPanelButton";
            this.cardPanelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardPanelButton_ItemClick);
            // 
            // sizeChangeComboBox
            // 
            this.sizeChangeComboBox.Caption = "サイズ：";
            this.sizeChangeComboBox.Edit = this.sizeChangeItemComboBox;
            this.sizeChangeComboBox.EditWidth = 90;
            this.sizeChangeComboBox.Id = 27;
            this.sizeChangeComboBox.Name = "sizeChangeComboBox";
            this.sizeChangeComboBox.EditValueChanged += new System.EventHandler(this.sizeChangeComboBox_EditValueChanged);
            // 
            // sizeChangeItemComboBox
            // 
            this.sizeChangeItemComboBox.AutoHeight = false;
            this.sizeChangeItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sizeChangeItemComboBox.Name = "sizeChangeItemComboBox";
            this.sizeChangeItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // backGroundColorButton
            // 
            this.backGroundColorButton.Caption = "背景色";
            this.backGroundColorButton.Id = 30;
            this.backGroundColorButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("backGroundColorButton.ImageOptions.Image")));
            this.backGroundColorButton.Name = "backGroundColorButton";
            this.backGroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backGroundColorButton_ItemClick);
            // 
            // backGroundImageButton
            // 
            this.backGroundImageButton.Caption = "背景画像";
            this.backGroundImageButton.Id = 31;
            this.backGroundImageButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("backGroundImageButton.ImageOptions.Image")));
            this.backGroundImageButton.Name = "backGroundImageButton";
            this.backGroundImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backGroundImageButton_ItemClick);
            // 
            // meshVisibleChangeChackBox
            // 
            this.meshVisibleChangeChackBox.BindableChecked = true;
            this.meshVisibleChangeChackBox.Caption = "グリッド表示";
            this.meshVisibleChangeChackBox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.meshVisibleChangeChackBox.Checked = true;
            this.meshVisibleChangeChackBox.Id = 34;
            this.meshVisibleChangeChackBox.Name = "meshVisibleChangeChackBox";
            this.meshVisibleChangeChackBox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.meshVisibleChangeChackBox_CheckedChanged);
            // 
            // titleFormatButton
            // 
            this.titleFormatButton.Caption = "タイトル書式";
            this.titleFormatButton.Id = 35;
            this.titleFormatButton.ImageOptions.Image = global::EdgeApp.Properties.Resources.HighlightField_16x16;
            this.titleFormatButton.Name = "titleFormatButton";
            this.titleFormatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.titleFormatButton_ItemClick);
            // 
            // timeStampFormatButton
            // 
            this.timeStampFormatButton.Caption = "タイムスタンプ書式";
            this.timeStampFormatButton.Id = 42;
            this.timeStampFormatButton.ImageOptions.Image = global::EdgeApp.Properties.Resources.HighlightField_16x16;
            this.timeStampFormatButton.Name = "timeStampFormatButton";
            this.timeStampFormatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.timeStampFormatButton_ItemClick);
            // 
            // tabVisibleCheckBox
            // 
            this.tabVisibleCheckBox.Caption = "タブ表示";
            this.tabVisibleCheckBox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.tabVisibleCheckBox.Id = 43;
            this.tabVisibleCheckBox.Name = "tabVisibleCheckBox";
            this.tabVisibleCheckBox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.tabVisibleCheckBox_CheckedChanged);
            // 
            // automaticSwitchingCheckBox
            // 
            this.automaticSwitchingCheckBox.Caption = "自動切替";
            this.automaticSwitchingCheckBox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.automaticSwitchingCheckBox.Id = 44;
            this.automaticSwitchingCheckBox.Name = "automaticSwitchingCheckBox";
            this.automaticSwitchingCheckBox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.automaticSwitchingCheckBox_CheckedChanged);
            // 
            // titleVisibleChangeCheckBox
            // 
            this.titleVisibleChangeCheckBox.BindableChecked = true;
            this.titleVisibleChangeCheckBox.Caption = "タイトル表示";
            this.titleVisibleChangeCheckBox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.titleVisibleChangeCheckBox.Checked = true;
            this.titleVisibleChangeCheckBox.Id = 47;
            this.titleVisibleChangeCheckBox.Name = "titleVisibleChangeCheckBox";
            this.titleVisibleChangeCheckBox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.titleVisibleChangeCheckBox_CheckedChanged);
            // 
            // moveBackButton
            // 
            this.moveBackButton.ActAsDropDown = true;
            this.moveBackButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.moveBackButton.Caption = "背面へ移動";
            this.moveBackButton.DropDownControl = this.moveBackPopupMenu;
            this.moveBackButton.Id = 50;
            this.moveBackButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("moveBackButton.ImageOptions.Image")));
            this.moveBackButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("moveBackButton.ImageOptions.LargeImage")));
            this.moveBackButton.Name = "moveBackButton";
            // 
            // moveBackPopupMenu
            // 
            this.moveBackPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.moveBackPopupMenu.ItemLinks.Add(this.moveBackBarButtonItem);
            this.moveBackPopupMenu.ItemLinks.Add(this.moveSendToBackBarButtonItem);
            this.moveBackPopupMenu.Name = "moveBackPopupMenu";
            this.moveBackPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // moveBackBarButtonItem
            // 
            this.moveBackBarButtonItem.Caption = "背面へ移動";
            this.moveBackBarButtonItem.Id = 71;
            this.moveBackBarButtonItem.Name = "moveBackBarButtonItem";
            this.moveBackBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveBackBarButtonItem_ItemClick);
            // 
            // moveSendToBackBarButtonItem
            // 
            this.moveSendToBackBarButtonItem.Caption = "最背面へ移動";
            this.moveSendToBackBarButtonItem.Id = 72;
            this.moveSendToBackBarButtonItem.Name = "moveSendToBackBarButtonItem";
            this.moveSendToBackBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveSendToBackBarButtonItem3_ItemClick);
            // 
            // arrangementButton
            // 
            this.arrangementButton.ActAsDropDown = true;
            this.arrangementButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.arrangementButton.Caption = "配置";
            this.arrangementButton.DropDownControl = this.arrangementPopupMenu;
            this.arrangementButton.Id = 51;
            this.arrangementButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("arrangementButton.ImageOptions.Image")));
            this.arrangementButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("arrangementButton.ImageOptions.LargeImage")));
            this.arrangementButton.Name = "arrangementButton";
            // 
            // arrangementPopupMenu
            // 
            this.arrangementPopupMenu.ItemLinks.Add(this.leftAlignBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.centerRightAndLeftAlignBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.rightAlignBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.topAlignBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.centerVerticallyAlignedBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.bottomAlignBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.alignHorizontallyBarButtonItem);
            this.arrangementPopupMenu.ItemLinks.Add(this.alignUpAndDownBarButtonItem);
            this.arrangementPopupMenu.Name = "arrangementPopupMenu";
            this.arrangementPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // leftAlignBarButtonItem
            // 
            this.leftAlignBarButtonItem.Caption = "左揃え";
            this.leftAlignBarButtonItem.Id = 73;
            this.leftAlignBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("leftAlignBarButtonItem.ImageOptions.Image")));
            this.leftAlignBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("leftAlignBarButtonItem.ImageOptions.LargeImage")));
            this.leftAlignBarButtonItem.Name = "leftAlignBarButtonItem";
            this.leftAlignBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.leftAlignBarButtonItem_ItemClick);
            // 
            // centerRightAndLeftAlignBarButtonItem
            // 
            this.centerRightAndLeftAlignBarButtonItem.Caption = "左右中央揃え";
            this.centerRightAndLeftAlignBarButtonItem.Id = 74;
            this.centerRightAndLeftAlignBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("centerRightAndLeftAlignBarButtonItem.ImageOptions.Image")));
            this.centerRightAndLeftAlignBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("centerRightAndLeftAlignBarButtonItem.ImageOptions.LargeImage")));
            this.centerRightAndLeftAlignBarButtonItem.Name = "centerRightAndLeftAlignBarButtonItem";
            this.centerRightAndLeftAlignBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.centerRightAndLeftAlignBarButtonItem_ItemClick);
            // 
            // rightAlignBarButtonItem
            // 
            this.rightAlignBarButtonItem.Caption = "右揃え";
            this.rightAlignBarButtonItem.Id = 75;
            this.rightAlignBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rightAlignBarButtonItem.ImageOptions.Image")));
            this.rightAlignBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rightAlignBarButtonItem.ImageOptions.LargeImage")));
            this.rightAlignBarButtonItem.Name = "rightAlignBarButtonItem";
            this.rightAlignBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rightAlignBarButtonItem_ItemClick);
            // 
            // topAlignBarButtonItem
            // 
            this.topAlignBarButtonItem.Caption = "上揃え";
            this.topAlignBarButtonItem.Id = 76;
            this.topAlignBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("topAlignBarButtonItem.ImageOptions.Image")));
            this.topAlignBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("topAlignBarButtonItem.ImageOptions.LargeImage")));
            this.topAlignBarButtonItem.Name = "topAlignBarButtonItem";
            this.topAlignBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.topAlignBarButtonItem_ItemClick);
            // 
            // centerVerticallyAlignedBarButtonItem
            // 
            this.centerVerticallyAlignedBarButtonItem.Caption = "上下中央揃え";
            this.centerVerticallyAlignedBarButtonItem.Id = 77;
            this.centerVerticallyAlignedBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("centerVerticallyAlignedBarButtonItem.ImageOptions.Image")));
            this.centerVerticallyAlignedBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("centerVerticallyAlignedBarButtonItem.ImageOptions.LargeImage")));
            this.centerVerticallyAlignedBarButtonItem.Name = "centerVerticallyAlignedBarButtonItem";
            this.centerVerticallyAlignedBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.centerVerticallyAlignBarButtonItem_ItemClick);
            // 
            // bottomAlignBarButtonItem
            // 
            this.bottomAlignBarButtonItem.Caption = "下揃え";
            this.bottomAlignBarButtonItem.Id = 78;
            this.bottomAlignBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bottomAlignBarButtonItem.ImageOptions.Image")));
            this.bottomAlignBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bottomAlignBarButtonItem.ImageOptions.LargeImage")));
            this.bottomAlignBarButtonItem.Name = "bottomAlignBarButtonItem";
            this.bottomAlignBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bottomAlignBarButtonItem_ItemClick);
            // 
            // alignHorizontallyBarButtonItem
            // 
            this.alignHorizontallyBarButtonItem.Caption = "左右に整列";
            this.alignHorizontallyBarButtonItem.Id = 79;
            this.alignHorizontallyBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("alignHorizontallyBarButtonItem.ImageOptions.Image")));
            this.alignHorizontallyBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("alignHorizontallyBarButtonItem.ImageOptions.LargeImage")));
            this.alignHorizontallyBarButtonItem.Name = "alignHorizontallyBarButtonItem";
            this.alignHorizontallyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.alignHorizontallyBarButtonItem_ItemClick);
            // 
            // alignUpAndDownBarButtonItem
            // 
            this.alignUpAndDownBarButtonItem.Caption = "上下に整列";
            this.alignUpAndDownBarButtonItem.Id = 80;
            this.alignUpAndDownBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("alignUpAndDownBarButtonItem.ImageOptions.Image")));
            this.alignUpAndDownBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("alignUpAndDownBarButtonItem.ImageOptions.LargeImage")));
            this.alignUpAndDownBarButtonItem.Name = "alignUpAndDownBarButtonItem";
            this.alignUpAndDownBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.alignUpAndDownBarButtonItem_ItemClick);
            // 
            // moveFrontButton
            // 
            this.moveFrontButton.ActAsDropDown = true;
            this.moveFrontButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.moveFrontButton.Caption = "前面へ移動";
            this.moveFrontButton.DropDownControl = this.moveFrontPopupMenu;
            this.moveFrontButton.Id = 52;
            this.moveFrontButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("moveFrontButton.ImageOptions.Image")));
            this.moveFrontButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("moveFrontButton.ImageOptions.LargeImage")));
            this.moveFrontButton.Name = "moveFrontButton";
            // 
            // moveFrontPopupMenu
            // 
            this.moveFrontPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.moveFrontPopupMenu.ItemLinks.Add(this.moveFrontBarButtonItem);
            this.moveFrontPopupMenu.ItemLinks.Add(this.moveFrontMostBarButtonItem);
            this.moveFrontPopupMenu.Name = "moveFrontPopupMenu";
            this.moveFrontPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // moveFrontBarButtonItem
            // 
            this.moveFrontBarButtonItem.Caption = "前面へ移動";
            this.moveFrontBarButtonItem.Id = 69;
            this.moveFrontBarButtonItem.Name = "moveFrontBarButtonItem";
            this.moveFrontBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveFrontBarButtonItem_ItemClick);
            // 
            // moveFrontMostBarButtonItem
            // 
            this.moveFrontMostBarButtonItem.Caption = "最前面へ移動";
            this.moveFrontMostBarButtonItem.Id = 70;
            this.moveFrontMostBarButtonItem.Name = "moveFrontMostBarButtonItem";
            this.moveFrontMostBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.moveFrontMostBarButtonItem_ItemClick);
            // 
            // clearButton
            // 
            this.clearButton.Caption = "クリア";
            this.clearButton.Id = 55;
            this.clearButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("clearButton.ImageOptions.Image")));
            this.clearButton.Name = "clearButton";
            this.clearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearButton_ItemClick);
            // 
            // dashboardSettingButton
            // 
            this.dashboardSettingButton.Caption = "設定";
            this.dashboardSettingButton.Id = 57;
            this.dashboardSettingButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("dashboardSettingButton.ImageOptions.Image")));
            this.dashboardSettingButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("dashboardSettingButton.ImageOptions.LargeImage")));
            this.dashboardSettingButton.Name = "dashboardSettingButton";
            this.dashboardSettingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dashboardSettingButton_ItemClick);
            // 
            // htmlExportButton
            // 
            this.htmlExportButton.Caption = "エクスポート";
            this.htmlExportButton.Id = 59;
            this.htmlExportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("htmlExportButton.ImageOptions.Image")));
            this.htmlExportButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("htmlExportButton.ImageOptions.LargeImage")));
            this.htmlExportButton.Name = "htmlExportButton";
            this.htmlExportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.htmlExportButton_ItemClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "削除";
            this.deleteButton.Id = 60;
            this.deleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.ImageOptions.Image")));
            this.deleteButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("deleteButton.ImageOptions.LargeImage")));
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButton_ItemClick);
            // 
            // timestampChangeCheckBox
            // 
            this.timestampChangeCheckBox.BindableChecked = true;
            this.timestampChangeCheckBox.Caption = "タイムスタンプ表示";
            this.timestampChangeCheckBox.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.timestampChangeCheckBox.Checked = true;
            this.timestampChangeCheckBox.Id = 61;
            this.timestampChangeCheckBox.Name = "timestampChangeCheckBox";
            this.timestampChangeCheckBox.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.timestampChangeCheckBox_CheckedChanged);
            // 
            // fitSizeButtonItem
            // 
            this.fitSizeButtonItem.Caption = "サイズを合わせる";
            this.fitSizeButtonItem.Id = 67;
            this.fitSizeButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fitSizeButtonItem.ImageOptions.Image")));
            this.fitSizeButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("fitSizeButtonItem.ImageOptions.LargeImage")));
            this.fitSizeButtonItem.Name = "fitSizeButtonItem";
            this.fitSizeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fitSizeButtonItem_ItemClick);
            // 
            // spaceBarStaticItem2
            // 
            this.spaceBarStaticItem2.Id = 83;
            this.spaceBarStaticItem2.Name = "spaceBarStaticItem2";
            // 
            // newButton
            // 
            this.newButton.Caption = "新規";
            this.newButton.Id = 91;
            this.newButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("newButton.ImageOptions.LargeImage")));
            this.newButton.Name = "newButton";
            this.newButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newButton_ItemClick);
            // 
            // closeButton
            // 
            this.closeButton.Caption = "閉じる";
            this.closeButton.Id = 92;
            this.closeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.ImageOptions.Image")));
            this.closeButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("closeButton.ImageOptions.LargeImage")));
            this.closeButton.Name = "closeButton";
            this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeButton_ItemClick);
            // 
            // spaceBarStaticItem1
            // 
            this.spaceBarStaticItem1.Id = 93;
            this.spaceBarStaticItem1.Name = "spaceBarStaticItem1";
            // 
            // spaceBarStaticItem3
            // 
            this.spaceBarStaticItem3.Id = 94;
            this.spaceBarStaticItem3.Name = "spaceBarStaticItem3";
            // 
            // intervalComboBoxItem
            // 
            this.intervalComboBoxItem.Caption = "間隔(秒)";
            this.intervalComboBoxItem.Edit = this.intervalItemCombBox;
            this.intervalComboBoxItem.Enabled = false;
            this.intervalComboBoxItem.Id = 96;
            this.intervalComboBoxItem.Name = "intervalComboBoxItem";
            this.intervalComboBoxItem.EditValueChanged += new System.EventHandler(this.intervalCombBoxItem_EditValueChanged);
            // 
            // intervalItemCombBox
            // 
            this.intervalItemCombBox.AutoHeight = false;
            this.intervalItemCombBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.intervalItemCombBox.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "60",
            "120",
            "180",
            "300"});
            this.intervalItemCombBox.Name = "intervalItemCombBox";
            this.intervalItemCombBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // skinPaletteRibbonGalleryBarItem1
            // 
            this.skinPaletteRibbonGalleryBarItem1.Caption = "skinPaletteRibbonGalleryBarItem1";
            this.skinPaletteRibbonGalleryBarItem1.Id = 1;
            this.skinPaletteRibbonGalleryBarItem1.Name = "skinPaletteRibbonGalleryBarItem1";
            // 
            // autoUpdateCheckEdit
            // 
            this.autoUpdateCheckEdit.Caption = "自動更新";
            this.autoUpdateCheckEdit.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.autoUpdateCheckEdit.Edit = this.autoUpdateRepositoryItemCheckEdit;
            this.autoUpdateCheckEdit.EditWidth = 15;
            this.autoUpdateCheckEdit.Id = 4;
            this.autoUpdateCheckEdit.Name = "autoUpdateCheckEdit";
            this.autoUpdateCheckEdit.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.autoUpdateCheckEdit_ShownEditor);
            this.autoUpdateCheckEdit.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.autoUpdateCheckEdit_ShowingEditor);
            this.autoUpdateCheckEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.autoUpdateCheckEdit_ItemClick);
            // 
            // autoUpdateRepositoryItemCheckEdit
            // 
            this.autoUpdateRepositoryItemCheckEdit.AllowFocused = false;
            this.autoUpdateRepositoryItemCheckEdit.AutoHeight = false;
            this.autoUpdateRepositoryItemCheckEdit.Caption = "";
            this.autoUpdateRepositoryItemCheckEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.autoUpdateRepositoryItemCheckEdit.Name = "autoUpdateRepositoryItemCheckEdit";
            this.autoUpdateRepositoryItemCheckEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.autoUpdateRepositoryItemCheckEdit_EditValueChanging);
            // 
            // releaseDisplayModeButton
            // 
            this.releaseDisplayModeButton.Caption = "表示モード解除";
            this.releaseDisplayModeButton.Id = 5;
            this.releaseDisplayModeButton.Name = "releaseDisplayModeButton";
            this.releaseDisplayModeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.releaseDisplayModeButton_ItemClick);
            // 
            // graphTitleChangeSubItem
            // 
            this.graphTitleChangeSubItem.Caption = "パネルタイトル　表示有無";
            this.graphTitleChangeSubItem.Id = 6;
            this.graphTitleChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.graphTitleOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.graphTitleOffButton)});
            this.graphTitleChangeSubItem.Name = "graphTitleChangeSubItem";
            // 
            // graphTitleOnButton
            // 
            this.graphTitleOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.graphTitleOnButton.Caption = "有";
            this.graphTitleOnButton.Id = 7;
            this.graphTitleOnButton.Name = "graphTitleOnButton";
            this.graphTitleOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOn_ItemClick);
            // 
            // graphTitleOffButton
            // 
            this.graphTitleOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.graphTitleOffButton.Caption = "無";
            this.graphTitleOffButton.Id = 9;
            this.graphTitleOffButton.Name = "graphTitleOffButton";
            this.graphTitleOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOff_ItemClick);
            // 
            // legendDisplayChangeSubItem
            // 
            this.legendDisplayChangeSubItem.Caption = "凡例　表示";
            this.legendDisplayChangeSubItem.Id = 10;
            this.legendDisplayChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.legendOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendOffButton)});
            this.legendDisplayChangeSubItem.Name = "legendDisplayChangeSubItem";
            // 
            // legendOnButton
            // 
            this.legendOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendOnButton.Caption = "有";
            this.legendOnButton.Id = 14;
            this.legendOnButton.Name = "legendOnButton";
            this.legendOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendOnButton_ItemClick);
            // 
            // legendOffButton
            // 
            this.legendOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendOffButton.Caption = "無";
            this.legendOffButton.Id = 15;
            this.legendOffButton.Name = "legendOffButton";
            this.legendOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendOffButton_ItemClick);
            // 
            // legendDisplayPositionSubItem
            // 
            this.legendDisplayPositionSubItem.Caption = "凡例　表示位置";
            this.legendDisplayPositionSubItem.Id = 11;
            this.legendDisplayPositionSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.legendTopButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendBottomButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendLeftButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendRightButton)});
            this.legendDisplayPositionSubItem.Name = "legendDisplayPositionSubItem";
            // 
            // legendTopButton
            // 
            this.legendTopButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendTopButton.Caption = "上";
            this.legendTopButton.Id = 16;
            this.legendTopButton.Name = "legendTopButton";
            this.legendTopButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendTopButton_ItemClick);
            // 
            // legendBottomButton
            // 
            this.legendBottomButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendBottomButton.Caption = "下";
            this.legendBottomButton.Id = 17;
            this.legendBottomButton.Name = "legendBottomButton";
            this.legendBottomButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendBottomButton_ItemClick);
            // 
            // legendLeftButton
            // 
            this.legendLeftButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendLeftButton.Caption = "左";
            this.legendLeftButton.Id = 20;
            this.legendLeftButton.Name = "legendLeftButton";
            this.legendLeftButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendLeftButton_ItemClick);
            // 
            // legendRightButton
            // 
            this.legendRightButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.legendRightButton.Caption = "右";
            this.legendRightButton.Id = 19;
            this.legendRightButton.Name = "legendRightButton";
            this.legendRightButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendRightButton_ItemClick);
            // 
            // orderSubItem
            // 
            this.orderSubItem.Caption = "順序変更";
            this.orderSubItem.Id = 12;
            this.orderSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.panelMoveFrontButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.panelMoveFrontMostButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.panelBackButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.panelMoveSendToBackButton)});
            this.orderSubItem.Name = "orderSubItem";
            // 
            // panelMoveFrontButton
            // 
            this.panelMoveFrontButton.Caption = "前面へ移動";
            this.panelMoveFrontButton.Id = 21;
            this.panelMoveFrontButton.Name = "panelMoveFrontButton";
            this.panelMoveFrontButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelMoveFrontButton_ItemClick);
            // 
            // panelMoveFrontMostButton
            // 
            this.panelMoveFrontMostButton.Caption = "最前面へ移動";
            this.panelMoveFrontMostButton.Id = 22;
            this.panelMoveFrontMostButton.Name = "panelMoveFrontMostButton";
            this.panelMoveFrontMostButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelMoveFrontMostButton_ItemClick);
            // 
            // panelBackButton
            // 
            this.panelBackButton.Caption = "背面へ移動";
            this.panelBackButton.Id = 23;
            this.panelBackButton.Name = "panelBackButton";
            this.panelBackButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelBackButton_ItemClick);
            // 
            // panelMoveSendToBackButton
            // 
            this.panelMoveSendToBackButton.Caption = "最背面へ移動";
            this.panelMoveSendToBackButton.Id = 24;
            this.panelMoveSendToBackButton.Name = "panelMoveSendToBackButton";
            this.panelMoveSendToBackButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelMoveSendToBackButton_ItemClick);
            // 
            // graphTitleFormatTButton
            // 
            this.graphTitleFormatTButton.Caption = "パネルタイトル書式";
            this.graphTitleFormatTButton.Id = 13;
            this.graphTitleFormatTButton.Name = "graphTitleFormatTButton";
            this.graphTitleFormatTButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.graphTitleFormatTButton_ItemClick);
            // 
            // dataDisplayPeriodSubItem
            // 
            this.dataDisplayPeriodSubItem.Caption = "データ表示期間";
            this.dataDisplayPeriodSubItem.Id = 26;
            this.dataDisplayPeriodSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pastButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.nowButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.nowFixedButton)});
            this.dataDisplayPeriodSubItem.Name = "dataDisplayPeriodSubItem";
            // 
            // pastButton
            // 
            this.pastButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.pastButton.Caption = "過去";
            this.pastButton.Id = 27;
            this.pastButton.Name = "pastButton";
            this.pastButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pastButton_ItemClick);
            // 
            // nowButton
            // 
            this.nowButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.nowButton.Caption = "現在";
            this.nowButton.Id = 28;
            this.nowButton.Name = "nowButton";
            this.nowButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nowButton_ItemClick);
            // 
            // nowFixedButton
            // 
            this.nowFixedButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.nowFixedButton.Caption = "現在(固定)";
            this.nowFixedButton.Id = 29;
            this.nowFixedButton.Name = "nowFixedButton";
            this.nowFixedButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nowFixedButton_ItemClick);
            // 
            // cardTitleDisplayChangeSubItem
            // 
            this.cardTitleDisplayChangeSubItem.Caption = "パネルタイトル表示";
            this.cardTitleDisplayChangeSubItem.Id = 30;
            this.cardTitleDisplayChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cardTitleOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.cardTitleOffButton)});
            this.cardTitleDisplayChangeSubItem.Name = "cardTitleDisplayChangeSubItem";
            // 
            // cardTitleOnButton
            // 
            this.cardTitleOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.cardTitleOnButton.Caption = "有";
            this.cardTitleOnButton.Id = 31;
            this.cardTitleOnButton.Name = "cardTitleOnButton";
            this.cardTitleOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOn_ItemClick);
            // 
            // cardTitleOffButton
            // 
            this.cardTitleOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.cardTitleOffButton.Caption = "無";
            this.cardTitleOffButton.Id = 32;
            this.cardTitleOffButton.Name = "cardTitleOffButton";
            this.cardTitleOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOff_ItemClick);
            // 
            // cardTitleFormatButton
            // 
            this.cardTitleFormatButton.Caption = "パネルタイトル書式";
            this.cardTitleFormatButton.Id = 33;
            this.cardTitleFormatButton.Name = "cardTitleFormatButton";
            this.cardTitleFormatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardTitleFormatButton_ItemClick);
            // 
            // measuringPointInfoDisplayChangeSubItem
            // 
            this.measuringPointInfoDisplayChangeSubItem.Caption = "計測点情報表示";
            this.measuringPointInfoDisplayChangeSubItem.Id = 34;
            this.measuringPointInfoDisplayChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.measuringPointInfoOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.measuringPointInfoOffButton)});
            this.measuringPointInfoDisplayChangeSubItem.Name = "measuringPointInfoDisplayChangeSubItem";
            // 
            // measuringPointInfoOnButton
            // 
            this.measuringPointInfoOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.measuringPointInfoOnButton.Caption = "有";
            this.measuringPointInfoOnButton.Id = 35;
            this.measuringPointInfoOnButton.Name = "measuringPointInfoOnButton";
            this.measuringPointInfoOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.measuringPointInfoOnButton_ItemClick);
            // 
            // measuringPointInfoOffButton
            // 
            this.measuringPointInfoOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.measuringPointInfoOffButton.Caption = "無";
            this.measuringPointInfoOffButton.Id = 36;
            this.measuringPointInfoOffButton.Name = "measuringPointInfoOffButton";
            this.measuringPointInfoOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.measuringPointInfoOffButton_ItemClick);
            // 
            // measuringPointInfoFormatButton
            // 
            this.measuringPointInfoFormatButton.Caption = "計測点情報書式";
            this.measuringPointInfoFormatButton.Id = 37;
            this.measuringPointInfoFormatButton.Name = "measuringPointInfoFormatButton";
            this.measuringPointInfoFormatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.measuringPointInfoFormatButton_ItemClick);
            // 
            // cardValuePositionChangeSubItem
            // 
            this.cardValuePositionChangeSubItem.Caption = "計測点表示位置";
            this.cardValuePositionChangeSubItem.Id = 38;
            this.cardValuePositionChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cardValueLeftAlignmentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.cardValueCenterAlignmentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.cardValueRightAlignmentButton)});
            this.cardValuePositionChangeSubItem.Name = "cardValuePositionChangeSubItem";
            // 
            // cardValueLeftAlignmentButton
            // 
            this.cardValueLeftAlignmentButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.cardValueLeftAlignmentButton.Caption = "左揃え";
            this.cardValueLeftAlignmentButton.Id = 39;
            this.cardValueLeftAlignmentButton.Name = "cardValueLeftAlignmentButton";
            this.cardValueLeftAlignmentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardValueLeftAlignmentButton_ItemClick);
            // 
            // cardValueCenterAlignmentButton
            // 
            this.cardValueCenterAlignmentButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.cardValueCenterAlignmentButton.Caption = "左右中央揃え";
            this.cardValueCenterAlignmentButton.Id = 40;
            this.cardValueCenterAlignmentButton.Name = "cardValueCenterAlignmentButton";
            this.cardValueCenterAlignmentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardValueCenterAlignmentButton_ItemClick);
            // 
            // cardValueRightAlignmentButton
            // 
            this.cardValueRightAlignmentButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.cardValueRightAlignmentButton.Caption = "右揃え";
            this.cardValueRightAlignmentButton.Id = 41;
            this.cardValueRightAlignmentButton.Name = "cardValueRightAlignmentButton";
            this.cardValueRightAlignmentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardValueRightAlignmentButton_ItemClick);
            // 
            // cardValueFormatButton
            // 
            this.cardValueFormatButton.Caption = "計測点書式";
            this.cardValueFormatButton.Id = 42;
            this.cardValueFormatButton.Name = "cardValueFormatButton";
            this.cardValueFormatButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardValueFormatButton_ItemClick);
            // 
            // cardPanelBackColorChangeButton
            // 
            this.cardPanelBackColorChangeButton.Caption = "背景色設定";
            this.cardPanelBackColorChangeButton.Id = 43;
            this.cardPanelBackColorChangeButton.Name = "cardPanelBackColorChangeButton";
            this.cardPanelBackColorChangeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cardPanelBackColorChangeButton_ItemClick);
            // 
            // copyTabButton
            // 
            this.copyTabButton.Caption = "コピー";
            this.copyTabButton.Id = 44;
            this.copyTabButton.Name = "copyTabButton";
            this.copyTabButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyTabButton_ItemClick);
            // 
            // diagnosisPanelButton
            // 
            this.diagnosisPanelButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisPanelButton.Caption = "診断パネル";
            this.diagnosisPanelButton.Id = 48;
            this.diagnosisPanelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("diagnosisPanelButton.ImageOptions.Image")));
            this.diagnosisPanelButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("diagnosisPanelButton.ImageOptions.LargeImage")));
            this.diagnosisPanelButton.Name = "diagnosisPanelButton";
            // 
            // diagnosisWrapSubItem
            // 
            this.diagnosisWrapSubItem.Caption = "折り返し表示";
            this.diagnosisWrapSubItem.Id = 49;
            this.diagnosisWrapSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisWrapOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisWrapOffButton)});
            this.diagnosisWrapSubItem.Name = "diagnosisWrapSubItem";
            // 
            // diagnosisWrapOnButton
            // 
            this.diagnosisWrapOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisWrapOnButton.Caption = "有";
            this.diagnosisWrapOnButton.Id = 14;
            this.diagnosisWrapOnButton.Name = "diagnosisWrapOnButton";
            // 
            // diagnosisWrapOffButton
            // 
            this.diagnosisWrapOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisWrapOffButton.Caption = "無";
            this.diagnosisWrapOffButton.Id = 15;
            this.diagnosisWrapOffButton.Name = "diagnosisWrapOffButton";
            // 
            // diagnosisTitleChangeSubItem
            // 
            this.diagnosisTitleChangeSubItem.Caption = "パネルタイトル　表示有無";
            this.diagnosisTitleChangeSubItem.Id = 3;
            this.diagnosisTitleChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisTitleOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisTitleOffButton)});
            this.diagnosisTitleChangeSubItem.Name = "diagnosisTitleChangeSubItem";
            // 
            // diagnosisTitleOnButton
            // 
            this.diagnosisTitleOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisTitleOnButton.Caption = "有";
            this.diagnosisTitleOnButton.Id = 5;
            this.diagnosisTitleOnButton.Name = "diagnosisTitleOnButton";
            this.diagnosisTitleOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOn_ItemClick);
            // 
            // diagnosisTitleOffButton
            // 
            this.diagnosisTitleOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisTitleOffButton.Caption = "無";
            this.diagnosisTitleOffButton.Id = 6;
            this.diagnosisTitleOffButton.Name = "diagnosisTitleOffButton";
            this.diagnosisTitleOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelTitleOff_ItemClick);
            // 
            // diagnosisLegendDisplayChangeSubItem
            // 
            this.diagnosisLegendDisplayChangeSubItem.Caption = "凡例　表示";
            this.diagnosisLegendDisplayChangeSubItem.Id = 7;
            this.diagnosisLegendDisplayChangeSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendOnButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendOffButton)});
            this.diagnosisLegendDisplayChangeSubItem.Name = "diagnosisLegendDisplayChangeSubItem";
            // 
            // diagnosisLegendOnButton
            // 
            this.diagnosisLegendOnButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendOnButton.Caption = "有";
            this.diagnosisLegendOnButton.Id = 12;
            this.diagnosisLegendOnButton.Name = "diagnosisLegendOnButton";
            this.diagnosisLegendOnButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendOnButton_ItemClick);
            // 
            // diagnosisLegendOffButton
            // 
            this.diagnosisLegendOffButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendOffButton.Caption = "無";
            this.diagnosisLegendOffButton.Id = 13;
            this.diagnosisLegendOffButton.Name = "diagnosisLegendOffButton";
            this.diagnosisLegendOffButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendOffButton_ItemClick);
            // 
            // diagnosisTitleFormatTButton
            // 
            this.diagnosisTitleFormatTButton.Caption = "パネルタイトル書式";
            this.diagnosisTitleFormatTButton.Id = 8;
            this.diagnosisTitleFormatTButton.Name = "diagnosisTitleFormatTButton";
            // 
            // diagnosisLegendDisplayPositionSubItem
            // 
            this.diagnosisLegendDisplayPositionSubItem.Caption = "凡例　表示位置";
            this.diagnosisLegendDisplayPositionSubItem.Id = 9;
            this.diagnosisLegendDisplayPositionSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendTopButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendBottomButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendLeftButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisLegendRightButton)});
            this.diagnosisLegendDisplayPositionSubItem.Name = "diagnosisLegendDisplayPositionSubItem";
            // 
            // diagnosisLegendTopButton
            // 
            this.diagnosisLegendTopButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendTopButton.Caption = "上";
            this.diagnosisLegendTopButton.Id = 16;
            this.diagnosisLegendTopButton.Name = "diagnosisLegendTopButton";
            this.diagnosisLegendTopButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendTopButton_ItemClick);
            // 
            // diagnosisLegendBottomButton
            // 
            this.diagnosisLegendBottomButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendBottomButton.Caption = "下";
            this.diagnosisLegendBottomButton.Id = 17;
            this.diagnosisLegendBottomButton.Name = "diagnosisLegendBottomButton";
            this.diagnosisLegendBottomButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendBottomButton_ItemClick);
            // 
            // diagnosisLegendLeftButton
            // 
            this.diagnosisLegendLeftButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendLeftButton.Caption = "左";
            this.diagnosisLegendLeftButton.Id = 18;
            this.diagnosisLegendLeftButton.Name = "diagnosisLegendLeftButton";
            this.diagnosisLegendLeftButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendLeftButton_ItemClick);
            // 
            // diagnosisLegendRightButton
            // 
            this.diagnosisLegendRightButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisLegendRightButton.Caption = "右";
            this.diagnosisLegendRightButton.Id = 19;
            this.diagnosisLegendRightButton.Name = "diagnosisLegendRightButton";
            this.diagnosisLegendRightButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.legendRightButton_ItemClick);
            // 
            // diagnosisOrderSubItem
            // 
            this.diagnosisOrderSubItem.Caption = "順序変更";
            this.diagnosisOrderSubItem.Id = 10;
            this.diagnosisOrderSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisPanelMoveFrontButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisPanelMoveFrontMostButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisPanelBackButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisPanelMoveSendToBackButton)});
            this.diagnosisOrderSubItem.Name = "diagnosisOrderSubItem";
            // 
            // diagnosisPanelMoveFrontButton
            // 
            this.diagnosisPanelMoveFrontButton.Caption = "前面へ移動";
            this.diagnosisPanelMoveFrontButton.Id = 20;
            this.diagnosisPanelMoveFrontButton.Name = "diagnosisPanelMoveFrontButton";
            // 
            // diagnosisPanelMoveFrontMostButton
            // 
            this.diagnosisPanelMoveFrontMostButton.Caption = "最前面へ移動";
            this.diagnosisPanelMoveFrontMostButton.Id = 21;
            this.diagnosisPanelMoveFrontMostButton.Name = "diagnosisPanelMoveFrontMostButton";
            // 
            // diagnosisPanelBackButton
            // 
            this.diagnosisPanelBackButton.Caption = "背面へ移動";
            this.diagnosisPanelBackButton.Id = 22;
            this.diagnosisPanelBackButton.Name = "diagnosisPanelBackButton";
            // 
            // diagnosisPanelMoveSendToBackButton
            // 
            this.diagnosisPanelMoveSendToBackButton.Caption = "最背面へ移動";
            this.diagnosisPanelMoveSendToBackButton.Id = 23;
            this.diagnosisPanelMoveSendToBackButton.Name = "diagnosisPanelMoveSendToBackButton";
            // 
            // diagnosisDataDisplayPeriodSubItem
            // 
            this.diagnosisDataDisplayPeriodSubItem.Caption = "データ表示期間";
            this.diagnosisDataDisplayPeriodSubItem.Id = 11;
            this.diagnosisDataDisplayPeriodSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisPastButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.diagnosisNowButton)});
            this.diagnosisDataDisplayPeriodSubItem.Name = "diagnosisDataDisplayPeriodSubItem";
            // 
            // diagnosisPastButton
            // 
            this.diagnosisPastButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisPastButton.Caption = "過去";
            this.diagnosisPastButton.Id = 24;
            this.diagnosisPastButton.Name = "diagnosisPastButton";
            this.diagnosisPastButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pastButton_ItemClick);
            // 
            // diagnosisNowButton
            // 
            this.diagnosisNowButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.diagnosisNowButton.Caption = "現在";
            this.diagnosisNowButton.Id = 25;
            this.diagnosisNowButton.Name = "diagnosisNowButton";
            this.diagnosisNowButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nowButton_ItemClick);
            // 
            // fileRibbonPage
            // 
            this.fileRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.fileRibbonPageGroup,
            this.exportRibbonPageGroup,
            this.exportSettingRibbonPageGroup});
            this.fileRibbonPage.Name = "fileRibbonPage";
            this.fileRibbonPage.Text = "ファイル";
            // 
            // fileRibbonPageGroup
            // 
            this.fileRibbonPageGroup.AllowTextClipping = false;
            this.fileRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fileRibbonPageGroup.ImageOptions.Image")));
            this.fileRibbonPageGroup.ItemLinks.Add(this.newButton);
            this.fileRibbonPageGroup.ItemLinks.Add(this.closeButton);
            this.fileRibbonPageGroup.ItemLinks.Add(this.openButton);
            this.fileRibbonPageGroup.ItemLinks.Add(this.saveButton);
            this.fileRibbonPageGroup.ItemLinks.Add(this.deleteButton);
            this.fileRibbonPageGroup.Name = "fileRibbonPageGroup";
            this.fileRibbonPageGroup.ShowCaptionButton = false;
            this.fileRibbonPageGroup.Text = "ファイル";
            // 
            // exportRibbonPageGroup
            // 
            this.exportRibbonPageGroup.AllowTextClipping = false;
            this.exportRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("exportRibbonPageGroup.ImageOptions.Image")));
            this.exportRibbonPageGroup.ItemLinks.Add(this.htmlExportButton);
            this.exportRibbonPageGroup.Name = "exportRibbonPageGroup";
            this.exportRibbonPageGroup.ShowCaptionButton = false;
            this.exportRibbonPageGroup.Text = "エクスポート";
            // 
            // exportSettingRibbonPageGroup
            // 
            this.exportSettingRibbonPageGroup.AllowTextClipping = false;
            this.exportSettingRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("exportSettingRibbonPageGroup.ImageOptions.Image")));
            this.exportSettingRibbonPageGroup.ItemLinks.Add(this.dashboardSettingButton);
            this.exportSettingRibbonPageGroup.Name = "exportSettingRibbonPageGroup";
            this.exportSettingRibbonPageGroup.ShowCaptionButton = false;
            this.exportSettingRibbonPageGroup.Text = "設定";
            // 
            // layoutRibbonPage
            // 
            this.layoutRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.addPanelRbbonPageGroup,
            this.dashboardRibbonPageGroup,
            this.formattingRibbonPageGroup,
            this.arrangementRibbonPageGroup});
            this.layoutRibbonPage.Name = "layoutRibbonPage";
            this.layoutRibbonPage.Text = "レイアウト";
            // 
            // addPanelRbbonPageGroup
            // 
            this.addPanelRbbonPageGroup.AllowTextClipping = false;
            this.addPanelRbbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("addPanelRbbonPageGroup.ImageOptions.Image")));
            this.addPanelRbbonPageGroup.ItemLinks.Add(this.diagnosisPanelButton);
            this.addPanelRbbonPageGroup.ItemLinks.Add(this.graphPanelButton);
            this.addPanelRbbonPageGroup.ItemLinks.Add(this.cardPanelButton);
            this.addPanelRbbonPageGroup.ItemLinks.Add(this.imagePanelButton);
            this.addPanelRbbonPageGroup.Name = "addPanelRbbonPageGroup";
            this.addPanelRbbonPageGroup.ShowCaptionButton = false;
            this.addPanelRbbonPageGroup.Text = "パネル追加";
            // 
            // dashboardRibbonPageGroup
            // 
            this.dashboardRibbonPageGroup.AllowTextClipping = false;
            this.dashboardRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("dashboardRibbonPageGroup.ImageOptions.Image")));
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.clearButton);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.backGroundColorButton);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.backGroundImageButton);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.sizeChangeComboBox);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.titleVisibleChangeCheckBox);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.timestampChangeCheckBox);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.spaceBarStaticItem2);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.meshVisibleChangeChackBox);
            this.dashboardRibbonPageGroup.ItemLinks.Add(this.spaceBarStaticItem3);
            this.dashboardRibbonPageGroup.Name = "dashboardRibbonPageGroup";
            this.dashboardRibbonPageGroup.ShowCaptionButton = false;
            this.dashboardRibbonPageGroup.Text = "ダッシュボード";
            // 
            // formattingRibbonPageGroup
            // 
            this.formattingRibbonPageGroup.AllowTextClipping = false;
            this.formattingRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("formattingRibbonPageGroup.ImageOptions.Image")));
            this.formattingRibbonPageGroup.ItemLinks.Add(this.titleFormatButton);
            this.formattingRibbonPageGroup.ItemLinks.Add(this.timeStampFormatButton);
            this.formattingRibbonPageGroup.Name = "formattingRibbonPageGroup";
            this.formattingRibbonPageGroup.ShowCaptionButton = false;
            this.formattingRibbonPageGroup.Text = "書式";
            // 
            // arrangementRibbonPageGroup
            // 
            this.arrangementRibbonPageGroup.AllowTextClipping = false;
            this.arrangementRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("arrangementRibbonPageGroup.ImageOptions.Image")));
            this.arrangementRibbonPageGroup.ItemLinks.Add(this.moveFrontButton);
            this.arrangementRibbonPageGroup.ItemLinks.Add(this.moveBackButton);
            this.arrangementRibbonPageGroup.ItemLinks.Add(this.arrangementButton);
            this.arrangementRibbonPageGroup.ItemLinks.Add(this.fitSizeButtonItem);
            this.arrangementRibbonPageGroup.Name = "arrangementRibbonPageGroup";
            this.arrangementRibbonPageGroup.ShowCaptionButton = false;
            this.arrangementRibbonPageGroup.Text = "配置";
            // 
            // displayRibbonPage
            // 
            this.displayRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.displayRibbonPageGroup});
            this.displayRibbonPage.Name = "displayRibbonPage";
            this.displayRibbonPage.Text = "表示";
            // 
            // displayRibbonPageGroup
            // 
            this.displayRibbonPageGroup.AllowTextClipping = false;
            this.displayRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("displayRibbonPageGroup.ImageOptions.Image")));
            this.displayRibbonPageGroup.ItemLinks.Add(this.displayModeButton);
            this.displayRibbonPageGroup.ItemLinks.Add(this.fullScreenChangeCheckbox);
            this.displayRibbonPageGroup.ItemLinks.Add(this.automaticSwitchingCheckBox);
            this.displayRibbonPageGroup.ItemLinks.Add(this.tabVisibleCheckBox);
            this.displayRibbonPageGroup.ItemLinks.Add(this.autoUpdateCheckEdit);
            this.displayRibbonPageGroup.ItemLinks.Add(this.intervalComboBoxItem);
            this.displayRibbonPageGroup.ItemLinks.Add(this.spaceBarStaticItem1);
            this.displayRibbonPageGroup.Name = "displayRibbonPageGroup";
            this.displayRibbonPageGroup.ShowCaptionButton = false;
            this.displayRibbonPageGroup.Text = "表示";
            // 
            // graphPanelImageList
            // 
            this.graphPanelImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("graphPanelImageList.ImageStream")));
            this.graphPanelImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.graphPanelImageList.Images.SetKeyName(0, "計測点.png");
            this.graphPanelImageList.Images.SetKeyName(1, "箱ひげ.png");
            this.graphPanelImageList.Images.SetKeyName(2, "円.png");
            this.graphPanelImageList.Images.SetKeyName(3, "順位.png");
            this.graphPanelImageList.Images.SetKeyName(4, "散布図.png");
            this.graphPanelImageList.Images.SetKeyName(5, "ヒストグラム.png");
            this.graphPanelImageList.Images.SetKeyName(6, "パレート.png");
            // 
            // fontDialog
            // 
            this.fontDialog.AllowScriptChange = false;
            this.fontDialog.AllowVectorFonts = false;
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.ShowColor = true;
            // 
            // graphPanel
            // 
            this.graphPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.graphPanel.Controls.Add(this.graphPanelListGridControl);
            this.graphPanel.Controls.Add(this.graphPanelDeleteButton);
            this.graphPanel.Controls.Add(this.graphPanelDescriptionLabel);
            this.graphPanel.Controls.Add(this.graphPanelTitleLabel);
            this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(288, 578);
            this.graphPanel.TabIndex = 0;
            // 
            // graphPanelListGridControl
            // 
            this.graphPanelListGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphPanelListGridControl.Location = new System.Drawing.Point(9, 100);
            this.graphPanelListGridControl.MainView = this.graphPanelListGridView;
            this.graphPanelListGridControl.MenuManager = this.dashboardRibbonControl;
            this.graphPanelListGridControl.Name = "graphPanelListGridControl";
            this.graphPanelListGridControl.Size = new System.Drawing.Size(270, 475);
            this.graphPanelListGridControl.TabIndex = 2;
            this.graphPanelListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.graphPanelListGridView});
            // 
            // graphPanelListGridView
            // 
            this.graphPanelListGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.graphPanelListGridView.GridControl = this.graphPanelListGridControl;
            this.graphPanelListGridView.Name = "graphPanelListGridView";
            this.graphPanelListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.graphPanelListGridView.OptionsFilter.AllowFilterEditor = false;
            this.graphPanelListGridView.OptionsFind.AllowFindPanel = false;
            this.graphPanelListGridView.OptionsMenu.EnableColumnMenu = false;
            this.graphPanelListGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.graphPanelListGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.graphPanelListGridView.OptionsView.ShowGroupPanel = false;
            this.graphPanelListGridView.OptionsView.ShowIndicator = false;
            this.graphPanelListGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.graphPanelListGridView_CustomDrawCell);
            this.graphPanelListGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graphPanelListGridView_MouseDown);
            this.graphPanelListGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graphPanelListGridView_MouseMove);
            // 
            // graphPanelDeleteButton
            // 
            this.graphPanelDeleteButton.AllowFocus = false;
            this.graphPanelDeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.graphPanelDeleteButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.graphPanelDeleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("graphPanelDeleteButton.ImageOptions.Image")));
            this.graphPanelDeleteButton.Location = new System.Drawing.Point(255, 3);
            this.graphPanelDeleteButton.Name = "graphPanelDeleteButton";
            this.graphPanelDeleteButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.graphPanelDeleteButton.Size = new System.Drawing.Size(24, 25);
            this.graphPanelDeleteButton.TabIndex = 3;
            this.graphPanelDeleteButton.Click += new System.EventHandler(this.graphPanelDeleteButton_Click);
            // 
            // graphPanelDescriptionLabel
            // 
            this.graphPanelDescriptionLabel.Appearance.Options.UseTextOptions = true;
            this.graphPanelDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.graphPanelDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.graphPanelDescriptionLabel.Location = new System.Drawing.Point(10, 66);
            this.graphPanelDescriptionLabel.Name = "graphPanelDescriptionLabel";
            this.graphPanelDescriptionLabel.Size = new System.Drawing.Size(269, 30);
            this.graphPanelDescriptionLabel.TabIndex = 1;
            this.graphPanelDescriptionLabel.Text = "各グラフパネル自体の編集・追加は\r\n「グラフ表示」画面から行ってください。";
            // 
            // graphPanelTitleLabel
            // 
            this.graphPanelTitleLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.graphPanelTitleLabel.Appearance.Options.UseFont = true;
            this.graphPanelTitleLabel.Location = new System.Drawing.Point(9, 11);
            this.graphPanelTitleLabel.Name = "graphPanelTitleLabel";
            this.graphPanelTitleLabel.Size = new System.Drawing.Size(75, 19);
            this.graphPanelTitleLabel.TabIndex = 0;
            this.graphPanelTitleLabel.Text = "グラフパネル";
            // 
            // automaticSwitchingTimer
            // 
            this.automaticSwitchingTimer.Interval = 5000;
            this.automaticSwitchingTimer.Tick += new System.EventHandler(this.automaticSwitchingTimer_Tick);
            // 
            // dashboardMvvmContext
            // 
            this.dashboardMvvmContext.ContainerControl = this;
            this.dashboardMvvmContext.ViewModelType = typeof(EdgeApp.Dashboard.DashboardViewModel);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 122);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.graphPanel);
            this.splitContainerControl.Panel1.Text = "graphPanelListPanel";
            this.splitContainerControl.Panel2.Text = "dashboardPanel";
            this.splitContainerControl.Size = new System.Drawing.Size(1000, 578);
            this.splitContainerControl.SplitterPosition = 288;
            this.splitContainerControl.TabIndex = 0;
            this.splitContainerControl.Text = "splitContainerControl";
            // 
            // graphImageCollection
            // 
            this.graphImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("graphImageCollection.ImageStream")));
            this.graphImageCollection.Images.SetKeyName(0, "bar_16x16.png");
            this.graphImageCollection.Images.SetKeyName(1, "openhighlowclosecandlestick_16x16.png");
            this.graphImageCollection.Images.SetKeyName(2, "pie3_16x16.png");
            this.graphImageCollection.Images.SetKeyName(3, "bar2_16x16.png");
            this.graphImageCollection.Images.SetKeyName(4, "point_16x16.png");
            this.graphImageCollection.Images.SetKeyName(5, "steparea_16x16.png");
            this.graphImageCollection.Images.SetKeyName(6, "changechartseriestype_16x16.png");
            this.graphImageCollection.Images.SetKeyName(7, "bar_16x16.png");
            this.graphImageCollection.Images.SetKeyName(8, "line_16x16.png");
            this.graphImageCollection.Images.SetKeyName(9, "stackedbar_16x16.png");
            // 
            // displayModeReleasePopupMenu
            // 
            this.displayModeReleasePopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.displayModeReleasePopupMenu.ItemLinks.Add(this.releaseDisplayModeButton);
            this.displayModeReleasePopupMenu.Name = "displayModeReleasePopupMenu";
            this.displayModeReleasePopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // graphOperationPopupMenu
            // 
            this.graphOperationPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.graphOperationPopupMenu.ItemLinks.Add(this.graphTitleChangeSubItem);
            this.graphOperationPopupMenu.ItemLinks.Add(this.graphTitleFormatTButton);
            this.graphOperationPopupMenu.ItemLinks.Add(this.legendDisplayChangeSubItem);
            this.graphOperationPopupMenu.ItemLinks.Add(this.legendDisplayPositionSubItem);
            this.graphOperationPopupMenu.ItemLinks.Add(this.orderSubItem);
            this.graphOperationPopupMenu.ItemLinks.Add(this.dataDisplayPeriodSubItem);
            this.graphOperationPopupMenu.Name = "graphOperationPopupMenu";
            this.graphOperationPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // imageOperationPopupMenu
            // 
            this.imageOperationPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.imageOperationPopupMenu.ItemLinks.Add(this.orderSubItem);
            this.imageOperationPopupMenu.Name = "imageOperationPopupMenu";
            this.imageOperationPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // cardOperationPopupMenu
            // 
            this.cardOperationPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.cardOperationPopupMenu.ItemLinks.Add(this.cardTitleDisplayChangeSubItem);
            this.cardOperationPopupMenu.ItemLinks.Add(this.cardTitleFormatButton);
            this.cardOperationPopupMenu.ItemLinks.Add(this.measuringPointInfoDisplayChangeSubItem);
            this.cardOperationPopupMenu.ItemLinks.Add(this.measuringPointInfoFormatButton);
            this.cardOperationPopupMenu.ItemLinks.Add(this.cardValuePositionChangeSubItem);
            this.cardOperationPopupMenu.ItemLinks.Add(this.cardValueFormatButton);
            this.cardOperationPopupMenu.ItemLinks.Add(this.cardPanelBackColorChangeButton);
            this.cardOperationPopupMenu.ItemLinks.Add(this.orderSubItem);
            this.cardOperationPopupMenu.Name = "cardOperationPopupMenu";
            this.cardOperationPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // tabCopyPopupMenu
            // 
            this.tabCopyPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.tabCopyPopupMenu.ItemLinks.Add(this.copyTabButton);
            this.tabCopyPopupMenu.Name = "tabCopyPopupMenu";
            this.tabCopyPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // diagnosisImageCollection
            // 
            this.diagnosisImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("diagnosisImageCollection.ImageStream")));
            this.diagnosisImageCollection.Images.SetKeyName(0, "grid_16x16.png");
            this.diagnosisImageCollection.Images.SetKeyName(1, "grid_16x16.png");
            this.diagnosisImageCollection.Images.SetKeyName(2, "grid_16x16.png");
            this.diagnosisImageCollection.Images.SetKeyName(3, "bar_16x16.png");
            this.diagnosisImageCollection.Images.SetKeyName(4, "bar_16x16.png");
            this.diagnosisImageCollection.Images.SetKeyName(5, "bar_16x16.png");
            // 
            // diagnosisOperationPopupMenu
            // 
            this.diagnosisOperationPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisTitleChangeSubItem);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisTitleFormatTButton);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisWrapSubItem);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisLegendDisplayChangeSubItem);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisLegendDisplayPositionSubItem);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisOrderSubItem);
            this.diagnosisOperationPopupMenu.ItemLinks.Add(this.diagnosisDataDisplayPeriodSubItem);
            this.diagnosisOperationPopupMenu.Name = "diagnosisOperationPopupMenu";
            this.diagnosisOperationPopupMenu.Ribbon = this.dashboardRibbonControl;
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.dashboardRibbonControl);
            this.DoubleBuffered = true;
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(1000, 700);
            this.Load += new System.EventHandler(this.Dashboard_Load);
            this.VisibleChanged += new System.EventHandler(this.Dashboard_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Dashboard_KeyPress);
            this.Resize += new System.EventHandler(this.Dashboard_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardRibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savaPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeChangeItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveBackPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrangementPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moveFrontPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalItemCombBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdateRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanel)).EndInit();
            this.graphPanel.ResumeLayout(false);
            this.graphPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardMvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayModeReleasePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphOperationPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageOperationPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardOperationPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCopyPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisOperationPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

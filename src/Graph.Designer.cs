namespace EdgeApp
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Graph : XtraUserControl
    {
        #region private method
        /******************************************************************
		* 初期化
		******************************************************************/
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.newButton = new DevExpress.XtraBars.BarButtonItem();
            this.openButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.savePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.overWriteButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsButton = new DevExpress.XtraBars.BarButtonItem();
            this.displaySelectItemPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this.changeThemeButton = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.themeEditControl = new EdgeApp.PaletteEditControl();
            this.fromDateEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFromDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.toDateEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemToDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.changePanelNameButton = new DevExpress.XtraBars.BarButtonItem();
            this.intervalHourButton = new DevExpress.XtraBars.BarButtonItem();
            this.intervalDayButton = new DevExpress.XtraBars.BarButtonItem();
            this.intervalMonthButton = new DevExpress.XtraBars.BarButtonItem();
            this.intervalYearButton = new DevExpress.XtraBars.BarButtonItem();
            this.fromHourEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFromHourComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toHourEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemToHourComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dayOfTheWeekEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.showPanelTitleCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.showLegendCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.selectLegendPositionSubItem = new DevExpress.XtraBars.BarSubItem();
            this.legendPositionTopCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.legendPositionBottomCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.legendPositionLeftCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.legendPositionRightCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.itemPanelCloseButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.itemPanelMoveSubItem = new DevExpress.XtraBars.BarSubItem();
            this.itemPanelTopCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.itemPanelBottomCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.itemPanelLeftCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.itemPanelRightCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.graphTypeChangeButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.setAxisSubItem = new DevExpress.XtraBars.BarSubItem();
            this.axisFirstCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.axisSecondCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.axisThirdCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.deletePointButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.tabDataCopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.graphRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.filePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.intervalPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.displayPeriodPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.extractionPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.displayItemPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.editPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckedComboBoxEditWeek = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.settingHourPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.graphPanel = new DevExpress.XtraEditors.PanelControl();
            this.displayItemsPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.targetPointSubTreeList = new DevExpress.XtraTreeList.TreeList();
            this.targetSubTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuButtonSubTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemSubButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.graphImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.periodTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnFromDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemDateEditPeriodFrom = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.treeListColumnToDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemDateEditPeriodTo = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.treeListColumnMenu = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.targetPointTreeList = new DevExpress.XtraTreeList.TreeList();
            this.targetTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuButtonTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMenuButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.measurePointTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.periodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.targetPointSubLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.displayItemsLabel = new DevExpress.XtraEditors.LabelControl();
            this.measurePointComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.menuButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.displayItemsPanelPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.graphMvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.graphPanelPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.itemPanelPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pointListPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.periodListPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dataTabPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer)).BeginInit();
            this.popupControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromHourComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToHourComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditDayOfTheWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingHourPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayItemsPanel)).BeginInit();
            this.displayItemsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointSubTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSubButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodFrom.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodTo.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMenuButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointSubLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayItemsPanelPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphMvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPanelPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointListPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodListPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTabPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowMinimizeRibbon = false;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.newButton,
            this.openButton,
            this.saveButton,
            this.displaySelectItemPanelButton,
            this.changeThemeButton,
            this.overWriteButton,
            this.saveAsButton,
            this.fromDateEdit,
            this.toDateEdit,
            this.changePanelNameButton,
            this.intervalHourButton,
            this.intervalDayButton,
            this.intervalMonthButton,
            this.intervalYearButton,
            this.fromHourEdit,
            this.toHourEdit,
            this.dayOfTheWeekEdit,
            this.deleteButton,
            this.showPanelTitleCheckItem,
            this.showLegendCheckItem,
            this.selectLegendPositionSubItem,
            this.legendPositionTopCheckItem,
            this.legendPositionBottomCheckItem,
            this.legendPositionLeftCheckItem,
            this.legendPositionRightCheckItem,
            this.itemPanelCloseButtonItem,
            this.itemPanelMoveSubItem,
            this.itemPanelTopCheckItem,
            this.itemPanelBottomCheckItem,
            this.itemPanelLeftCheckItem,
            this.itemPanelRightCheckItem,
            this.graphTypeChangeButtonItem,
            this.setAxisSubItem,
            this.deletePointButtonItem,
            this.axisFirstCheckItem,
            this.axisSecondCheckItem,
            this.axisThirdCheckItem,
            this.tabDataCopyButtonItem});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 22;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.graphRibbonPage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFromDateEdit,
            this.repositoryItemToDateEdit,
            this.repositoryItemFromHourComboBox,
            this.repositoryItemToHourComboBox,
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek,
            this.repositoryItemCheckedComboBoxEditWeek});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1555, 99);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            // 
            // newButton
            // 
            this.newButton.Caption = "新規";
            this.newButton.Id = 1;
            this.newButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("newButton.ImageOptions.Image")));
            this.newButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("newButton.ImageOptions.LargeImage")));
            this.newButton.Name = "newButton";
            this.newButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newButton_ItemClick);
            // 
            // openButton
            // 
            this.openButton.Caption = "開く";
            this.openButton.Id = 2;
            this.openButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("openButton.ImageOptions.Image")));
            this.openButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("openButton.ImageOptions.LargeImage")));
            this.openButton.Name = "openButton";
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openButton_ItemClick);
            // 
            // saveButton
            // 
            this.saveButton.ActAsDropDown = true;
            this.saveButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.saveButton.Caption = "保存";
            this.saveButton.DropDownControl = this.savePopupMenu;
            this.saveButton.Enabled = false;
            this.saveButton.Id = 3;
            this.saveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.ImageOptions.Image")));
            this.saveButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("saveButton.ImageOptions.LargeImage")));
            this.saveButton.Name = "saveButton";
            // 
            // savePopupMenu
            // 
            this.savePopupMenu.ItemLinks.Add(this.overWriteButton);
            this.savePopupMenu.ItemLinks.Add(this.saveAsButton);
            this.savePopupMenu.Name = "savePopupMenu";
            this.savePopupMenu.Ribbon = this.ribbonControl;
            // 
            // overWriteButton
            // 
            this.overWriteButton.Caption = "上書き保存";
            this.overWriteButton.Enabled = false;
            this.overWriteButton.Id = 10;
            this.overWriteButton.Name = "overWriteButton";
            this.overWriteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.overWriteButton_ItemClick);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Caption = "名前を付けて保存";
            this.saveAsButton.Id = 11;
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveAsButton_ItemClick);
            // 
            // displaySelectItemPanelButton
            // 
            this.displaySelectItemPanelButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.displaySelectItemPanelButton.Caption = "項目選択パネル表示";
            this.displaySelectItemPanelButton.Enabled = false;
            this.displaySelectItemPanelButton.Id = 7;
            this.displaySelectItemPanelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("displaySelectItemPanelButton.ImageOptions.Image")));
            this.displaySelectItemPanelButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("displaySelectItemPanelButton.ImageOptions.LargeImage")));
            this.displaySelectItemPanelButton.Name = "displaySelectItemPanelButton";
            this.displaySelectItemPanelButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.displaySelectItemPanelButton_DownChanged);
            // 
            // changeThemeButton
            // 
            this.changeThemeButton.ActAsDropDown = true;
            this.changeThemeButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.changeThemeButton.Caption = "テーマ変更";
            this.changeThemeButton.DropDownControl = this.popupControlContainer;
            this.changeThemeButton.Enabled = false;
            this.changeThemeButton.Id = 8;
            this.changeThemeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("changeThemeButton.ImageOptions.Image")));
            this.changeThemeButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("changeThemeButton.ImageOptions.LargeImage")));
            this.changeThemeButton.Name = "changeThemeButton";
            // 
            // popupControlContainer
            // 
            this.popupControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer.Controls.Add(this.themeEditControl);
            this.popupControlContainer.Location = new System.Drawing.Point(772, 77);
            this.popupControlContainer.Name = "popupControlContainer";
            this.popupControlContainer.Ribbon = this.ribbonControl;
            this.popupControlContainer.Size = new System.Drawing.Size(253, 280);
            this.popupControlContainer.TabIndex = 0;
            this.popupControlContainer.Visible = false;
            this.popupControlContainer.Popup += new System.EventHandler(this.popupControlContainer_Popup);
            // 
            // themeEditControl
            // 
            this.themeEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeEditControl.Location = new System.Drawing.Point(0, 0);
            this.themeEditControl.Name = "themeEditControl";
            this.themeEditControl.Size = new System.Drawing.Size(253, 280);
            this.themeEditControl.TabIndex = 0;
            this.themeEditControl.OnPaletteChanged += new System.EventHandler(this.paletteEditControl_OnPaletteChanged);
            this.themeEditControl.OnNeedClose += new System.EventHandler(this.paletteEditControl_OnNeedClose);
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.Caption = "開始日時";
            this.fromDateEdit.Edit = this.repositoryItemFromDateEdit;
            this.fromDateEdit.EditWidth = 100;
            this.fromDateEdit.Enabled = false;
            this.fromDateEdit.Id = 10;
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemFrom_EditValueChanged);
            // 
            // repositoryItemFromDateEdit
            // 
            this.repositoryItemFromDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemFromDateEdit.AutoHeight = false;
            this.repositoryItemFromDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // 
            // 
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromDateEdit.Name = "repositoryItemFromDateEdit";
            this.repositoryItemFromDateEdit.VistaCalendarViewStyle = ((DevExpress.XtraEditors.VistaCalendarViewStyle)(11));
            // 
            // toDateEdit
            // 
            this.toDateEdit.Caption = "終了日時";
            this.toDateEdit.Edit = this.repositoryItemToDateEdit;
            this.toDateEdit.EditWidth = 100;
            this.toDateEdit.Enabled = false;
            this.toDateEdit.Id = 11;
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.EditValueChanged += new System.EventHandler(this.barEditItemTo_EditValueChanged);
            // 
            // repositoryItemToDateEdit
            // 
            this.repositoryItemToDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemToDateEdit.AutoHeight = false;
            this.repositoryItemToDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // 
            // 
            this.repositoryItemToDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToDateEdit.Name = "repositoryItemToDateEdit";
            // 
            // changePanelNameButton
            // 
            this.changePanelNameButton.Caption = "パネル名の編集";
            this.changePanelNameButton.Enabled = false;
            this.changePanelNameButton.Id = 20;
            this.changePanelNameButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("changePanelNameButton.ImageOptions.Image")));
            this.changePanelNameButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("changePanelNameButton.ImageOptions.LargeImage")));
            this.changePanelNameButton.Name = "changePanelNameButton";
            this.changePanelNameButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.changePanelNameButton_ItemClick);
            // 
            // intervalHourButton
            // 
            this.intervalHourButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.intervalHourButton.Caption = "時間毎";
            this.intervalHourButton.Enabled = false;
            this.intervalHourButton.GroupIndex = 1;
            this.intervalHourButton.Id = 10;
            this.intervalHourButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("intervalHourButton.ImageOptions.Image")));
            this.intervalHourButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("intervalHourButton.ImageOptions.LargeImage")));
            this.intervalHourButton.Name = "intervalHourButton";
            this.intervalHourButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterval_DownChanged);
            // 
            // intervalDayButton
            // 
            this.intervalDayButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.intervalDayButton.Caption = "日毎";
            this.intervalDayButton.Enabled = false;
            this.intervalDayButton.GroupIndex = 1;
            this.intervalDayButton.Id = 11;
            this.intervalDayButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("intervalDayButton.ImageOptions.Image")));
            this.intervalDayButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("intervalDayButton.ImageOptions.LargeImage")));
            this.intervalDayButton.Name = "intervalDayButton";
            this.intervalDayButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterval_DownChanged);
            // 
            // intervalMonthButton
            // 
            this.intervalMonthButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.intervalMonthButton.Caption = "月毎";
            this.intervalMonthButton.Enabled = false;
            this.intervalMonthButton.GroupIndex = 1;
            this.intervalMonthButton.Id = 12;
            this.intervalMonthButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("intervalMonthButton.ImageOptions.Image")));
            this.intervalMonthButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("intervalMonthButton.ImageOptions.LargeImage")));
            this.intervalMonthButton.Name = "intervalMonthButton";
            this.intervalMonthButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterval_DownChanged);
            // 
            // intervalYearButton
            // 
            this.intervalYearButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.intervalYearButton.Caption = "年毎";
            this.intervalYearButton.Enabled = false;
            this.intervalYearButton.GroupIndex = 1;
            this.intervalYearButton.Id = 13;
            this.intervalYearButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("intervalYearButton.ImageOptions.Image")));
            this.intervalYearButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("intervalYearButton.ImageOptions.LargeImage")));
            this.intervalYearButton.Name = "intervalYearButton";
            this.intervalYearButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterval_DownChanged);
            // 
            // fromHourEdit
            // 
            this.fromHourEdit.Caption = "開始時";
            this.fromHourEdit.Edit = this.repositoryItemFromHourComboBox;
            this.fromHourEdit.EditWidth = 70;
            this.fromHourEdit.Enabled = false;
            this.fromHourEdit.Id = 16;
            this.fromHourEdit.Name = "fromHourEdit";
            this.fromHourEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.fromHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemFromHour_EditValueChanged);
            // 
            // repositoryItemFromHourComboBox
            // 
            this.repositoryItemFromHourComboBox.AutoHeight = false;
            this.repositoryItemFromHourComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromHourComboBox.Items.AddRange(new object[] {
            "0:00",
            "1:00",
            "2:00",
            "3:00",
            "4:00",
            "5:00",
            "6:00",
            "7:00",
            "8:00",
            "9:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00"});
            this.repositoryItemFromHourComboBox.Name = "repositoryItemFromHourComboBox";
            this.repositoryItemFromHourComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // toHourEdit
            // 
            this.toHourEdit.Caption = "終了時";
            this.toHourEdit.Edit = this.repositoryItemToHourComboBox;
            this.toHourEdit.EditWidth = 70;
            this.toHourEdit.Enabled = false;
            this.toHourEdit.Id = 18;
            this.toHourEdit.Name = "toHourEdit";
            this.toHourEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.toHourEdit.EditValueChanged += new System.EventHandler(this.barEditItemToHour_EditValueChanged);
            // 
            // repositoryItemToHourComboBox
            // 
            this.repositoryItemToHourComboBox.AutoHeight = false;
            this.repositoryItemToHourComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToHourComboBox.Items.AddRange(new object[] {
            "0:00",
            "1:00",
            "2:00",
            "3:00",
            "4:00",
            "5:00",
            "6:00",
            "7:00",
            "8:00",
            "9:00",
            "10:00",
            "11:00",
            "12:00",
            "13:00",
            "14:00",
            "15:00",
            "16:00",
            "17:00",
            "18:00",
            "19:00",
            "20:00",
            "21:00",
            "22:00",
            "23:00"});
            this.repositoryItemToHourComboBox.Name = "repositoryItemToHourComboBox";
            this.repositoryItemToHourComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // dayOfTheWeekEdit
            // 
            this.dayOfTheWeekEdit.Caption = "曜日";
            this.dayOfTheWeekEdit.Edit = this.repositoryItemCheckedComboBoxEditDayOfTheWeek;
            this.dayOfTheWeekEdit.EditWidth = 160;
            this.dayOfTheWeekEdit.Enabled = false;
            this.dayOfTheWeekEdit.Id = 51;
            this.dayOfTheWeekEdit.Name = "dayOfTheWeekEdit";
            this.dayOfTheWeekEdit.EditValueChanged += new System.EventHandler(this.dayOfTheWeekEdit_EditValueChanged);
            // 
            // repositoryItemCheckedComboBoxEditDayOfTheWeek
            // 
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek.EditValueType = DevExpress.XtraEditors.Repository.EditValueTypeCollection.List;
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("日", "日", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("月", "月", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("火", "火", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("水", "水", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("木", "木", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("金", "金", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("土", "土", System.Windows.Forms.CheckState.Checked)});
            this.repositoryItemCheckedComboBoxEditDayOfTheWeek.Name = "repositoryItemCheckedComboBoxEditDayOfTheWeek";
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "削除";
            this.deleteButton.Id = 57;
            this.deleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.ImageOptions.Image")));
            this.deleteButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("deleteButton.ImageOptions.LargeImage")));
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButton_ItemClick);
            // 
            // showPanelTitleCheckItem
            // 
            this.showPanelTitleCheckItem.Caption = "パネルタイトル　表示";
            this.showPanelTitleCheckItem.Id = 2;
            this.showPanelTitleCheckItem.Name = "showPanelTitleCheckItem";
            this.showPanelTitleCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.showPanelTitleCheckItem_CheckedChanged);
            // 
            // showLegendCheckItem
            // 
            this.showLegendCheckItem.Caption = "凡例　表示";
            this.showLegendCheckItem.Id = 3;
            this.showLegendCheckItem.Name = "showLegendCheckItem";
            this.showLegendCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.showLegendCheckItem_CheckedChanged);
            // 
            // selectLegendPositionSubItem
            // 
            this.selectLegendPositionSubItem.Caption = "凡例　表示位置";
            this.selectLegendPositionSubItem.Id = 4;
            this.selectLegendPositionSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.legendPositionTopCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendPositionBottomCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendPositionLeftCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendPositionRightCheckItem)});
            this.selectLegendPositionSubItem.Name = "selectLegendPositionSubItem";
            // 
            // legendPositionTopCheckItem
            // 
            this.legendPositionTopCheckItem.Caption = "上";
            this.legendPositionTopCheckItem.GroupIndex = 2;
            this.legendPositionTopCheckItem.Id = 5;
            this.legendPositionTopCheckItem.Name = "legendPositionTopCheckItem";
            this.legendPositionTopCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.legendPositionTopCheckItem_CheckedChanged);
            // 
            // legendPositionBottomCheckItem
            // 
            this.legendPositionBottomCheckItem.Caption = "下";
            this.legendPositionBottomCheckItem.GroupIndex = 2;
            this.legendPositionBottomCheckItem.Id = 6;
            this.legendPositionBottomCheckItem.Name = "legendPositionBottomCheckItem";
            this.legendPositionBottomCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.legendPositionBottomCheckItem_CheckedChanged);
            // 
            // legendPositionLeftCheckItem
            // 
            this.legendPositionLeftCheckItem.Caption = "左";
            this.legendPositionLeftCheckItem.GroupIndex = 2;
            this.legendPositionLeftCheckItem.Id = 7;
            this.legendPositionLeftCheckItem.Name = "legendPositionLeftCheckItem";
            this.legendPositionLeftCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.legendPositionLeftCheckItem_CheckedChanged);
            // 
            // legendPositionRightCheckItem
            // 
            this.legendPositionRightCheckItem.Caption = "右";
            this.legendPositionRightCheckItem.GroupIndex = 2;
            this.legendPositionRightCheckItem.Id = 8;
            this.legendPositionRightCheckItem.Name = "legendPositionRightCheckItem";
            this.legendPositionRightCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.legendPositionRightCheckItem_CheckedChanged);
            // 
            // itemPanelCloseButtonItem
            // 
            this.itemPanelCloseButtonItem.Caption = "閉じる";
            this.itemPanelCloseButtonItem.Id = 9;
            this.itemPanelCloseButtonItem.Name = "itemPanelCloseButtonItem";
            this.itemPanelCloseButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPanelCloseButtonItem_ItemClick);
            // 
            // itemPanelMoveSubItem
            // 
            this.itemPanelMoveSubItem.Caption = "移動";
            this.itemPanelMoveSubItem.Id = 10;
            this.itemPanelMoveSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itemPanelTopCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemPanelBottomCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemPanelLeftCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.itemPanelRightCheckItem)});
            this.itemPanelMoveSubItem.Name = "itemPanelMoveSubItem";
            // 
            // itemPanelTopCheckItem
            // 
            this.itemPanelTopCheckItem.Caption = "上";
            this.itemPanelTopCheckItem.GroupIndex = 3;
            this.itemPanelTopCheckItem.Id = 11;
            this.itemPanelTopCheckItem.Name = "itemPanelTopCheckItem";
            this.itemPanelTopCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPanelTopCheckItem_CheckedChanged);
            // 
            // itemPanelBottomCheckItem
            // 
            this.itemPanelBottomCheckItem.Caption = "下";
            this.itemPanelBottomCheckItem.GroupIndex = 3;
            this.itemPanelBottomCheckItem.Id = 12;
            this.itemPanelBottomCheckItem.Name = "itemPanelBottomCheckItem";
            this.itemPanelBottomCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPanelBottomCheckItem_CheckedChanged);
            // 
            // itemPanelLeftCheckItem
            // 
            this.itemPanelLeftCheckItem.BindableChecked = true;
            this.itemPanelLeftCheckItem.Caption = "左";
            this.itemPanelLeftCheckItem.Checked = true;
            this.itemPanelLeftCheckItem.GroupIndex = 3;
            this.itemPanelLeftCheckItem.Id = 13;
            this.itemPanelLeftCheckItem.Name = "itemPanelLeftCheckItem";
            this.itemPanelLeftCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPanelLeftCheckItem_CheckedChanged);
            // 
            // itemPanelRightCheckItem
            // 
            this.itemPanelRightCheckItem.Caption = "右";
            this.itemPanelRightCheckItem.GroupIndex = 3;
            this.itemPanelRightCheckItem.Id = 14;
            this.itemPanelRightCheckItem.Name = "itemPanelRightCheckItem";
            this.itemPanelRightCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPanelRightCheckItem_CheckedChanged);
            // 
            // graphTypeChangeButtonItem
            // 
            this.graphTypeChangeButtonItem.Caption = "グラフタイプ変更";
            this.graphTypeChangeButtonItem.Id = 15;
            this.graphTypeChangeButtonItem.Name = "graphTypeChangeButtonItem";
            this.graphTypeChangeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.graphTypeChangeButtonItem_ItemClick);
            // 
            // setAxisSubItem
            // 
            this.setAxisSubItem.Caption = "表示軸設定";
            this.setAxisSubItem.Id = 16;
            this.setAxisSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.axisFirstCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.axisSecondCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.axisThirdCheckItem)});
            this.setAxisSubItem.Name = "setAxisSubItem";
            // 
            // axisFirstCheckItem
            // 
            this.axisFirstCheckItem.Caption = "縦軸1";
            this.axisFirstCheckItem.GroupIndex = 4;
            this.axisFirstCheckItem.Id = 18;
            this.axisFirstCheckItem.Name = "axisFirstCheckItem";
            this.axisFirstCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.axisFirstCheckItem_CheckedChanged);
            // 
            // axisSecondCheckItem
            // 
            this.axisSecondCheckItem.Caption = "縦軸2";
            this.axisSecondCheckItem.GroupIndex = 4;
            this.axisSecondCheckItem.Id = 19;
            this.axisSecondCheckItem.Name = "axisSecondCheckItem";
            this.axisSecondCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.axisSecondCheckItem_CheckedChanged);
            // 
            // axisThirdCheckItem
            // 
            this.axisThirdCheckItem.Caption = "縦軸3";
            this.axisThirdCheckItem.GroupIndex = 4;
            this.axisThirdCheckItem.Id = 20;
            this.axisThirdCheckItem.Name = "axisThirdCheckItem";
            this.axisThirdCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.axisThirdCheckItem_CheckedChanged);
            // 
            // deletePointButtonItem
            // 
            this.deletePointButtonItem.Caption = "削除";
            this.deletePointButtonItem.Id = 17;
            this.deletePointButtonItem.Name = "deletePointButtonItem";
            this.deletePointButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deletePointButtonItem_ItemClick);
            // 
            // tabDataCopyButtonItem
            // 
            this.tabDataCopyButtonItem.Caption = "選択行のコピー";
            this.tabDataCopyButtonItem.Id = 21;
            this.tabDataCopyButtonItem.Name = "tabDataCopyButtonItem";
            this.tabDataCopyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tabDataCopyButtonItem_ItemClick);
            // 
            // graphRibbonPage
            // 
            this.graphRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.filePageGroup,
            this.intervalPageGroup,
            this.displayPeriodPageGroup,
            this.extractionPageGroup,
            this.displayItemPageGroup,
            this.editPageGroup});
            this.graphRibbonPage.Name = "graphRibbonPage";
            this.graphRibbonPage.Text = "グラフ";
            // 
            // filePageGroup
            // 
            this.filePageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("filePageGroup.ImageOptions.Image")));
            this.filePageGroup.ItemLinks.Add(this.newButton);
            this.filePageGroup.ItemLinks.Add(this.openButton);
            this.filePageGroup.ItemLinks.Add(this.saveButton);
            this.filePageGroup.ItemLinks.Add(this.deleteButton);
            this.filePageGroup.Name = "filePageGroup";
            this.filePageGroup.ShowCaptionButton = false;
            this.filePageGroup.Text = "ファイル";
            // 
            // intervalPageGroup
            // 
            this.intervalPageGroup.ItemLinks.Add(this.intervalHourButton);
            this.intervalPageGroup.ItemLinks.Add(this.intervalDayButton);
            this.intervalPageGroup.ItemLinks.Add(this.intervalMonthButton);
            this.intervalPageGroup.ItemLinks.Add(this.intervalYearButton);
            this.intervalPageGroup.Name = "intervalPageGroup";
            this.intervalPageGroup.ShowCaptionButton = false;
            this.intervalPageGroup.Text = "表示間隔";
            // 
            // displayPeriodPageGroup
            // 
            this.displayPeriodPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("displayPeriodPageGroup.ImageOptions.Image")));
            this.displayPeriodPageGroup.ItemLinks.Add(this.fromDateEdit, false, "", "", true);
            this.displayPeriodPageGroup.ItemLinks.Add(this.fromHourEdit, false, "", "", true);
            this.displayPeriodPageGroup.ItemLinks.Add(this.toDateEdit, false, "", "", true);
            this.displayPeriodPageGroup.ItemLinks.Add(this.toHourEdit, false, "", "", true);
            this.displayPeriodPageGroup.Name = "displayPeriodPageGroup";
            this.displayPeriodPageGroup.ShowCaptionButton = false;
            this.displayPeriodPageGroup.Text = "表示期間";
            // 
            // extractionPageGroup
            // 
            this.extractionPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("extractionPageGroup.ImageOptions.Image")));
            this.extractionPageGroup.ItemLinks.Add(this.dayOfTheWeekEdit);
            this.extractionPageGroup.Name = "extractionPageGroup";
            this.extractionPageGroup.ShowCaptionButton = false;
            this.extractionPageGroup.Text = "データ抽出";
            // 
            // displayItemPageGroup
            // 
            this.displayItemPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("displayItemPageGroup.ImageOptions.Image")));
            this.displayItemPageGroup.ItemLinks.Add(this.displaySelectItemPanelButton);
            this.displayItemPageGroup.Name = "displayItemPageGroup";
            this.displayItemPageGroup.ShowCaptionButton = false;
            this.displayItemPageGroup.Text = "項目選択";
            // 
            // editPageGroup
            // 
            this.editPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("editPageGroup.ImageOptions.Image")));
            this.editPageGroup.ItemLinks.Add(this.changeThemeButton);
            this.editPageGroup.ItemLinks.Add(this.changePanelNameButton);
            this.editPageGroup.Name = "editPageGroup";
            this.editPageGroup.ShowCaptionButton = false;
            this.editPageGroup.Text = "編集";
            // 
            // repositoryItemCheckedComboBoxEditWeek
            // 
            this.repositoryItemCheckedComboBoxEditWeek.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEditWeek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEditWeek.EditValueType = DevExpress.XtraEditors.Repository.EditValueTypeCollection.List;
            this.repositoryItemCheckedComboBoxEditWeek.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "1", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "2", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "3", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "4", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5", "5", System.Windows.Forms.CheckState.Checked)});
            this.repositoryItemCheckedComboBoxEditWeek.Name = "repositoryItemCheckedComboBoxEditWeek";
            // 
            // settingHourPopupMenu
            // 
            this.settingHourPopupMenu.Name = "settingHourPopupMenu";
            this.settingHourPopupMenu.Ribbon = this.ribbonControl;
            // 
            // graphPanel
            // 
            this.graphPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(1143, 684);
            this.graphPanel.TabIndex = 3;
            this.graphPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.graphPanel_Paint);
            this.graphPanel.Resize += new System.EventHandler(this.graphPanel_Resize);
            // 
            // displayItemsPanel
            // 
            this.displayItemsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.displayItemsPanel.Controls.Add(this.layoutControl1);
            this.displayItemsPanel.Controls.Add(this.displayItemsLabel);
            this.displayItemsPanel.Controls.Add(this.measurePointComboBox);
            this.displayItemsPanel.Controls.Add(this.menuButton);
            this.displayItemsPanel.Controls.Add(this.closeButton);
            this.displayItemsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayItemsPanel.Location = new System.Drawing.Point(0, 0);
            this.displayItemsPanel.Name = "displayItemsPanel";
            this.displayItemsPanel.Size = new System.Drawing.Size(HORIZONTAL_SPLITTER_POSITION, 684);
            this.displayItemsPanel.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.targetPointSubTreeList);
            this.layoutControl1.Controls.Add(this.periodTreeList);
            this.layoutControl1.Controls.Add(this.targetPointTreeList);
            this.layoutControl1.Controls.Add(this.measurePointTreeList);
            this.layoutControl1.Location = new System.Drawing.Point(2, 84);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(396, 600);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // targetPointSubTreeList
            // 
            this.targetPointSubTreeList.AllowDrop = true;
            this.targetPointSubTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetPointSubTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.targetSubTreeListColumn,
            this.menuButtonSubTreeListColumn});
            this.targetPointSubTreeList.Location = new System.Drawing.Point(12, 468);
            this.targetPointSubTreeList.Name = "targetPointSubTreeList";
            this.targetPointSubTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.targetPointSubTreeList.OptionsBehavior.ReadOnly = true;
            this.targetPointSubTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.targetPointSubTreeList.OptionsFilter.AllowFilterEditor = false;
            this.targetPointSubTreeList.OptionsMenu.EnableColumnMenu = false;
            this.targetPointSubTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetPointSubTreeList.OptionsSelection.MultiSelect = true;
            this.targetPointSubTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.targetPointSubTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.targetPointSubTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.targetPointSubTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.targetPointSubTreeList.OptionsView.ShowRoot = false;
            this.targetPointSubTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSubButtonEdit});
            this.targetPointSubTreeList.SelectImageList = this.graphImageCollection;
            this.targetPointSubTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.targetPointSubTreeList.Size = new System.Drawing.Size(372, 70);
            this.targetPointSubTreeList.StateImageList = this.graphImageCollection;
            this.targetPointSubTreeList.TabIndex = 4;
            this.targetPointSubTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.targetPointSubTreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.targetPointTreeList_RowClick);
            this.targetPointSubTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.targetPointTreeList_AfterCheckNode);
            this.targetPointSubTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.measurePointTreeList_CalcNodeDragImageIndex);
            this.targetPointSubTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.targetPointTreeList_DragDrop);
            this.targetPointSubTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.targetPointTreeList_DragOver);
            this.targetPointSubTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.targetPointTreeList_MouseDown);
            // 
            // targetSubTreeListColumn
            // 
            this.targetSubTreeListColumn.Caption = "targetTreeListColumn";
            this.targetSubTreeListColumn.FieldName = "treeListColumn2";
            this.targetSubTreeListColumn.Name = "targetSubTreeListColumn";
            this.targetSubTreeListColumn.OptionsColumn.AllowEdit = false;
            this.targetSubTreeListColumn.Visible = true;
            this.targetSubTreeListColumn.VisibleIndex = 0;
            this.targetSubTreeListColumn.Width = 358;
            // 
            // menuButtonSubTreeListColumn
            // 
            this.menuButtonSubTreeListColumn.Caption = "menuButtonTreeListColumn";
            this.menuButtonSubTreeListColumn.ColumnEdit = this.repositoryItemSubButtonEdit;
            this.menuButtonSubTreeListColumn.FieldName = "menuButtonTreeListColumn";
            this.menuButtonSubTreeListColumn.Name = "menuButtonSubTreeListColumn";
            this.menuButtonSubTreeListColumn.Visible = true;
            this.menuButtonSubTreeListColumn.VisibleIndex = 1;
            this.menuButtonSubTreeListColumn.Width = 20;
            // 
            // repositoryItemSubButtonEdit
            // 
            this.repositoryItemSubButtonEdit.AutoHeight = false;
            this.repositoryItemSubButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSubButtonEdit.Name = "repositoryItemSubButtonEdit";
            this.repositoryItemSubButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemMenuButtonEdit_ButtonClick);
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
            this.graphImageCollection.Images.SetKeyName(10, "fullstackedbar_16x16.png");
            // 
            // periodTreeList
            // 
            this.periodTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.periodTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnFromDate,
            this.treeListColumnToDate,
            this.treeListColumnMenu});
            this.periodTreeList.Location = new System.Drawing.Point(12, 542);
            this.periodTreeList.Name = "periodTreeList";
            this.periodTreeList.BeginUnboundLoad();
            this.periodTreeList.AppendNode(new object[] {
            null,
            null,
            null}, -1);
            this.periodTreeList.AppendNode(new object[] {
            null,
            null,
            null}, -1);
            this.periodTreeList.AppendNode(new object[] {
            null,
            null,
            null}, -1);
            this.periodTreeList.EndUnboundLoad();
            this.periodTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.periodTreeList.OptionsFilter.AllowFilterEditor = false;
            this.periodTreeList.OptionsFind.AllowFindPanel = false;
            this.periodTreeList.OptionsMenu.EnableColumnMenu = false;
            this.periodTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.periodTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.periodTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.periodTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.periodTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.periodTreeList.OptionsView.ShowRoot = false;
            this.periodTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit,
            this.repositoryItemDateEditPeriodFrom,
            this.repositoryItemDateEditPeriodTo});
            this.periodTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.periodTreeList.Size = new System.Drawing.Size(372, 46);
            this.periodTreeList.TabIndex = 3;
            this.periodTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.periodTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.periodTreeList_AfterCheckNode);
            // 
            // treeListColumnFromDate
            // 
            this.treeListColumnFromDate.Caption = "treeListColumnFromDate";
            this.treeListColumnFromDate.ColumnEdit = this.repositoryItemDateEditPeriodFrom;
            this.treeListColumnFromDate.FieldName = "treeListColumnFrom";
            this.treeListColumnFromDate.Name = "treeListColumnFromDate";
            this.treeListColumnFromDate.Visible = true;
            this.treeListColumnFromDate.VisibleIndex = 0;
            this.treeListColumnFromDate.Width = 200;
            // 
            // repositoryItemDateEditPeriodFrom
            // 
            this.repositoryItemDateEditPeriodFrom.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEditPeriodFrom.AutoHeight = false;
            this.repositoryItemDateEditPeriodFrom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditPeriodFrom.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.repositoryItemDateEditPeriodFrom.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditPeriodFrom.Name = "repositoryItemDateEditPeriodFrom";
            this.repositoryItemDateEditPeriodFrom.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDateEditPeriodFrom.EditValueChanged += new System.EventHandler(this.repositoryItemDateEditPeriodFrom_EditValueChanged);
            // 
            // treeListColumnToDate
            // 
            this.treeListColumnToDate.Caption = "treeListColumnToDate";
            this.treeListColumnToDate.ColumnEdit = this.repositoryItemDateEditPeriodTo;
            this.treeListColumnToDate.FieldName = "treeListColumnTo";
            this.treeListColumnToDate.Name = "treeListColumnToDate";
            this.treeListColumnToDate.Visible = true;
            this.treeListColumnToDate.VisibleIndex = 1;
            this.treeListColumnToDate.Width = 158;
            // 
            // repositoryItemDateEditPeriodTo
            // 
            this.repositoryItemDateEditPeriodTo.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemDateEditPeriodTo.AutoHeight = false;
            this.repositoryItemDateEditPeriodTo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditPeriodTo.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.repositoryItemDateEditPeriodTo.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditPeriodTo.Name = "repositoryItemDateEditPeriodTo";
            this.repositoryItemDateEditPeriodTo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDateEditPeriodTo.EditValueChanged += new System.EventHandler(this.repositoryItemDateEditPeriodTo_EditValueChanged);
            // 
            // treeListColumnMenu
            // 
            this.treeListColumnMenu.Caption = "treeListColumnMenu";
            this.treeListColumnMenu.ColumnEdit = this.repositoryItemButtonEdit;
            this.treeListColumnMenu.FieldName = "treeListColumnMenu";
            this.treeListColumnMenu.MaxWidth = 20;
            this.treeListColumnMenu.Name = "treeListColumnMenu";
            this.treeListColumnMenu.Width = 20;
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            // 
            // targetPointTreeList
            // 
            this.targetPointTreeList.AllowDrop = true;
            this.targetPointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetPointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.targetTreeListColumn,
            this.menuButtonTreeListColumn});
            this.targetPointTreeList.Location = new System.Drawing.Point(12, 344);
            this.targetPointTreeList.Name = "targetPointTreeList";
            this.targetPointTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.targetPointTreeList.OptionsBehavior.ReadOnly = true;
            this.targetPointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.targetPointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.targetPointTreeList.OptionsFind.AllowFindPanel = false;
            this.targetPointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.targetPointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetPointTreeList.OptionsSelection.MultiSelect = true;
            this.targetPointTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.targetPointTreeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.targetPointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.targetPointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.targetPointTreeList.OptionsView.ShowRoot = false;
            this.targetPointTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMenuButtonEdit});
            this.targetPointTreeList.SelectImageList = this.graphImageCollection;
            this.targetPointTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.targetPointTreeList.Size = new System.Drawing.Size(372, 120);
            this.targetPointTreeList.StateImageList = this.graphImageCollection;
            this.targetPointTreeList.TabIndex = 2;
            this.targetPointTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.targetPointTreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.targetPointTreeList_RowClick);
            this.targetPointTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.targetPointTreeList_AfterCheckNode);
            this.targetPointTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.measurePointTreeList_CalcNodeDragImageIndex);
            this.targetPointTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.targetPointTreeList_DragDrop);
            this.targetPointTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.targetPointTreeList_DragOver);
            this.targetPointTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.targetPointTreeList_MouseDown);
            // 
            // targetTreeListColumn
            // 
            this.targetTreeListColumn.Caption = "targetTreeListColumn";
            this.targetTreeListColumn.FieldName = "treeListColumn2";
            this.targetTreeListColumn.Name = "targetTreeListColumn";
            this.targetTreeListColumn.OptionsColumn.AllowEdit = false;
            this.targetTreeListColumn.Visible = true;
            this.targetTreeListColumn.VisibleIndex = 0;
            this.targetTreeListColumn.Width = 358;
            // 
            // menuButtonTreeListColumn
            // 
            this.menuButtonTreeListColumn.Caption = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.ColumnEdit = this.repositoryItemMenuButtonEdit;
            this.menuButtonTreeListColumn.FieldName = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.Name = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.Visible = true;
            this.menuButtonTreeListColumn.VisibleIndex = 1;
            this.menuButtonTreeListColumn.Width = 20;
            // 
            // repositoryItemMenuButtonEdit
            // 
            this.repositoryItemMenuButtonEdit.AutoHeight = false;
            this.repositoryItemMenuButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemMenuButtonEdit.Name = "repositoryItemMenuButtonEdit";
            this.repositoryItemMenuButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemMenuButtonEdit_ButtonClick);
            // 
            // measurePointTreeList
            // 
            this.measurePointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.measurePointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.unitColumn});
            this.measurePointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.measurePointTreeList.Location = new System.Drawing.Point(12, 12);
            this.measurePointTreeList.Name = "measurePointTreeList";
            this.measurePointTreeList.OptionsBehavior.Editable = false;
            this.measurePointTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.measurePointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.measurePointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.measurePointTreeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.measurePointTreeList.OptionsFind.AllowFindPanel = false;
            this.measurePointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.measurePointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.measurePointTreeList.OptionsSelection.MultiSelect = true;
            this.measurePointTreeList.OptionsView.AutoWidth = false;
            this.measurePointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.measurePointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.measurePointTreeList.OptionsView.ShowFirstLines = false;
            this.measurePointTreeList.OptionsView.ShowHierarchyIndentationLines = DevExpress.Utils.DefaultBoolean.False;
            this.measurePointTreeList.OptionsView.ShowHorzLines = false;
            this.measurePointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.measurePointTreeList.OptionsView.ShowIndicator = false;
            this.measurePointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.measurePointTreeList.OptionsView.ShowVertLines = false;
            this.measurePointTreeList.Size = new System.Drawing.Size(372, 328);
            this.measurePointTreeList.TabIndex = 1;
            this.measurePointTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.measurePointTreeList_CalcNodeDragImageIndex);
            this.measurePointTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.measurePointTreeList_DragOver);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "計測点";
            this.nameColumn.FieldName = "DISPNAME";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 121;
            // 
            // typeColumn
            // 
            this.typeColumn.Caption = "計測種別";
            this.typeColumn.FieldName = "point_type";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.OptionsColumn.AllowMove = false;
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 1;
            this.typeColumn.Width = 129;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowMove = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 128;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem,
            this.periodLayoutControlItem,
            this.targetPointSubLayoutControlItem});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(396, 600);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.measurePointTreeList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(376, 332);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem
            // 
            this.layoutControlItem.Control = this.targetPointTreeList;
            this.layoutControlItem.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem.Name = "layoutControlItem2";
            this.layoutControlItem.Size = new System.Drawing.Size(376, 124);
            this.layoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem.TextVisible = false;
            // 
            // periodLayoutControlItem
            // 
            this.periodLayoutControlItem.Control = this.periodTreeList;
            this.periodLayoutControlItem.Location = new System.Drawing.Point(0, 530);
            this.periodLayoutControlItem.Name = "periodLayoutControlItem";
            this.periodLayoutControlItem.Size = new System.Drawing.Size(376, 50);
            this.periodLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.periodLayoutControlItem.TextVisible = false;
            // 
            // targetPointSubLayoutControlItem
            // 
            this.targetPointSubLayoutControlItem.Control = this.targetPointSubTreeList;
            this.targetPointSubLayoutControlItem.Location = new System.Drawing.Point(0, 456);
            this.targetPointSubLayoutControlItem.Name = "targetPointSubLayoutControlItem";
            this.targetPointSubLayoutControlItem.Size = new System.Drawing.Size(376, 74);
            this.targetPointSubLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.targetPointSubLayoutControlItem.TextVisible = false;
            // 
            // displayItemsLabel
            // 
            this.displayItemsLabel.Location = new System.Drawing.Point(6, 9);
            this.displayItemsLabel.Name = "displayItemsLabel";
            this.displayItemsLabel.Size = new System.Drawing.Size(48, 15);
            this.displayItemsLabel.TabIndex = 0;
            this.displayItemsLabel.Text = "項目選択";
            // 
            // measurePointComboBox
            // 
            this.measurePointComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.measurePointComboBox.EditValue = "震度";
            this.measurePointComboBox.Location = new System.Drawing.Point(14, 50);
            this.measurePointComboBox.MenuManager = this.ribbonControl;
            this.measurePointComboBox.Name = "measurePointComboBox";
            this.measurePointComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measurePointComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.measurePointComboBox.Size = new System.Drawing.Size(372, 22);
            this.measurePointComboBox.TabIndex = 0;
            this.measurePointComboBox.SelectedIndexChanged += new System.EventHandler(this.measurePointComboBox_SelectedIndexChanged);
            // 
            // menuButton
            // 
            this.menuButton.AllowFocus = false;
            this.menuButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.menuButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.menuButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("menuButton.ImageOptions.Image")));
            this.menuButton.Location = new System.Drawing.Point(349, 4);
            this.menuButton.Name = "menuButton";
            this.menuButton.Size = new System.Drawing.Size(23, 25);
            this.menuButton.TabIndex = 1;
            this.menuButton.Click += new System.EventHandler(this.simpleButtonMenu_Click);
            // 
            // closeButton
            // 
            this.closeButton.AllowFocus = false;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.closeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.ImageOptions.Image")));
            this.closeButton.Location = new System.Drawing.Point(372, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(22, 25);
            this.closeButton.TabIndex = 2;
            this.closeButton.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.targetPointTreeList;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(376, 94);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // displayItemsPanelPopupMenu
            // 
            this.displayItemsPanelPopupMenu.Name = "displayItemsPanelPopupMenu";
            this.displayItemsPanelPopupMenu.Ribbon = this.ribbonControl;
            // 
            // graphMvvmContext
            // 
            this.graphMvvmContext.ContainerControl = this;
            this.graphMvvmContext.ViewModelType = typeof(EdgeApp.GraphViewModel);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 99);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Panel1.Controls.Add(this.displayItemsPanel);
            this.splitContainerControl.Panel1.Text = "ItemPanel";
            this.splitContainerControl.Panel2.Controls.Add(this.graphPanel);
            this.splitContainerControl.Panel2.Text = "GraphPanel";
            this.splitContainerControl.Size = new System.Drawing.Size(1555, 684);
            this.splitContainerControl.SplitterPosition = HORIZONTAL_SPLITTER_POSITION;
            this.splitContainerControl.TabIndex = 4;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // graphPanelPopupMenu
            // 
            this.graphPanelPopupMenu.ItemLinks.Add(this.showPanelTitleCheckItem);
            this.graphPanelPopupMenu.ItemLinks.Add(this.showLegendCheckItem);
            this.graphPanelPopupMenu.ItemLinks.Add(this.selectLegendPositionSubItem);
            this.graphPanelPopupMenu.Name = "graphPanelPopupMenu";
            this.graphPanelPopupMenu.Ribbon = this.ribbonControl;
            this.graphPanelPopupMenu.Popup += new System.EventHandler(this.graphPanelPopupMenu_Popup);
            // 
            // itemPanelPopupMenu
            // 
            this.itemPanelPopupMenu.ItemLinks.Add(this.itemPanelMoveSubItem);
            this.itemPanelPopupMenu.ItemLinks.Add(this.itemPanelCloseButtonItem);
            this.itemPanelPopupMenu.Name = "itemPanelPopupMenu";
            this.itemPanelPopupMenu.Ribbon = this.ribbonControl;
            // 
            // pointListPopupMenu
            // 
            this.pointListPopupMenu.ItemLinks.Add(this.graphTypeChangeButtonItem);
            this.pointListPopupMenu.ItemLinks.Add(this.setAxisSubItem);
            this.pointListPopupMenu.ItemLinks.Add(this.deletePointButtonItem);
            this.pointListPopupMenu.Name = "pointListPopupMenu";
            this.pointListPopupMenu.Ribbon = this.ribbonControl;
            this.pointListPopupMenu.Popup += new System.EventHandler(this.pointListPopupMenu_Popup);
            // 
            // periodListPopupMenu
            // 
            this.periodListPopupMenu.ItemLinks.Add(this.graphTypeChangeButtonItem);
            this.periodListPopupMenu.Name = "periodListPopupMenu";
            this.periodListPopupMenu.Ribbon = this.ribbonControl;
            // 
            // dataTabPopupMenu
            // 
            this.dataTabPopupMenu.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.dataTabPopupMenu.ItemLinks.Add(this.tabDataCopyButtonItem);
            this.dataTabPopupMenu.Name = "dataTabPopupMenu";
            this.dataTabPopupMenu.Ribbon = this.ribbonControl;
            // 
            // Graph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl);
            this.Controls.Add(this.popupControlContainer);
            this.Controls.Add(this.ribbonControl);
            this.Name = "Graph";
            this.Size = new System.Drawing.Size(1555, 783);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer)).EndInit();
            this.popupControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromHourComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToHourComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditDayOfTheWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingHourPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayItemsPanel)).EndInit();
            this.displayItemsPanel.ResumeLayout(false);
            this.displayItemsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.targetPointSubTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSubButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodFrom.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodTo.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMenuButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointSubLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayItemsPanelPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphMvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPanelPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointListPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodListPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTabPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

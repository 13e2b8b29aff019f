namespace EdgeApp
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Behaviors;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    public partial class CreateNewItemControlThird : XtraUserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewItemControlThird));
            this.bodyPanel = new PanelControl();
            this.layoutControlLeft = new LayoutControl();
            this.groupControlRange = new GroupControl();
            this.layoutControlBottomLeft = new LayoutControl();
            this.panelControlPeriod = new PanelControl();
            this.gridControlPeriod = new GridControl();
            this.gridViewPeriod = new GridView();
            this.gridColumnNo = new GridColumn();
            this.gridColumnFrom = new GridColumn();
            this.repositoryItemFromDateEdit = new RepositoryItemDateEdit();
            this.gridColumnTo = new GridColumn();
            this.repositoryItemToDateEdit = new RepositoryItemDateEdit();
            this.periodNumberLabelControl = new LabelControl();
            this.periodNumberComboBoxEdit = new ComboBoxEdit();
            this.intervalComboBox = new ComboBoxEdit();
            this.periodLabel = new LabelControl();
            this.intervalLabel = new LabelControl();
            this.layoutControlGroupRange = new LayoutControlGroup();
            this.layoutControlItemIntervalText = new LayoutControlItem();
            this.layoutControlItemPeriod = new LayoutControlItem();
            this.layoutControlItemPeriodNumberText = new LayoutControlItem();
            this.layoutControlItemPeriodNumber = new LayoutControlItem();
            this.layoutControlItemPeriodGrid = new LayoutControlItem();
            this.layoutControlItemInterval = new LayoutControlItem();
            this.emptySpaceItemIntervalRight = new EmptySpaceItem();
            this.groupControlTarget = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.targetPointTreeList = new TreeList();
            this.targetTreeListColumn = new TreeListColumn();
            this.menuButtonTreeListColumn = new TreeListColumn();
            this.repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            this.graphImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.scatterYLabel = new LabelControl();
            this.targetSubPointTreeList = new TreeList();
            this.targetSubTreeListColumn = new TreeListColumn();
            this.menuButtonSubTreeListColumn = new TreeListColumn();
            this.repositoryItemSubButtonEdit = new RepositoryItemButtonEdit();
            this.scatterXLabel = new LabelControl();
            this.dragLabel = new LabelControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.groupControlPoint = new GroupControl();
            this.layoutControlRight = new LayoutControl();
            this.measurePointComboBox = new ComboBoxEdit();
            this.measurePointTreeList = new TreeList();
            this.nameColumn = new TreeListColumn();
            this.typeColumn = new TreeListColumn();
            this.unitColumn = new TreeListColumn();
            this.layoutControlGroupRight = new LayoutControlGroup();
            this.layoutControlItemComboBox = new LayoutControlItem();
            this.layoutControlItemPointList = new LayoutControlItem();
            this.axisYLabel = new LabelControl();
            this.captionLabel = new LabelControl();
            this.axisXLabel = new LabelControl();
            this.analysisMethodLabel = new LabelControl();
            this.layoutControlGroupCenter = new LayoutControlGroup();
            this.layoutControlItemText = new LayoutControlItem();
            this.layoutControlItemMethod = new LayoutControlItem();
            this.layoutControlItemAxisX = new LayoutControlItem();
            this.layoutControlItemAxisY = new LayoutControlItem();
            this.emptySpaceItemTop = new EmptySpaceItem();
            this.emptySpaceItemDisplayTop = new EmptySpaceItem();
            this.emptySpaceItemLeft = new EmptySpaceItem();
            this.emptySpaceItemRangeLeft = new EmptySpaceItem();
            this.layoutControlItemTarget = new LayoutControlItem();
            this.layoutControlItemRange = new LayoutControlItem();
            this.layoutControlItemRight = new LayoutControlItem();
            this.simpleLabelItemMethod = new SimpleLabelItem();
            this.simpleLabelItemAxisX = new SimpleLabelItem();
            this.simpleLabelItemAxisY = new SimpleLabelItem();
            this.footerPanel = new PanelControl();
            this.layoutControlButton = new LayoutControl();
            this.backButton = new SimpleButton();
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.layoutControlGroupButton = new LayoutControlGroup();
            this.layoutControlItemBack = new LayoutControlItem();
            this.layoutControlItemCancel = new LayoutControlItem();
            this.layoutControlItemNext = new LayoutControlItem();
            this.emptySpaceItemButtonTop = new EmptySpaceItem();
            this.emptySpaceItemButtonBottom = new EmptySpaceItem();
            this.emptySpaceItemButtonRight = new EmptySpaceItem();
            this.headerPanel = new PanelControl();
            this.headerThirdPanel = new PanelControl();
            this.headerThirdLabel = new LabelControl();
            this.headerBottomPanel = new PanelControl();
            this.headerFirstPanel = new PanelControl();
            this.headerFirstLabel = new LabelControl();
            this.headerSecondPanel = new PanelControl();
            this.headerSecondLabel = new LabelControl();
            this.headerTopPanel = new PanelControl();
            this.headerRightPanel = new PanelControl();
            this.headerLeftPanel = new PanelControl();
            this.behaviorManager = new BehaviorManager(this.components);
            this.targetPointPopupMenu = new PopupMenu(this.components);
            this.graphTypeChangeButtonItem = new BarButtonItem();
            this.deleteButtonItem = new BarButtonItem();
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.graphTypeChangeSubButtonItem = new BarButtonItem();
            this.deleteSubButtonItem = new BarButtonItem();
            this.targetSubPointPopupMenu = new PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeft)).BeginInit();
            this.layoutControlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRange)).BeginInit();
            this.groupControlRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBottomLeft)).BeginInit();
            this.layoutControlBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPeriod)).BeginInit();
            this.panelControlPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumberComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodNumberText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemIntervalRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).BeginInit();
            this.groupControlTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSubPointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSubButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPoint)).BeginInit();
            this.groupControlPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRight)).BeginInit();
            this.layoutControlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemDisplayTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemRangeLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemAxisX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemAxisY)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.headerFirstPanel)).BeginInit();
            this.headerFirstPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerSecondPanel)).BeginInit();
            this.headerSecondPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSubPointPopupMenu)).BeginInit();
            this.SuspendLayout();
            //
            // bodyPanel
            //
            this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bodyPanel.Controls.Add(this.layoutControlLeft);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 56);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(817, 532);
            this.bodyPanel.TabIndex = 24;
            //
            // layoutControlLeft
            //
            this.layoutControlLeft.AllowCustomization = false;
            this.layoutControlLeft.Controls.Add(this.groupControlRange);
            this.layoutControlLeft.Controls.Add(this.groupControlTarget);
            this.layoutControlLeft.Controls.Add(this.groupControlPoint);
            this.layoutControlLeft.Controls.Add(this.axisYLabel);
            this.layoutControlLeft.Controls.Add(this.captionLabel);
            this.layoutControlLeft.Controls.Add(this.axisXLabel);
            this.layoutControlLeft.Controls.Add(this.analysisMethodLabel);
            this.layoutControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLeft.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLeft.Name = "layoutControlLeft";
            this.layoutControlLeft.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1054, 154, 634, 400);
            this.layoutControlLeft.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlLeft.Root = this.layoutControlGroupCenter;
            this.layoutControlLeft.Size = new System.Drawing.Size(817, 532);
            this.layoutControlLeft.TabIndex = 53;
            this.layoutControlLeft.Text = "layoutControl1";
            //
            // groupControlRange
            //
            this.groupControlRange.Controls.Add(this.layoutControlBottomLeft);
            this.groupControlRange.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControlRange.Location = new System.Drawing.Point(49, 327);
            this.groupControlRange.Name = "groupControlRange";
            this.groupControlRange.Size = new System.Drawing.Size(372, 203);
            this.groupControlRange.TabIndex = 24;
            this.groupControlRange.Text = "範囲";
            //
            // layoutControlBottomLeft
            //
            this.layoutControlBottomLeft.AllowCustomization = false;
            this.layoutControlBottomLeft.Controls.Add(this.panelControlPeriod);
            this.layoutControlBottomLeft.Controls.Add(this.periodNumberLabelControl);
            this.layoutControlBottomLeft.Controls.Add(this.periodNumberComboBoxEdit);
            this.layoutControlBottomLeft.Controls.Add(this.intervalComboBox);
            this.layoutControlBottomLeft.Controls.Add(this.periodLabel);
            this.layoutControlBottomLeft.Controls.Add(this.intervalLabel);
            this.layoutControlBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlBottomLeft.Location = new System.Drawing.Point(0, 20);
            this.layoutControlBottomLeft.Name = "layoutControlBottomLeft";
            this.layoutControlBottomLeft.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(622, 212, 650, 400);
            this.layoutControlBottomLeft.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlBottomLeft.Root = this.layoutControlGroupRange;
            this.layoutControlBottomLeft.Size = new System.Drawing.Size(372, 183);
            this.layoutControlBottomLeft.TabIndex = 0;
            this.layoutControlBottomLeft.Text = "layoutControl5";
            //
            // panelControlPeriod
            //
            this.panelControlPeriod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlPeriod.Controls.Add(this.gridControlPeriod);
            this.panelControlPeriod.Location = new System.Drawing.Point(42, 91);
            this.panelControlPeriod.Name = "panelControlPeriod";
            this.panelControlPeriod.Size = new System.Drawing.Size(316, 88);
            this.panelControlPeriod.TabIndex = 55;
            //
            // gridControlPeriod
            //
            this.gridControlPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlPeriod.Location = new System.Drawing.Point(0, 0);
            this.gridControlPeriod.MainView = this.gridViewPeriod;
            this.gridControlPeriod.Name = "gridControlPeriod";
            this.gridControlPeriod.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFromDateEdit,
            this.repositoryItemToDateEdit});
            this.gridControlPeriod.Size = new System.Drawing.Size(316, 75);
            this.gridControlPeriod.TabIndex = 4;
            this.gridControlPeriod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPeriod});
            this.gridControlPeriod.Load += new System.EventHandler(this.gridControlPeriod_Load);
            //
            // gridViewPeriod
            //
            this.gridViewPeriod.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNo,
            this.gridColumnFrom,
            this.gridColumnTo});
            this.gridViewPeriod.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewPeriod.GridControl = this.gridControlPeriod;
            this.gridViewPeriod.Name = "gridViewPeriod";
            this.gridViewPeriod.OptionsCustomization.AllowFilter = false;
            this.gridViewPeriod.OptionsCustomization.AllowSort = false;
            this.gridViewPeriod.OptionsFilter.AllowFilterEditor = false;
            this.gridViewPeriod.OptionsFind.AllowFindPanel = false;
            this.gridViewPeriod.OptionsMenu.EnableColumnMenu = false;
            this.gridViewPeriod.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewPeriod.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPeriod.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewPeriod.OptionsView.ShowGroupPanel = false;
            this.gridViewPeriod.OptionsView.ShowIndicator = false;
            this.gridViewPeriod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewPeriod_MouseDown);
            //
            // gridColumnNo
            //
            this.gridColumnNo.Caption = "No.";
            this.gridColumnNo.FieldName = "no";
            this.gridColumnNo.Name = "gridColumnNo";
            this.gridColumnNo.OptionsColumn.AllowEdit = false;
            this.gridColumnNo.OptionsColumn.AllowMove = false;
            this.gridColumnNo.Visible = true;
            this.gridColumnNo.VisibleIndex = 0;
            //
            // gridColumnFrom
            //
            this.gridColumnFrom.Caption = "開始日時";
            this.gridColumnFrom.ColumnEdit = this.repositoryItemFromDateEdit;
            this.gridColumnFrom.DisplayFormat.FormatString = this.TIME_FORMAT_YYYYMMDDHH;
            this.gridColumnFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnFrom.FieldName = "from";
            this.gridColumnFrom.Name = "gridColumnFrom";
            this.gridColumnFrom.OptionsColumn.AllowMove = false;
            this.gridColumnFrom.Visible = true;
            this.gridColumnFrom.VisibleIndex = 1;
            //
            // repositoryItemFromDateEdit
            //
            this.repositoryItemFromDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemFromDateEdit.AutoHeight = false;
            this.repositoryItemFromDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromDateEdit.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Mask.EditMask = "HH:00";
            this.repositoryItemFromDateEdit.Name = "repositoryItemFromDateEdit";
            this.repositoryItemFromDateEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.repositoryItemFromDateEdit_Closed);
            this.repositoryItemFromDateEdit.Leave += new System.EventHandler(this.fromDateEdit_DateTimeChanged);
            //
            // gridColumnTo
            //
            this.gridColumnTo.Caption = "終了日時";
            this.gridColumnTo.ColumnEdit = this.repositoryItemToDateEdit;
            this.gridColumnTo.DisplayFormat.FormatString = this.TIME_FORMAT_YYYYMMDDHH;
            this.gridColumnTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnTo.FieldName = "to";
            this.gridColumnTo.Name = "gridColumnTo";
            this.gridColumnTo.OptionsColumn.AllowMove = false;
            this.gridColumnTo.Visible = true;
            this.gridColumnTo.VisibleIndex = 2;
            //
            // repositoryItemToDateEdit
            //
            this.repositoryItemToDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemToDateEdit.AutoHeight = false;
            this.repositoryItemToDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToDateEdit.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemToDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToDateEdit.CalendarTimeProperties.Mask.EditMask = "HH:00";
            this.repositoryItemToDateEdit.Name = "repositoryItemToDateEdit";
            this.repositoryItemToDateEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.repositoryItemToDateEdit_Closed);
            this.repositoryItemToDateEdit.Leave += new System.EventHandler(this.toDateEdit_DateTimeChanged);
            //
            // periodNumberLabelControl
            //
            this.periodNumberLabelControl.Appearance.Options.UseTextOptions = true;
            this.periodNumberLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.periodNumberLabelControl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.periodNumberLabelControl.Location = new System.Drawing.Point(148, 65);
            this.periodNumberLabelControl.Name = "periodNumberLabelControl";
            this.periodNumberLabelControl.Size = new System.Drawing.Size(154, 22);
            this.periodNumberLabelControl.StyleController = this.layoutControlBottomLeft;
            this.periodNumberLabelControl.TabIndex = 51;
            this.periodNumberLabelControl.Text = "表示期間数：";
            this.periodNumberLabelControl.Visible = false;
            //
            // periodNumberComboBoxEdit
            //
            this.periodNumberComboBoxEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.periodNumberComboBoxEdit.EditValue = "3";
            this.periodNumberComboBoxEdit.Location = new System.Drawing.Point(306, 65);
            this.periodNumberComboBoxEdit.Name = "periodNumberComboBoxEdit";
            this.periodNumberComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.periodNumberComboBoxEdit.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.periodNumberComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.periodNumberComboBoxEdit.Size = new System.Drawing.Size(52, 22);
            this.periodNumberComboBoxEdit.StyleController = this.layoutControlBottomLeft;
            this.periodNumberComboBoxEdit.TabIndex = 3;
            this.periodNumberComboBoxEdit.Visible = false;
            this.periodNumberComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.periodNumberComboBoxEdit_SelectedValueChanged);
            //
            // intervalComboBox
            //
            this.intervalComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.intervalComboBox.Location = new System.Drawing.Point(42, 31);
            this.intervalComboBox.Name = "intervalComboBox";
            this.intervalComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.intervalComboBox.Properties.Items.AddRange(new object[] {
            "時間毎",
            "日毎",
            "月毎",
            "年毎"});
            this.intervalComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.intervalComboBox.Size = new System.Drawing.Size(145, 22);
            this.intervalComboBox.StyleController = this.layoutControlBottomLeft;
            this.intervalComboBox.TabIndex = 2;
            this.intervalComboBox.SelectedIndexChanged += new System.EventHandler(this.comboInterval_SelectedIndexChanged);
            //
            // periodLabel
            //
            this.periodLabel.Location = new System.Drawing.Point(22, 65);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(122, 22);
            this.periodLabel.StyleController = this.layoutControlBottomLeft;
            this.periodLabel.TabIndex = 21;
            this.periodLabel.Text = "表示期間：";
            //
            // intervalLabel
            //
            this.intervalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.intervalLabel.Location = new System.Drawing.Point(22, 4);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(336, 23);
            this.intervalLabel.StyleController = this.layoutControlBottomLeft;
            this.intervalLabel.TabIndex = 20;
            this.intervalLabel.Text = "表示間隔：";
            //
            // layoutControlGroupRange
            //
            this.layoutControlGroupRange.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRange.GroupBordersVisible = false;
            this.layoutControlGroupRange.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemIntervalText,
            this.layoutControlItemPeriod,
            this.layoutControlItemPeriodNumberText,
            this.layoutControlItemPeriodNumber,
            this.layoutControlItemPeriodGrid,
            this.layoutControlItemInterval,
            this.emptySpaceItemIntervalRight});
            this.layoutControlGroupRange.Name = "layoutControlGroupRange";
            this.layoutControlGroupRange.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 12, 2, 2);
            this.layoutControlGroupRange.Size = new System.Drawing.Size(372, 183);
            this.layoutControlGroupRange.TextVisible = false;
            //
            // layoutControlItemIntervalText
            //
            this.layoutControlItemIntervalText.Control = this.intervalLabel;
            this.layoutControlItemIntervalText.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemIntervalText.MinSize = new System.Drawing.Size(16, 19);
            this.layoutControlItemIntervalText.Name = "layoutControlItemIntervalText";
            this.layoutControlItemIntervalText.Size = new System.Drawing.Size(340, 27);
            this.layoutControlItemIntervalText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemIntervalText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemIntervalText.TextVisible = false;
            //
            // layoutControlItemPeriod
            //
            this.layoutControlItemPeriod.Control = this.periodLabel;
            this.layoutControlItemPeriod.Location = new System.Drawing.Point(0, 61);
            this.layoutControlItemPeriod.MinSize = new System.Drawing.Size(64, 19);
            this.layoutControlItemPeriod.Name = "layoutControlItemPeriod";
            this.layoutControlItemPeriod.Size = new System.Drawing.Size(126, 26);
            this.layoutControlItemPeriod.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPeriod.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPeriod.TextVisible = false;
            //
            // layoutControlItemPeriodNumberText
            //
            this.layoutControlItemPeriodNumberText.Control = this.periodNumberLabelControl;
            this.layoutControlItemPeriodNumberText.Location = new System.Drawing.Point(126, 61);
            this.layoutControlItemPeriodNumberText.MinSize = new System.Drawing.Size(16, 19);
            this.layoutControlItemPeriodNumberText.Name = "layoutControlItemPeriodNumberText";
            this.layoutControlItemPeriodNumberText.Size = new System.Drawing.Size(158, 26);
            this.layoutControlItemPeriodNumberText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPeriodNumberText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPeriodNumberText.TextVisible = false;
            //
            // layoutControlItemPeriodNumber
            //
            this.layoutControlItemPeriodNumber.Control = this.periodNumberComboBoxEdit;
            this.layoutControlItemPeriodNumber.Location = new System.Drawing.Point(284, 61);
            this.layoutControlItemPeriodNumber.Name = "layoutControlItemPeriodNumber";
            this.layoutControlItemPeriodNumber.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItemPeriodNumber.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPeriodNumber.TextVisible = false;
            //
            // layoutControlItemPeriodGrid
            //
            this.layoutControlItemPeriodGrid.Control = this.panelControlPeriod;
            this.layoutControlItemPeriodGrid.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItemPeriodGrid.Name = "layoutControlItemPeriodGrid";
            this.layoutControlItemPeriodGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 2);
            this.layoutControlItemPeriodGrid.Size = new System.Drawing.Size(340, 92);
            this.layoutControlItemPeriodGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPeriodGrid.TextVisible = false;
            //
            // layoutControlItemInterval
            //
            this.layoutControlItemInterval.Control = this.intervalComboBox;
            this.layoutControlItemInterval.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItemInterval.Name = "layoutControlItemInterval";
            this.layoutControlItemInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(22, 2, 2, 10);
            this.layoutControlItemInterval.Size = new System.Drawing.Size(169, 34);
            this.layoutControlItemInterval.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemInterval.TextVisible = false;
            //
            // emptySpaceItemIntervalRight
            //
            this.emptySpaceItemIntervalRight.AllowHotTrack = false;
            this.emptySpaceItemIntervalRight.Location = new System.Drawing.Point(169, 27);
            this.emptySpaceItemIntervalRight.Name = "emptySpaceItemIntervalRight";
            this.emptySpaceItemIntervalRight.Size = new System.Drawing.Size(171, 34);
            this.emptySpaceItemIntervalRight.TextSize = new System.Drawing.Size(0, 0);
            //
            // groupControlTarget
            //
            this.groupControlTarget.Controls.Add(this.layoutControl1);
            this.groupControlTarget.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControlTarget.Location = new System.Drawing.Point(49, 119);
            this.groupControlTarget.Name = "groupControlTarget";
            this.groupControlTarget.Size = new System.Drawing.Size(372, 204);
            this.groupControlTarget.TabIndex = 23;
            this.groupControlTarget.Text = "表示対象項目";
            //
            // layoutControl1
            //
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.targetPointTreeList);
            this.layoutControl1.Controls.Add(this.scatterYLabel);
            this.layoutControl1.Controls.Add(this.targetSubPointTreeList);
            this.layoutControl1.Controls.Add(this.scatterXLabel);
            this.layoutControl1.Controls.Add(this.dragLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(468, 100, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(372, 184);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            //
            // targetPointTreeList
            //
            this.targetPointTreeList.AllowDrop = true;
            this.targetPointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetPointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.targetTreeListColumn,
            this.menuButtonTreeListColumn});
            this.targetPointTreeList.Location = new System.Drawing.Point(59, 31);
            this.targetPointTreeList.Name = "targetPointTreeList";
            this.targetPointTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.targetPointTreeList.OptionsBehavior.ReadOnly = true;
            this.targetPointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.targetPointTreeList.OptionsFind.AllowFindPanel = false;
            this.targetPointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.targetPointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetPointTreeList.OptionsSelection.MultiSelect = true;
            this.targetPointTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.targetPointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.targetPointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.targetPointTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit});
            this.targetPointTreeList.SelectImageList = this.graphImageCollection;
            this.targetPointTreeList.Size = new System.Drawing.Size(301, 68);
            this.targetPointTreeList.StateImageList = this.graphImageCollection;
            this.targetPointTreeList.TabIndex = 0;
            this.targetPointTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.targetPointTreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.targetTreeList_RowClick);
            this.targetPointTreeList.DragDrop += new DragEventHandler(this.targetPointTreeList_DragDrop);
            this.targetPointTreeList.DragEnter += new DragEventHandler(this.targetPointTreeList_DragEnter);
            //
            // targetTreeListColumn
            //
            this.targetTreeListColumn.Caption = "targetTreeListColumn";
            this.targetTreeListColumn.FieldName = "targetTreeListColumn";
            this.targetTreeListColumn.Name = "targetTreeListColumn";
            this.targetTreeListColumn.OptionsColumn.AllowEdit = false;
            this.targetTreeListColumn.OptionsColumn.ReadOnly = true;
            this.targetTreeListColumn.Visible = true;
            this.targetTreeListColumn.VisibleIndex = 0;
            this.targetTreeListColumn.Width = 287;
            //
            // menuButtonTreeListColumn
            //
            this.menuButtonTreeListColumn.Caption = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.ColumnEdit = this.repositoryItemButtonEdit;
            this.menuButtonTreeListColumn.FieldName = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.Name = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.OptionsColumn.AllowSize = false;
            this.menuButtonTreeListColumn.OptionsColumn.ReadOnly = true;
            this.menuButtonTreeListColumn.Visible = true;
            this.menuButtonTreeListColumn.VisibleIndex = 1;
            this.menuButtonTreeListColumn.Width = 20;
            //
            // repositoryItemButtonEdit
            //
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton()});
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_ButtonClick);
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
            // scatterYLabel
            //
            this.scatterYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scatterYLabel.Appearance.Options.UseTextOptions = true;
            this.scatterYLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scatterYLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.scatterYLabel.Location = new System.Drawing.Point(12, 103);
            this.scatterYLabel.Name = "scatterYLabel";
            this.scatterYLabel.Size = new System.Drawing.Size(43, 15);
            this.scatterYLabel.StyleController = this.layoutControl1;
            this.scatterYLabel.TabIndex = 54;
            this.scatterYLabel.Text = "Y軸";
            this.scatterYLabel.Visible = false;
            //
            // targetSubPointTreeList
            //
            this.targetSubPointTreeList.AllowDrop = true;
            this.targetSubPointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetSubPointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.targetSubTreeListColumn,
            this.menuButtonSubTreeListColumn});
            this.targetSubPointTreeList.Location = new System.Drawing.Point(59, 103);
            this.targetSubPointTreeList.Name = "targetSubPointTreeList";
            this.targetSubPointTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.targetSubPointTreeList.OptionsBehavior.ReadOnly = true;
            this.targetSubPointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.targetSubPointTreeList.OptionsFind.AllowFindPanel = false;
            this.targetSubPointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.targetSubPointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetSubPointTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.targetSubPointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.targetSubPointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.targetSubPointTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSubButtonEdit});
            this.targetSubPointTreeList.SelectImageList = this.graphImageCollection;
            this.targetSubPointTreeList.Size = new System.Drawing.Size(301, 69);
            this.targetSubPointTreeList.StateImageList = this.graphImageCollection;
            this.targetSubPointTreeList.TabIndex = 1;
            this.targetSubPointTreeList.Visible = false;
            this.targetSubPointTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.targetSubPointTreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.targetTreeList_RowClick);
            this.targetSubPointTreeList.DragDrop += new DragEventHandler(this.targetPointTreeList_DragDrop);
            this.targetSubPointTreeList.DragEnter += new DragEventHandler(this.targetPointTreeList_DragEnter);
            //
            // targetSubTreeListColumn
            //
            this.targetSubTreeListColumn.Caption = "targetTreeListColumn";
            this.targetSubTreeListColumn.FieldName = "targetTreeListColumn";
            this.targetSubTreeListColumn.Name = "targetSubTreeListColumn";
            this.targetSubTreeListColumn.OptionsColumn.AllowEdit = false;
            this.targetSubTreeListColumn.OptionsColumn.ReadOnly = true;
            this.targetSubTreeListColumn.Visible = true;
            this.targetSubTreeListColumn.VisibleIndex = 0;
            this.targetSubTreeListColumn.Width = 287;
            //
            // menuButtonSubTreeListColumn
            //
            this.menuButtonSubTreeListColumn.Caption = "menuButtonTreeListColumn";
            this.menuButtonSubTreeListColumn.ColumnEdit = this.repositoryItemSubButtonEdit;
            this.menuButtonSubTreeListColumn.FieldName = "menuButtonTreeListColumn";
            this.menuButtonSubTreeListColumn.Name = "menuButtonSubTreeListColumn";
            this.menuButtonSubTreeListColumn.OptionsColumn.ReadOnly = true;
            this.menuButtonSubTreeListColumn.Visible = true;
            this.menuButtonSubTreeListColumn.VisibleIndex = 1;
            this.menuButtonSubTreeListColumn.Width = 20;
            //
            // repositoryItemSubButtonEdit
            //
            this.repositoryItemSubButtonEdit.AutoHeight = false;
            this.repositoryItemSubButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton()});
            this.repositoryItemSubButtonEdit.Name = "repositoryItemSubButtonEdit";
            this.repositoryItemSubButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemSubButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_ButtonClick);
            //
            // scatterXLabel
            //
            this.scatterXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scatterXLabel.Appearance.Options.UseTextOptions = true;
            this.scatterXLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.scatterXLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.scatterXLabel.Location = new System.Drawing.Point(12, 31);
            this.scatterXLabel.Name = "scatterXLabel";
            this.scatterXLabel.Size = new System.Drawing.Size(43, 15);
            this.scatterXLabel.StyleController = this.layoutControl1;
            this.scatterXLabel.TabIndex = 53;
            this.scatterXLabel.Text = "X軸";
            this.scatterXLabel.Visible = false;
            //
            // dragLabel
            //
            this.dragLabel.Location = new System.Drawing.Point(12, 12);
            this.dragLabel.Name = "dragLabel";
            this.dragLabel.Size = new System.Drawing.Size(273, 15);
            this.dragLabel.StyleController = this.layoutControl1;
            this.dragLabel.TabIndex = 52;
            this.dragLabel.Text = "グラフに表示する計測点をここへドラッグ＆ドロップして下さい";
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(372, 184);
            this.Root.TextVisible = false;
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.dragLabel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(352, 19);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.targetPointTreeList;
            this.layoutControlItem2.Location = new System.Drawing.Point(47, 19);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(305, 69);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(305, 72);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem3
            //
            this.layoutControlItem3.Control = this.targetSubPointTreeList;
            this.layoutControlItem3.Location = new System.Drawing.Point(47, 91);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(305, 73);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.scatterXLabel;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(47, 19);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.scatterYLabel;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(47, 19);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 110);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(47, 54);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 38);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(47, 53);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // groupControlPoint
            //
            this.groupControlPoint.Controls.Add(this.layoutControlRight);
            this.groupControlPoint.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControlPoint.Location = new System.Drawing.Point(425, 12);
            this.groupControlPoint.Name = "groupControlPoint";
            this.groupControlPoint.Size = new System.Drawing.Size(360, 518);
            this.groupControlPoint.TabIndex = 4;
            this.groupControlPoint.Text = "計測点一覧";
            //
            // layoutControlRight
            //
            this.layoutControlRight.AllowCustomization = false;
            this.layoutControlRight.Controls.Add(this.measurePointComboBox);
            this.layoutControlRight.Controls.Add(this.measurePointTreeList);
            this.layoutControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRight.Location = new System.Drawing.Point(0, 20);
            this.layoutControlRight.Name = "layoutControlRight";
            this.layoutControlRight.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlRight.Root = this.layoutControlGroupRight;
            this.layoutControlRight.Size = new System.Drawing.Size(360, 498);
            this.layoutControlRight.TabIndex = 0;
            this.layoutControlRight.Text = "layoutControl2";
            //
            // measurePointComboBox
            //
            this.measurePointComboBox.EditValue = "全計測点";
            this.measurePointComboBox.Location = new System.Drawing.Point(12, 12);
            this.measurePointComboBox.Name = "measurePointComboBox";
            this.measurePointComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measurePointComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.measurePointComboBox.Size = new System.Drawing.Size(336, 22);
            this.measurePointComboBox.StyleController = this.layoutControlRight;
            this.measurePointComboBox.TabIndex = 5;
            this.measurePointComboBox.SelectedIndexChanged += new System.EventHandler(this.measurePointComboBox_SelectedIndexChanged);
            //
            // measurePointTreeList
            //
            this.measurePointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.unitColumn});
            this.measurePointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.measurePointTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(802, 455, 260, 242);
            this.measurePointTreeList.Location = new System.Drawing.Point(12, 38);
            this.measurePointTreeList.Name = "measurePointTreeList";
            this.measurePointTreeList.OptionsBehavior.Editable = false;
            this.measurePointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.measurePointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.measurePointTreeList.OptionsFind.AllowFindPanel = false;
            this.measurePointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.measurePointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.measurePointTreeList.OptionsSelection.MultiSelect = true;
            this.measurePointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.measurePointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.measurePointTreeList.OptionsView.ShowHorzLines = false;
            this.measurePointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.measurePointTreeList.OptionsView.ShowIndicator = false;
            this.measurePointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.measurePointTreeList.OptionsView.ShowVertLines = false;
            this.measurePointTreeList.Size = new System.Drawing.Size(336, 448);
            this.measurePointTreeList.TabIndex = 6;
            this.measurePointTreeList.CalcNodeDragImageIndex += new CalcNodeDragImageIndexEventHandler(this.measurePointTreeList_CalcNodeDragImageIndex);
            this.measurePointTreeList.DragOver += new DragEventHandler(this.measurePointTreeList_DragOver);
            //
            // nameColumn
            //
            this.nameColumn.Caption = "計測点";
            this.nameColumn.FieldName = "DISPNAME";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 204;
            //
            // typeColumn
            //
            this.typeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.typeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.typeColumn.Caption = "種別";
            this.typeColumn.FieldName = "point_type";
            this.typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.OptionsColumn.AllowMove = false;
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 1;
            this.typeColumn.Width = 69;
            //
            // unitColumn
            //
            this.unitColumn.Caption = "単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowMove = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 61;
            //
            // layoutControlGroupRight
            //
            this.layoutControlGroupRight.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRight.GroupBordersVisible = false;
            this.layoutControlGroupRight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemComboBox,
            this.layoutControlItemPointList});
            this.layoutControlGroupRight.Name = "layoutControlGroupRight";
            this.layoutControlGroupRight.Size = new System.Drawing.Size(360, 498);
            this.layoutControlGroupRight.TextVisible = false;
            //
            // layoutControlItemComboBox
            //
            this.layoutControlItemComboBox.Control = this.measurePointComboBox;
            this.layoutControlItemComboBox.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemComboBox.Name = "layoutControlItemComboBox";
            this.layoutControlItemComboBox.Size = new System.Drawing.Size(340, 26);
            this.layoutControlItemComboBox.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemComboBox.TextVisible = false;
            //
            // layoutControlItemPointList
            //
            this.layoutControlItemPointList.Control = this.measurePointTreeList;
            this.layoutControlItemPointList.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemPointList.Name = "layoutControlItemPointList";
            this.layoutControlItemPointList.Size = new System.Drawing.Size(340, 452);
            this.layoutControlItemPointList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPointList.TextVisible = false;
            //
            // axisYLabel
            //
            this.axisYLabel.Location = new System.Drawing.Point(203, 86);
            this.axisYLabel.Name = "axisYLabel";
            this.axisYLabel.Size = new System.Drawing.Size(218, 15);
            this.axisYLabel.StyleController = this.layoutControlLeft;
            this.axisYLabel.TabIndex = 18;
            this.axisYLabel.Text = "Y軸：";
            //
            // captionLabel
            //
            this.captionLabel.Location = new System.Drawing.Point(32, 12);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(389, 18);
            this.captionLabel.StyleController = this.layoutControlLeft;
            this.captionLabel.TabIndex = 15;
            this.captionLabel.Text = "表示項目の詳細と範囲を選択します。";
            //
            // axisXLabel
            //
            this.axisXLabel.Location = new System.Drawing.Point(203, 67);
            this.axisXLabel.Name = "axisXLabel";
            this.axisXLabel.Size = new System.Drawing.Size(218, 15);
            this.axisXLabel.StyleController = this.layoutControlLeft;
            this.axisXLabel.TabIndex = 17;
            this.axisXLabel.Text = "X軸：";
            //
            // analysisMethodLabel
            //
            this.analysisMethodLabel.Location = new System.Drawing.Point(203, 48);
            this.analysisMethodLabel.Name = "analysisMethodLabel";
            this.analysisMethodLabel.Size = new System.Drawing.Size(218, 15);
            this.analysisMethodLabel.StyleController = this.layoutControlLeft;
            this.analysisMethodLabel.TabIndex = 16;
            this.analysisMethodLabel.Text = "分析手法（グラフ種類）：";
            //
            // layoutControlGroupCenter
            //
            this.layoutControlGroupCenter.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupCenter.GroupBordersVisible = false;
            this.layoutControlGroupCenter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemText,
            this.layoutControlItemMethod,
            this.layoutControlItemAxisX,
            this.layoutControlItemAxisY,
            this.emptySpaceItemTop,
            this.emptySpaceItemDisplayTop,
            this.emptySpaceItemLeft,
            this.emptySpaceItemRangeLeft,
            this.layoutControlItemTarget,
            this.layoutControlItemRange,
            this.layoutControlItemRight,
            this.simpleLabelItemMethod,
            this.simpleLabelItemAxisX,
            this.simpleLabelItemAxisY});
            this.layoutControlGroupCenter.Name = "Root";
            this.layoutControlGroupCenter.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 0);
            this.layoutControlGroupCenter.Size = new System.Drawing.Size(817, 532);
            this.layoutControlGroupCenter.TextVisible = false;
            //
            // layoutControlItemText
            //
            this.layoutControlItemText.Control = this.captionLabel;
            this.layoutControlItemText.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemText.MinSize = new System.Drawing.Size(187, 19);
            this.layoutControlItemText.Name = "layoutControlItemText";
            this.layoutControlItemText.Size = new System.Drawing.Size(393, 22);
            this.layoutControlItemText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemText.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemText.TextVisible = false;
            //
            // layoutControlItemMethod
            //
            this.layoutControlItemMethod.Control = this.analysisMethodLabel;
            this.layoutControlItemMethod.Location = new System.Drawing.Point(171, 36);
            this.layoutControlItemMethod.MinSize = new System.Drawing.Size(137, 19);
            this.layoutControlItemMethod.Name = "layoutControlItemMethod";
            this.layoutControlItemMethod.Size = new System.Drawing.Size(222, 19);
            this.layoutControlItemMethod.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMethod.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMethod.TextVisible = false;
            //
            // layoutControlItemAxisX
            //
            this.layoutControlItemAxisX.Control = this.axisXLabel;
            this.layoutControlItemAxisX.Location = new System.Drawing.Point(171, 55);
            this.layoutControlItemAxisX.MinSize = new System.Drawing.Size(36, 19);
            this.layoutControlItemAxisX.Name = "layoutControlItemAxisX";
            this.layoutControlItemAxisX.Size = new System.Drawing.Size(222, 19);
            this.layoutControlItemAxisX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAxisX.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisX.TextVisible = false;
            //
            // layoutControlItemAxisY
            //
            this.layoutControlItemAxisY.Control = this.axisYLabel;
            this.layoutControlItemAxisY.Location = new System.Drawing.Point(171, 74);
            this.layoutControlItemAxisY.MinSize = new System.Drawing.Size(36, 19);
            this.layoutControlItemAxisY.Name = "layoutControlItemAxisY";
            this.layoutControlItemAxisY.Size = new System.Drawing.Size(222, 19);
            this.layoutControlItemAxisY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAxisY.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAxisY.TextVisible = false;
            //
            // emptySpaceItemTop
            //
            this.emptySpaceItemTop.AllowHotTrack = false;
            this.emptySpaceItemTop.Location = new System.Drawing.Point(0, 22);
            this.emptySpaceItemTop.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItemTop.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItemTop.Name = "emptySpaceItemTop";
            this.emptySpaceItemTop.Size = new System.Drawing.Size(393, 14);
            this.emptySpaceItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemTop.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItemDisplayTop
            //
            this.emptySpaceItemDisplayTop.AllowHotTrack = false;
            this.emptySpaceItemDisplayTop.Location = new System.Drawing.Point(0, 93);
            this.emptySpaceItemDisplayTop.MaxSize = new System.Drawing.Size(0, 14);
            this.emptySpaceItemDisplayTop.MinSize = new System.Drawing.Size(10, 14);
            this.emptySpaceItemDisplayTop.Name = "emptySpaceItemDisplayTop";
            this.emptySpaceItemDisplayTop.Size = new System.Drawing.Size(393, 14);
            this.emptySpaceItemDisplayTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemDisplayTop.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItemLeft
            //
            this.emptySpaceItemLeft.AllowHotTrack = false;
            this.emptySpaceItemLeft.Location = new System.Drawing.Point(0, 107);
            this.emptySpaceItemLeft.MaxSize = new System.Drawing.Size(17, 0);
            this.emptySpaceItemLeft.MinSize = new System.Drawing.Size(17, 10);
            this.emptySpaceItemLeft.Name = "emptySpaceItemLeft";
            this.emptySpaceItemLeft.Size = new System.Drawing.Size(17, 208);
            this.emptySpaceItemLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemLeft.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItemRangeLeft
            //
            this.emptySpaceItemRangeLeft.AllowHotTrack = false;
            this.emptySpaceItemRangeLeft.Location = new System.Drawing.Point(0, 315);
            this.emptySpaceItemRangeLeft.MaxSize = new System.Drawing.Size(17, 0);
            this.emptySpaceItemRangeLeft.MinSize = new System.Drawing.Size(17, 10);
            this.emptySpaceItemRangeLeft.Name = "emptySpaceItemRangeLeft";
            this.emptySpaceItemRangeLeft.Size = new System.Drawing.Size(17, 207);
            this.emptySpaceItemRangeLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemRangeLeft.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlItemTarget
            //
            this.layoutControlItemTarget.Control = this.groupControlTarget;
            this.layoutControlItemTarget.Location = new System.Drawing.Point(17, 107);
            this.layoutControlItemTarget.Name = "layoutControlItemTarget";
            this.layoutControlItemTarget.Size = new System.Drawing.Size(376, 208);
            this.layoutControlItemTarget.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTarget.TextVisible = false;
            //
            // layoutControlItemRange
            //
            this.layoutControlItemRange.Control = this.groupControlRange;
            this.layoutControlItemRange.Location = new System.Drawing.Point(17, 315);
            this.layoutControlItemRange.Name = "layoutControlItemRange";
            this.layoutControlItemRange.Size = new System.Drawing.Size(376, 207);
            this.layoutControlItemRange.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRange.TextVisible = false;
            //
            // layoutControlItemRight
            //
            this.layoutControlItemRight.Control = this.groupControlPoint;
            this.layoutControlItemRight.Location = new System.Drawing.Point(393, 0);
            this.layoutControlItemRight.MinSize = new System.Drawing.Size(132, 98);
            this.layoutControlItemRight.Name = "layoutControlItemRight";
            this.layoutControlItemRight.Size = new System.Drawing.Size(364, 522);
            this.layoutControlItemRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemRight.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRight.TextVisible = false;
            //
            // simpleLabelItemMethod
            //
            this.simpleLabelItemMethod.AllowHotTrack = false;
            this.simpleLabelItemMethod.Location = new System.Drawing.Point(0, 36);
            this.simpleLabelItemMethod.Name = "simpleLabelItemMethod";
            this.simpleLabelItemMethod.Size = new System.Drawing.Size(171, 19);
            this.simpleLabelItemMethod.Text = "分析手法（グラフ種類）：";
            this.simpleLabelItemMethod.TextSize = new System.Drawing.Size(133, 15);
            //
            // simpleLabelItemAxisX
            //
            this.simpleLabelItemAxisX.AllowHotTrack = false;
            this.simpleLabelItemAxisX.Location = new System.Drawing.Point(0, 55);
            this.simpleLabelItemAxisX.Name = "simpleLabelItemAxisX";
            this.simpleLabelItemAxisX.Size = new System.Drawing.Size(171, 19);
            this.simpleLabelItemAxisX.Text = "X軸：";
            this.simpleLabelItemAxisX.TextSize = new System.Drawing.Size(133, 15);
            //
            // simpleLabelItemAxisY
            //
            this.simpleLabelItemAxisY.AllowHotTrack = false;
            this.simpleLabelItemAxisY.Location = new System.Drawing.Point(0, 74);
            this.simpleLabelItemAxisY.Name = "simpleLabelItemAxisY";
            this.simpleLabelItemAxisY.Size = new System.Drawing.Size(171, 19);
            this.simpleLabelItemAxisY.Text = "Y軸：";
            this.simpleLabelItemAxisY.TextSize = new System.Drawing.Size(133, 15);
            //
            // footerPanel
            //
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.layoutControlButton);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 588);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(817, 62);
            this.footerPanel.TabIndex = 7;
            //
            // layoutControlButton
            //
            this.layoutControlButton.AllowCustomization = false;
            this.layoutControlButton.Controls.Add(this.backButton);
            this.layoutControlButton.Controls.Add(this.okButton);
            this.layoutControlButton.Controls.Add(this.cancelButton);
            this.layoutControlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.layoutControlButton.Location = new System.Drawing.Point(393, 0);
            this.layoutControlButton.Name = "layoutControlButton";
            this.layoutControlButton.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 172, 650, 400);
            this.layoutControlButton.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlButton.Root = this.layoutControlGroupButton;
            this.layoutControlButton.Size = new System.Drawing.Size(424, 62);
            this.layoutControlButton.TabIndex = 32;
            this.layoutControlButton.Text = "layoutControl6";
            //
            // backButton
            //
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.backButton.Location = new System.Drawing.Point(10, 20);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(117, 22);
            this.backButton.StyleController = this.layoutControlButton;
            this.backButton.TabIndex = 7;
            this.backButton.Text = "戻る";
            this.backButton.Click += new System.EventHandler(this.simpleButtonBack_Click);
            //
            // okButton
            //
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(147, 20);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(116, 22);
            this.okButton.StyleController = this.layoutControlButton;
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(283, 20);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.layoutControlButton;
            this.cancelButton.TabIndex = 9;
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
            this.layoutControlGroupButton.TextLocation = DevExpress.Utils.Locations.Top;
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
            this.layoutControlItemNext.Control = this.okButton;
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
            this.headerPanel.Controls.Add(this.headerFirstPanel);
            this.headerPanel.Controls.Add(this.headerSecondPanel);
            this.headerPanel.Controls.Add(this.headerTopPanel);
            this.headerPanel.Controls.Add(this.headerRightPanel);
            this.headerPanel.Controls.Add(this.headerLeftPanel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(817, 56);
            this.headerPanel.TabIndex = 2;
            //
            // headerThirdPanel
            //
            this.headerThirdPanel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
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
            this.headerThirdLabel.AutoSizeMode = LabelAutoSizeMode.None;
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
            this.headerFirstLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.headerFirstLabel.Location = new System.Drawing.Point(12, 2);
            this.headerFirstLabel.Name = "headerFirstLabel";
            this.headerFirstLabel.Size = new System.Drawing.Size(202, 24);
            this.headerFirstLabel.TabIndex = 0;
            this.headerFirstLabel.Text = "手法選択";
            //
            // headerSecondPanel
            //
            this.headerSecondPanel.Appearance.BackColor = System.Drawing.Color.Gray;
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
            this.headerSecondLabel.AutoSizeMode = LabelAutoSizeMode.None;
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
            // targetPointPopupMenu
            //
            this.targetPointPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.graphTypeChangeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButtonItem)});
            this.targetPointPopupMenu.Manager = this.barManager;
            this.targetPointPopupMenu.Name = "targetPointPopupMenu";
            //
            // graphTypeChangeButtonItem
            //
            this.graphTypeChangeButtonItem.Caption = "グラフタイプ変更";
            this.graphTypeChangeButtonItem.Enabled = false;
            this.graphTypeChangeButtonItem.Id = 1;
            this.graphTypeChangeButtonItem.Name = "graphTypeChangeButtonItem";
            this.graphTypeChangeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripMenuItemType_Click);
            //
            // deleteButtonItem
            //
            this.deleteButtonItem.Caption = "削除";
            this.deleteButtonItem.Id = 2;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripMenuItemDelete_Click);
            //
            // barManager
            //
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.graphTypeChangeButtonItem,
            this.deleteButtonItem,
            this.graphTypeChangeSubButtonItem,
            this.deleteSubButtonItem});
            this.barManager.MaxItemId = 5;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(817, 0);
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 650);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(817, 0);
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 650);
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(817, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 650);
            //
            // graphTypeChangeSubButtonItem
            //
            this.graphTypeChangeSubButtonItem.Caption = "グラフタイプ変更";
            this.graphTypeChangeSubButtonItem.Enabled = false;
            this.graphTypeChangeSubButtonItem.Id = 3;
            this.graphTypeChangeSubButtonItem.Name = "graphTypeChangeSubButtonItem";
            this.graphTypeChangeSubButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripMenuItemTypeSub_Click);
            //
            // deleteSubButtonItem
            //
            this.deleteSubButtonItem.Caption = "削除";
            this.deleteSubButtonItem.Id = 4;
            this.deleteSubButtonItem.Name = "deleteSubButtonItem";
            this.deleteSubButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripMenuItemDeleteSub_Click);
            //
            // targetSubPointPopupMenu
            //
            this.targetSubPointPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.graphTypeChangeSubButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteSubButtonItem)});
            this.targetSubPointPopupMenu.Manager = this.barManager;
            this.targetSubPointPopupMenu.Name = "targetSubPointPopupMenu";
            //
            // CreateNewItemControlThird
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CreateNewItemControlThird";
            this.Size = new System.Drawing.Size(817, 650);
            this.Load += new System.EventHandler(this.CreateNewItemControlThird_Load);
            this.ParentChanged += new System.EventHandler(this.CreateNewItemControlThird_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeft)).EndInit();
            this.layoutControlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRange)).EndInit();
            this.groupControlRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBottomLeft)).EndInit();
            this.layoutControlBottomLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPeriod)).EndInit();
            this.panelControlPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodNumberComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodNumberText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPeriodGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemIntervalRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).EndInit();
            this.groupControlTarget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.targetPointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSubPointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSubButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPoint)).EndInit();
            this.groupControlPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRight)).EndInit();
            this.layoutControlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAxisY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemDisplayTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemRangeLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemAxisX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemAxisY)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.headerFirstPanel)).EndInit();
            this.headerFirstPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerSecondPanel)).EndInit();
            this.headerSecondPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetPointPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSubPointPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private PanelControl bodyPanel;
        private LayoutControl layoutControlLeft;
        private GroupControl groupControlRange;
        private LayoutControl layoutControlBottomLeft;
        private PanelControl panelControlPeriod;
        private GridControl gridControlPeriod;
        private GridView gridViewPeriod;
        private GridColumn gridColumnNo;
        private GridColumn gridColumnFrom;
        private RepositoryItemDateEdit repositoryItemFromDateEdit;
        private GridColumn gridColumnTo;
        private RepositoryItemDateEdit repositoryItemToDateEdit;
        private LabelControl periodNumberLabelControl;
        private ComboBoxEdit periodNumberComboBoxEdit;
        private ComboBoxEdit intervalComboBox;
        private LabelControl periodLabel;
        private LabelControl intervalLabel;
        private LayoutControlGroup layoutControlGroupRange;
        private LayoutControlItem layoutControlItemIntervalText;
        private LayoutControlItem layoutControlItemPeriod;
        private LayoutControlItem layoutControlItemPeriodNumberText;
        private LayoutControlItem layoutControlItemPeriodNumber;
        private LayoutControlItem layoutControlItemPeriodGrid;
        private LayoutControlItem layoutControlItemInterval;
        private EmptySpaceItem emptySpaceItemIntervalRight;
        private GroupControl groupControlTarget;
        private LayoutControl layoutControl1;
        private TreeList targetPointTreeList;
        private TreeListColumn targetTreeListColumn;
        private TreeListColumn menuButtonTreeListColumn;
        private RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.Utils.ImageCollection graphImageCollection;
        private LabelControl scatterYLabel;
        private TreeList targetSubPointTreeList;
        private TreeListColumn targetSubTreeListColumn;
        private TreeListColumn menuButtonSubTreeListColumn;
        private RepositoryItemButtonEdit repositoryItemSubButtonEdit;
        private LabelControl scatterXLabel;
        private LabelControl dragLabel;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private GroupControl groupControlPoint;
        private LayoutControl layoutControlRight;
        private ComboBoxEdit measurePointComboBox;
        private TreeList measurePointTreeList;
        private TreeListColumn nameColumn;
        private TreeListColumn typeColumn;
        private TreeListColumn unitColumn;
        private LayoutControlGroup layoutControlGroupRight;
        private LayoutControlItem layoutControlItemComboBox;
        private LayoutControlItem layoutControlItemPointList;
        private LabelControl axisYLabel;
        private LabelControl captionLabel;
        private LabelControl axisXLabel;
        private LabelControl analysisMethodLabel;
        private LayoutControlGroup layoutControlGroupCenter;
        private LayoutControlItem layoutControlItemText;
        private LayoutControlItem layoutControlItemMethod;
        private LayoutControlItem layoutControlItemAxisX;
        private LayoutControlItem layoutControlItemAxisY;
        private EmptySpaceItem emptySpaceItemTop;
        private EmptySpaceItem emptySpaceItemDisplayTop;
        private EmptySpaceItem emptySpaceItemLeft;
        private EmptySpaceItem emptySpaceItemRangeLeft;
        private LayoutControlItem layoutControlItemTarget;
        private LayoutControlItem layoutControlItemRange;
        private LayoutControlItem layoutControlItemRight;
        private SimpleLabelItem simpleLabelItemMethod;
        private SimpleLabelItem simpleLabelItemAxisX;
        private SimpleLabelItem simpleLabelItemAxisY;
        private PanelControl footerPanel;
        private LayoutControl layoutControlButton;
        private SimpleButton backButton;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private LayoutControlGroup layoutControlGroupButton;
        private LayoutControlItem layoutControlItemBack;
        private LayoutControlItem layoutControlItemCancel;
        private LayoutControlItem layoutControlItemNext;
        private EmptySpaceItem emptySpaceItemButtonTop;
        private EmptySpaceItem emptySpaceItemButtonBottom;
        private EmptySpaceItem emptySpaceItemButtonRight;
        private PanelControl headerPanel;
        private PanelControl headerThirdPanel;
        private LabelControl headerThirdLabel;
        private PanelControl headerBottomPanel;
        private PanelControl headerFirstPanel;
        private LabelControl headerFirstLabel;
        private PanelControl headerSecondPanel;
        private LabelControl headerSecondLabel;
        private PanelControl headerTopPanel;
        private PanelControl headerRightPanel;
        private PanelControl headerLeftPanel;
        private BehaviorManager behaviorManager;
        private PopupMenu targetPointPopupMenu;
        private BarButtonItem graphTypeChangeButtonItem;
        private BarButtonItem deleteButtonItem;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem graphTypeChangeSubButtonItem;
        private BarButtonItem deleteSubButtonItem;
        private PopupMenu targetSubPointPopupMenu;
        #endregion
    }
}

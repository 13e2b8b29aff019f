namespace EdgeApp.ServerSetting
{
    partial class SettingServerView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingServerView));
            this.mainRibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.lowSystemAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.lowSystemEditButton = new DevExpress.XtraBars.BarButtonItem();
            this.manualAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.operationAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.timezoneAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.spconsAddButton = new DevExpress.XtraBars.BarButtonItem();
            this.pointGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this.pointEditButton = new DevExpress.XtraBars.BarButtonItem();
            this.pointDeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.lowSystemDeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.importButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.errorListButton = new DevExpress.XtraBars.BarButtonItem();
            this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.lowSystemRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pointRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pointGroupRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.errorListRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mainSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.lowSystemGridControl = new DevExpress.XtraGrid.GridControl();
            this.lowSystemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lowSystemIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lowSystemNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pointGridControl = new DevExpress.XtraGrid.GridControl();
            this.pointGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pointIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pointNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenuLowSystemGridControl = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupMenuPointGridControl = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainerControl)).BeginInit();
            this.mainSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLowSystemGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPointGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // mainRibbonControl
            // 
            this.mainRibbonControl.AllowMinimizeRibbon = false;
            // 
            // 
            // 
            this.mainRibbonControl.ExpandCollapseItem.Id = 0;
            this.mainRibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mainRibbonControl.ExpandCollapseItem,
            this.lowSystemAddButton,
            this.lowSystemEditButton,
            this.manualAddButton,
            this.operationAddButton,
            this.timezoneAddButton,
            this.spconsAddButton,
            this.pointGroupButton,
            this.pointEditButton,
            this.pointDeleteButton,
            this.lowSystemDeleteButton,
            this.importButton,
            this.exportButton,
            this.errorListButton});
            this.mainRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.mainRibbonControl.MaxItemId = 39;
            this.mainRibbonControl.Name = "mainRibbonControl";
            this.mainRibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainRibbonPage});
            this.mainRibbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.mainRibbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.mainRibbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.mainRibbonControl.ShowToolbarCustomizeItem = false;
            this.mainRibbonControl.Size = new System.Drawing.Size(1149, 99);
            this.mainRibbonControl.Toolbar.ShowCustomizeItem = false;
            this.mainRibbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.mainRibbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.mainRibbonControl_ShowCustomizationMenu);
            // 
            // lowSystemAddButton
            // 
            this.lowSystemAddButton.Caption = "収集元の登録";
            this.lowSystemAddButton.Id = 10;
            this.lowSystemAddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lowSystemAddButton.ImageOptions.Image")));
            this.lowSystemAddButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("lowSystemAddButton.ImageOptions.LargeImage")));
            this.lowSystemAddButton.Name = "lowSystemAddButton";
            this.lowSystemAddButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.lowSystemAddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lowSystemAddButton_ItemClick);
            // 
            // lowSystemEditButton
            // 
            this.lowSystemEditButton.Caption = "収集元の変更";
            this.lowSystemEditButton.Id = 11;
            this.lowSystemEditButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lowSystemEditButton.ImageOptions.Image")));
            this.lowSystemEditButton.Name = "lowSystemEditButton";
            this.lowSystemEditButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.lowSystemEditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lowSystemEditButton_ItemClick);
            // 
            // manualAddButton
            // 
            this.manualAddButton.Caption = "手入力計測点の登録";
            this.manualAddButton.Id = 12;
            this.manualAddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("manualAddButton.ImageOptions.Image")));
            this.manualAddButton.Name = "manualAddButton";
            this.manualAddButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.manualAddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manualAddButton_ItemClick);
            // 
            // operationAddButton
            // 
            this.operationAddButton.Caption = "演算計測点の登録";
            this.operationAddButton.Id = 13;
            this.operationAddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("operationAddButton.ImageOptions.Image")));
            this.operationAddButton.Name = "operationAddButton";
            this.operationAddButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.operationAddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.operationAddButton_ItemClick);
            // 
            // timezoneAddButton
            // 
            this.timezoneAddButton.Caption = "品種時間帯計測点の登録";
            this.timezoneAddButton.Id = 14;
            this.timezoneAddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("timezoneAddButton.ImageOptions.Image")));
            this.timezoneAddButton.Name = "timezoneAddButton";
            this.timezoneAddButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.timezoneAddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.timezoneAddButton_ItemClick);
            // 
            // spconsAddButton
            // 
            this.spconsAddButton.Caption = "原単位計測点の登録";
            this.spconsAddButton.Id = 15;
            this.spconsAddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("spconsAddButton.ImageOptions.Image")));
            this.spconsAddButton.Name = "spconsAddButton";
            this.spconsAddButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.spconsAddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.spconsAddButton_ItemClick);
            // 
            // pointGroupButton
            // 
            this.pointGroupButton.Caption = "計測点グループ設定";
            this.pointGroupButton.Id = 16;
            this.pointGroupButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointGroupButton.ImageOptions.Image")));
            this.pointGroupButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("pointGroupButton.ImageOptions.LargeImage")));
            this.pointGroupButton.Name = "pointGroupButton";
            this.pointGroupButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.pointGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pointGroupButton_ItemClick);
            // 
            // pointEditButton
            // 
            this.pointEditButton.Caption = "計測点の変更";
            this.pointEditButton.Enabled = false;
            this.pointEditButton.Id = 18;
            this.pointEditButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointEditButton.ImageOptions.Image")));
            this.pointEditButton.Name = "pointEditButton";
            this.pointEditButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.pointEditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pointEditButton_ItemClick);
            // 
            // pointDeleteButton
            // 
            this.pointDeleteButton.Caption = "計測点の削除";
            this.pointDeleteButton.Enabled = false;
            this.pointDeleteButton.Id = 19;
            this.pointDeleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointDeleteButton.ImageOptions.Image")));
            this.pointDeleteButton.Name = "pointDeleteButton";
            this.pointDeleteButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.pointDeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pointDeleteButton_ItemClick);
            // 
            // lowSystemDeleteButton
            // 
            this.lowSystemDeleteButton.Caption = "収集元の削除";
            this.lowSystemDeleteButton.Id = 22;
            this.lowSystemDeleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lowSystemDeleteButton.ImageOptions.Image")));
            this.lowSystemDeleteButton.Name = "lowSystemDeleteButton";
            this.lowSystemDeleteButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.lowSystemDeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lowSystemDeleteButton_ItemClick);
            // 
            // importButton
            // 
            this.importButton.Caption = "計測点一括変更";
            this.importButton.Id = 24;
            this.importButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("importButton.ImageOptions.Image")));
            this.importButton.Name = "importButton";
            this.importButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.importButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.importButton_ItemClick);
            // 
            // exportButton
            // 
            this.exportButton.Caption = "計測点一覧出力";
            this.exportButton.Id = 25;
            this.exportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.ImageOptions.Image")));
            this.exportButton.Name = "exportButton";
            this.exportButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportButton_ItemClick);
            // 
            // errorListButton
            // 
            this.errorListButton.Caption = "参照エラーの一覧";
            this.errorListButton.Id = 26;
            this.errorListButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("errorListButton.ImageOptions.Image")));
            this.errorListButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("errorListButton.ImageOptions.LargeImage")));
            this.errorListButton.Name = "errorListButton";
            this.errorListButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.errorListButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.errorListButton_ItemClick);
            // 
            // mainRibbonPage
            // 
            this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.lowSystemRibbonPageGroup,
            this.pointRibbonPageGroup,
            this.pointGroupRibbonPageGroup,
            this.errorListRibbonPageGroup});
            this.mainRibbonPage.Name = "mainRibbonPage";
            // 
            // lowSystemRibbonPageGroup
            // 
            this.lowSystemRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lowSystemRibbonPageGroup.ImageOptions.Image")));
            this.lowSystemRibbonPageGroup.ItemLinks.Add(this.lowSystemAddButton);
            this.lowSystemRibbonPageGroup.ItemLinks.Add(this.lowSystemEditButton);
            this.lowSystemRibbonPageGroup.ItemLinks.Add(this.lowSystemDeleteButton);
            this.lowSystemRibbonPageGroup.ItemLinks.Add(this.exportButton);
            this.lowSystemRibbonPageGroup.ItemLinks.Add(this.importButton);
            this.lowSystemRibbonPageGroup.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.lowSystemRibbonPageGroup.Name = "lowSystemRibbonPageGroup";
            this.lowSystemRibbonPageGroup.ShowCaptionButton = false;
            this.lowSystemRibbonPageGroup.Text = "収集元";
            // 
            // pointRibbonPageGroup
            // 
            this.pointRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointRibbonPageGroup.ImageOptions.Image")));
            this.pointRibbonPageGroup.ItemLinks.Add(this.manualAddButton);
            this.pointRibbonPageGroup.ItemLinks.Add(this.operationAddButton);
            this.pointRibbonPageGroup.ItemLinks.Add(this.timezoneAddButton);
            this.pointRibbonPageGroup.ItemLinks.Add(this.spconsAddButton);
            this.pointRibbonPageGroup.ItemLinks.Add(this.pointEditButton);
            this.pointRibbonPageGroup.ItemLinks.Add(this.pointDeleteButton);
            this.pointRibbonPageGroup.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            this.pointRibbonPageGroup.Name = "pointRibbonPageGroup";
            this.pointRibbonPageGroup.ShowCaptionButton = false;
            this.pointRibbonPageGroup.Text = "計測点";
            // 
            // pointGroupRibbonPageGroup
            // 
            this.pointGroupRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pointGroupRibbonPageGroup.ImageOptions.Image")));
            this.pointGroupRibbonPageGroup.ItemLinks.Add(this.pointGroupButton);
            this.pointGroupRibbonPageGroup.Name = "pointGroupRibbonPageGroup";
            this.pointGroupRibbonPageGroup.ShowCaptionButton = false;
            this.pointGroupRibbonPageGroup.Text = "計測点グループ";
            // 
            // errorListRibbonPageGroup
            // 
            this.errorListRibbonPageGroup.AllowTextClipping = false;
            this.errorListRibbonPageGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("errorListRibbonPageGroup.ImageOptions.Image")));
            this.errorListRibbonPageGroup.ItemLinks.Add(this.errorListButton);
            this.errorListRibbonPageGroup.Name = "errorListRibbonPageGroup";
            this.errorListRibbonPageGroup.ShowCaptionButton = false;
            this.errorListRibbonPageGroup.Text = "参照エラー";
            // 
            // mainSplitContainerControl
            // 
            this.mainSplitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.mainSplitContainerControl.Location = new System.Drawing.Point(12, 31);
            this.mainSplitContainerControl.Name = "mainSplitContainerControl";
            this.mainSplitContainerControl.Panel1.Controls.Add(this.lowSystemGridControl);
            this.mainSplitContainerControl.Panel1.Text = "Panel1";
            this.mainSplitContainerControl.Panel2.Controls.Add(this.pointGridControl);
            this.mainSplitContainerControl.Panel2.Text = "Panel2";
            this.mainSplitContainerControl.Size = new System.Drawing.Size(1125, 611);
            this.mainSplitContainerControl.SplitterPosition = 405;
            this.mainSplitContainerControl.TabIndex = 6;
            this.mainSplitContainerControl.Text = "splitContainerControl1";
            // 
            // lowSystemGridControl
            // 
            this.lowSystemGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // lowSystemGridControl.EmbeddedNavigator
            // 
            this.lowSystemGridControl.EmbeddedNavigator.AllowDrop = true;
            this.lowSystemGridControl.Location = new System.Drawing.Point(0, 0);
            this.lowSystemGridControl.MainView = this.lowSystemGridView;
            this.lowSystemGridControl.Name = "lowSystemGridControl";
            this.lowSystemGridControl.Size = new System.Drawing.Size(405, 611);
            this.lowSystemGridControl.TabIndex = 1;
            this.lowSystemGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lowSystemGridView});
            // 
            // lowSystemGridView
            // 
            this.lowSystemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.lowSystemIdColumn,
            this.lowSystemNameColumn});
            this.lowSystemGridView.DetailHeight = 375;
            this.lowSystemGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.lowSystemGridView.GridControl = this.lowSystemGridControl;
            this.lowSystemGridView.Name = "lowSystemGridView";
            this.lowSystemGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.lowSystemGridView.OptionsBehavior.Editable = false;
            this.lowSystemGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.lowSystemGridView.OptionsCustomization.AllowColumnMoving = false;
            this.lowSystemGridView.OptionsEditForm.BindingMode = DevExpress.XtraGrid.Views.Grid.EditFormBindingMode.Direct;
            this.lowSystemGridView.OptionsFilter.AllowFilterEditor = false;
            this.lowSystemGridView.OptionsFind.AllowFindPanel = false;
            this.lowSystemGridView.OptionsMenu.EnableColumnMenu = false;
            this.lowSystemGridView.OptionsMenu.EnableFooterMenu = false;
            this.lowSystemGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.lowSystemGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.lowSystemGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lowSystemGridView.OptionsSelection.MultiSelect = true;
            this.lowSystemGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.lowSystemGridView.OptionsView.ShowGroupPanel = false;
            this.lowSystemGridView.OptionsView.ShowIndicator = false;
            this.lowSystemGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.lowSystemGridView_PopupMenuShowing);
            this.lowSystemGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.lowSystemGridView_SelectionChanged);
            // 
            // lowSystemIdColumn
            // 
            this.lowSystemIdColumn.Caption = "ID";
            this.lowSystemIdColumn.FieldName = "low_system_id";
            this.lowSystemIdColumn.Name = "lowSystemIdColumn";
            this.lowSystemIdColumn.Visible = true;
            this.lowSystemIdColumn.VisibleIndex = 0;
            this.lowSystemIdColumn.Width = 95;
            // 
            // lowSystemNameColumn
            // 
            this.lowSystemNameColumn.Caption = "収集元名称";
            this.lowSystemNameColumn.FieldName = "low_system_name";
            this.lowSystemNameColumn.Name = "lowSystemNameColumn";
            this.lowSystemNameColumn.Visible = true;
            this.lowSystemNameColumn.VisibleIndex = 1;
            this.lowSystemNameColumn.Width = 308;
            // 
            // pointGridControl
            // 
            this.pointGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pointGridControl.EmbeddedNavigator
            // 
            this.pointGridControl.EmbeddedNavigator.AllowDrop = true;
            this.pointGridControl.Location = new System.Drawing.Point(0, 0);
            this.pointGridControl.MainView = this.pointGridView;
            this.pointGridControl.Name = "pointGridControl";
            this.pointGridControl.Size = new System.Drawing.Size(708, 611);
            this.pointGridControl.TabIndex = 0;
            this.pointGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pointGridView});
            // 
            // pointGridView
            // 
            this.pointGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pointIdColumn,
            this.pointNameColumn,
            this.unitColumn,
            this.typeColumn,
            this.parentIdColumn});
            this.pointGridView.DetailHeight = 375;
            this.pointGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.pointGridView.GridControl = this.pointGridControl;
            this.pointGridView.Name = "pointGridView";
            this.pointGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.pointGridView.OptionsBehavior.Editable = false;
            this.pointGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.pointGridView.OptionsCustomization.AllowColumnMoving = false;
            this.pointGridView.OptionsEditForm.BindingMode = DevExpress.XtraGrid.Views.Grid.EditFormBindingMode.Direct;
            this.pointGridView.OptionsFilter.AllowFilterEditor = false;
            this.pointGridView.OptionsFind.AllowFindPanel = false;
            this.pointGridView.OptionsMenu.EnableColumnMenu = false;
            this.pointGridView.OptionsMenu.EnableFooterMenu = false;
            this.pointGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.pointGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.pointGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pointGridView.OptionsSelection.MultiSelect = true;
            this.pointGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.pointGridView.OptionsView.ShowGroupPanel = false;
            this.pointGridView.OptionsView.ShowIndicator = false;
            this.pointGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.pointGridView_PopupMenuShowing);
            this.pointGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.pointGridView_FocusedRowChanged);
            // 
            // pointIdColumn
            // 
            this.pointIdColumn.Caption = "ID";
            this.pointIdColumn.FieldName = "point_id";
            this.pointIdColumn.Name = "pointIdColumn";
            this.pointIdColumn.Visible = true;
            this.pointIdColumn.VisibleIndex = 0;
            this.pointIdColumn.Width = 79;
            // 
            // pointNameColumn
            // 
            this.pointNameColumn.Caption = "計測点名称";
            this.pointNameColumn.FieldName = "point_name";
            this.pointNameColumn.Name = "pointNameColumn";
            this.pointNameColumn.Visible = true;
            this.pointNameColumn.VisibleIndex = 1;
            this.pointNameColumn.Width = 367;
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 3;
            this.unitColumn.Width = 135;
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
            this.typeColumn.VisibleIndex = 2;
            this.typeColumn.Width = 132;
            // 
            // parentIdColumn
            // 
            this.parentIdColumn.FieldName = "low_system_id";
            this.parentIdColumn.Name = "parentIdColumn";
            // 
            // popupMenuLowSystemGridControl
            // 
            this.popupMenuLowSystemGridControl.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.popupMenuLowSystemGridControl.ItemLinks.Add(this.lowSystemEditButton);
            this.popupMenuLowSystemGridControl.ItemLinks.Add(this.lowSystemDeleteButton);
            this.popupMenuLowSystemGridControl.ItemLinks.Add(this.importButton);
            this.popupMenuLowSystemGridControl.ItemLinks.Add(this.exportButton);
            this.popupMenuLowSystemGridControl.Name = "popupMenuLowSystemGridControl";
            this.popupMenuLowSystemGridControl.Ribbon = this.mainRibbonControl;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.hintLabel);
            this.mainLayoutControl.Controls.Add(this.mainSplitContainerControl);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 99);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(1149, 654);
            this.mainLayoutControl.TabIndex = 4;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // hintLabel
            // 
            this.hintLabel.Location = new System.Drawing.Point(12, 12);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(348, 15);
            this.hintLabel.StyleController = this.mainLayoutControl;
            this.hintLabel.TabIndex = 7;
            this.hintLabel.Text = "左側リストの収集元を選択すると、右側リストに計測点を一覧表示します。";
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mainLayoutItem,
            this.hintLayoutItem});
            this.mainLayoutGroup.Name = "mainLayoutGroup";
            this.mainLayoutGroup.Size = new System.Drawing.Size(1149, 654);
            this.mainLayoutGroup.TextVisible = false;
            // 
            // mainLayoutItem
            // 
            this.mainLayoutItem.Control = this.mainSplitContainerControl;
            this.mainLayoutItem.Location = new System.Drawing.Point(0, 19);
            this.mainLayoutItem.Name = "mainLayoutItem";
            this.mainLayoutItem.Size = new System.Drawing.Size(1129, 615);
            this.mainLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.mainLayoutItem.TextVisible = false;
            // 
            // hintLayoutItem
            // 
            this.hintLayoutItem.Control = this.hintLabel;
            this.hintLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.hintLayoutItem.Name = "hintLayoutItem";
            this.hintLayoutItem.Size = new System.Drawing.Size(1129, 19);
            this.hintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.hintLayoutItem.TextVisible = false;
            // 
            // popupMenuPointGridControl
            // 
            this.popupMenuPointGridControl.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.False;
            this.popupMenuPointGridControl.ItemLinks.Add(this.pointEditButton);
            this.popupMenuPointGridControl.ItemLinks.Add(this.pointDeleteButton);
            this.popupMenuPointGridControl.Name = "popupMenuPointGridControl";
            this.popupMenuPointGridControl.Ribbon = this.mainRibbonControl;
            // 
            // SettingServerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Controls.Add(this.mainRibbonControl);
            this.Name = "SettingServerView";
            this.Size = new System.Drawing.Size(1149, 753);
            this.Load += new System.EventHandler(this.SettingServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainerControl)).EndInit();
            this.mainSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowSystemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLowSystemGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPointGridControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl mainRibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitContainerControl;
        private DevExpress.XtraBars.PopupMenu popupMenuLowSystemGridControl;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.LabelControl hintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem mainLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem hintLayoutItem;

        private DevExpress.XtraBars.BarButtonItem lowSystemAddButton;
        private DevExpress.XtraBars.BarButtonItem lowSystemEditButton;
        private DevExpress.XtraBars.BarButtonItem manualAddButton;
        private DevExpress.XtraBars.BarButtonItem operationAddButton;
        private DevExpress.XtraBars.BarButtonItem timezoneAddButton;
        private DevExpress.XtraBars.BarButtonItem spconsAddButton;
        private DevExpress.XtraBars.BarButtonItem pointGroupButton;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup lowSystemRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pointRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pointGroupRibbonPageGroup;
        private DevExpress.XtraGrid.GridControl pointGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView pointGridView;
        private DevExpress.XtraBars.BarButtonItem pointEditButton;
        private DevExpress.XtraBars.BarButtonItem pointDeleteButton;

        private DevExpress.XtraGrid.GridControl lowSystemGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView lowSystemGridView;
        private DevExpress.XtraBars.BarButtonItem lowSystemDeleteButton;
        private DevExpress.XtraBars.BarButtonItem importButton;
        private DevExpress.XtraBars.BarButtonItem exportButton;
        private DevExpress.XtraBars.BarButtonItem errorListButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup errorListRibbonPageGroup;
        private DevExpress.XtraGrid.Columns.GridColumn lowSystemIdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn lowSystemNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pointIdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pointNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
        private DevExpress.XtraGrid.Columns.GridColumn parentIdColumn;

        // 右クリックメニューを使用可能にする
        private DevExpress.XtraBars.PopupMenu popupMenuPointGridControl;
    }
}

namespace EdgeApp.ServerSetting
{
	partial class SettingCreatePointsWizardControl2
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingCreatePointsWizardControl2));
			this.footerPanel = new DevExpress.XtraEditors.PanelControl();
			this.footerLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.backButton = new DevExpress.XtraEditors.SimpleButton();
			this.nextButton = new DevExpress.XtraEditors.SimpleButton();
			this.completeButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.buttonLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
			this.bodyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.timeFormatLabel = new DevExpress.XtraEditors.LabelControl();
			this.dateFormatTitleLabel = new DevExpress.XtraEditors.LabelControl();
			this.arrowLabel = new DevExpress.XtraEditors.LabelControl();
			this.loadGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.loadPointGridControl = new DevExpress.XtraGrid.GridControl();
			this.loadPointGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.afterGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.afterPointGridControl = new DevExpress.XtraGrid.GridControl();
			this.afterPointGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.beforGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.beforePointGridControl = new DevExpress.XtraGrid.GridControl();
			this.beforePointGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.layoutBodyGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.bodyLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.leftSplitterItem = new DevExpress.XtraLayout.SplitterItem();
			this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.rightSplitterItem = new DevExpress.XtraLayout.SplitterItem();
			this.afterArrowLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.loadGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.afterGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.beforGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.timeFormatLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.timeFormatLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.timeFormatTitleLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.titleTextPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.headerFirstLabel = new DevExpress.XtraEditors.LabelControl();
			this.headerSecondLabel = new DevExpress.XtraEditors.LabelControl();
			this.headerPanel = new DevExpress.XtraEditors.PanelControl();
			this.titleTextLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.titleLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.titleLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.headerEmptySpaceTop = new DevExpress.XtraLayout.EmptySpaceItem();
			this.headerEmptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
			this.headerEmptySpaceLeft = new DevExpress.XtraLayout.EmptySpaceItem();
			this.headerEmptySpaceRight = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
			this.footerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.footerLayoutControl)).BeginInit();
			this.footerLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
			this.bodyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bodyLayoutControl)).BeginInit();
			this.bodyLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loadGroupControl)).BeginInit();
			this.loadGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loadPointGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loadPointGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.afterGroupControl)).BeginInit();
			this.afterGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.afterPointGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.afterPointGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beforGroupControl)).BeginInit();
			this.beforGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beforePointGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beforePointGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutBodyGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftSplitterItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightSplitterItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.afterArrowLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loadGridLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.afterGridLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beforGridLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatTitleLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleTextPanelControl)).BeginInit();
			this.titleTextPanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleTextLayoutControl)).BeginInit();
			this.titleTextLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleLayoutItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceRight)).BeginInit();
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
			this.footerPanel.TabIndex = 29;
			// 
			// footerLayoutControl
			// 
			this.footerLayoutControl.AllowCustomization = false;
			this.footerLayoutControl.Controls.Add(this.backButton);
			this.footerLayoutControl.Controls.Add(this.nextButton);
			this.footerLayoutControl.Controls.Add(this.completeButton);
			this.footerLayoutControl.Controls.Add(this.cancelButton);
			this.footerLayoutControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.footerLayoutControl.Location = new System.Drawing.Point(371, 0);
			this.footerLayoutControl.Name = "footerLayoutControl";
			this.footerLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 172, 650, 400);
			this.footerLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
			this.footerLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
			this.footerLayoutControl.Root = this.buttonLayoutGroup;
			this.footerLayoutControl.Size = new System.Drawing.Size(560, 62);
			this.footerLayoutControl.TabIndex = 29;
			this.footerLayoutControl.Text = "layoutControl6";
			// 
			// backButton
			// 
			this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.backButton.Location = new System.Drawing.Point(10, 20);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(116, 22);
			this.backButton.StyleController = this.footerLayoutControl;
			this.backButton.TabIndex = 4;
			this.backButton.Text = "戻る";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nextButton.Enabled = false;
			this.nextButton.Location = new System.Drawing.Point(146, 20);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(117, 22);
			this.nextButton.StyleController = this.footerLayoutControl;
			this.nextButton.TabIndex = 5;
			this.nextButton.Text = "次へ";
			// 
			// completeButton
			// 
			this.completeButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.completeButton.Location = new System.Drawing.Point(283, 20);
			this.completeButton.Name = "completeButton";
			this.completeButton.Size = new System.Drawing.Size(116, 22);
			this.completeButton.StyleController = this.footerLayoutControl;
			this.completeButton.TabIndex = 6;
			this.completeButton.Text = "登録";
			this.completeButton.Click += new System.EventHandler(this.completeButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.Location = new System.Drawing.Point(419, 20);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(117, 22);
			this.cancelButton.StyleController = this.footerLayoutControl;
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// buttonLayoutGroup
			// 
			this.buttonLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.buttonLayoutGroup.GroupBordersVisible = false;
			this.buttonLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem14,
				this.layoutControlItem12,
				this.layoutControlItem13,
				this.emptySpaceItem1,
				this.emptySpaceItem2,
				this.emptySpaceItem3,
				this.layoutControlItem7});
			this.buttonLayoutGroup.Name = "Root";
			this.buttonLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.buttonLayoutGroup.Size = new System.Drawing.Size(560, 62);
			this.buttonLayoutGroup.TextLocation = DevExpress.Utils.Locations.Default;
			this.buttonLayoutGroup.TextVisible = false;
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
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.completeButton;
			this.layoutControlItem7.Location = new System.Drawing.Point(273, 10);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
			this.layoutControlItem7.Size = new System.Drawing.Size(136, 42);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// bodyPanel
			// 
			this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bodyPanel.Controls.Add(this.bodyLayoutControl);
			this.bodyPanel.Location = new System.Drawing.Point(0, 235);
			this.bodyPanel.Name = "bodyPanel";
			this.bodyPanel.Size = new System.Drawing.Size(931, 328);
			this.bodyPanel.TabIndex = 3;
			// 
			// bodyLayoutControl
			// 
			this.bodyLayoutControl.AllowCustomization = false;
			this.bodyLayoutControl.Controls.Add(this.timeFormatLabel);
			this.bodyLayoutControl.Controls.Add(this.dateFormatTitleLabel);
			this.bodyLayoutControl.Controls.Add(this.arrowLabel);
			this.bodyLayoutControl.Controls.Add(this.loadGroupControl);
			this.bodyLayoutControl.Controls.Add(this.afterGroupControl);
			this.bodyLayoutControl.Controls.Add(this.beforGroupControl);
			this.bodyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.bodyLayoutControl.Name = "bodyLayoutControl";
			this.bodyLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(906, 200, 952, 400);
			this.bodyLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
			this.bodyLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
			this.bodyLayoutControl.Root = this.layoutBodyGroup;
			this.bodyLayoutControl.Size = new System.Drawing.Size(931, 328);
			this.bodyLayoutControl.TabIndex = 0;
			this.bodyLayoutControl.Text = "layoutControl1";
			// 
			// timeFormatLabel
			// 
			this.timeFormatLabel.Location = new System.Drawing.Point(42, 31);
			this.timeFormatLabel.Name = "timeFormatLabel";
			this.timeFormatLabel.Size = new System.Drawing.Size(166, 15);
			this.timeFormatLabel.StyleController = this.bodyLayoutControl;
			this.timeFormatLabel.TabIndex = 8;
			this.timeFormatLabel.Text = "YYYY/MM/DD hh:mm:ss.sss";
			// 
			// dateFormatTitleLabel
			// 
			this.dateFormatTitleLabel.Location = new System.Drawing.Point(12, 12);
			this.dateFormatTitleLabel.Name = "dateFormatTitleLabel";
			this.dateFormatTitleLabel.Size = new System.Drawing.Size(86, 15);
			this.dateFormatTitleLabel.StyleController = this.bodyLayoutControl;
			this.dateFormatTitleLabel.TabIndex = 13;
			this.dateFormatTitleLabel.Text = "日時フォーマット：";
			// 
			// arrowLabel
			// 
			this.arrowLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("arrowLabel.ImageOptions.Image")));
			this.arrowLabel.Location = new System.Drawing.Point(606, 58);
			this.arrowLabel.Margin = new System.Windows.Forms.Padding(0);
			this.arrowLabel.Name = "arrowLabel";
			this.arrowLabel.Size = new System.Drawing.Size(25, 260);
			this.arrowLabel.StyleController = this.bodyLayoutControl;
			this.arrowLabel.TabIndex = 12;
			// 
			// loadGroupControl
			// 
			this.loadGroupControl.Controls.Add(this.loadPointGridControl);
			this.loadGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
			this.loadGroupControl.Location = new System.Drawing.Point(304, 66);
			this.loadGroupControl.Name = "loadGroupControl";
			this.loadGroupControl.Padding = new System.Windows.Forms.Padding(10);
			this.loadGroupControl.Size = new System.Drawing.Size(288, 250);
			this.loadGroupControl.TabIndex = 11;
			this.loadGroupControl.Text = "登録計測点";
			// 
			// loadPointGridControl
			// 
			this.loadPointGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loadPointGridControl.Location = new System.Drawing.Point(10, 30);
			this.loadPointGridControl.MainView = this.loadPointGridView;
			this.loadPointGridControl.Name = "loadPointGridControl";
			this.loadPointGridControl.Size = new System.Drawing.Size(268, 210);
			this.loadPointGridControl.TabIndex = 2;
			this.loadPointGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.loadPointGridView});
			this.loadPointGridControl.SizeChanged += new System.EventHandler(this.PointGridControl_SizeChanged);
			// 
			// loadPointGridView
			// 
			this.loadPointGridView.DetailHeight = 375;
			this.loadPointGridView.GridControl = this.loadPointGridControl;
			this.loadPointGridView.Name = "loadPointGridView";
			this.loadPointGridView.OptionsFilter.AllowFilterEditor = false;
			this.loadPointGridView.OptionsFind.AllowFindPanel = false;
			this.loadPointGridView.OptionsView.ColumnAutoWidth = false;
			this.loadPointGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.loadPointGridView.OptionsView.ShowGroupPanel = false;
			this.loadPointGridView.OptionsView.ShowIndicator = false;
			this.loadPointGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.LoadAndAfterPointGridView_RowStyle);
			// 
			// afterGroupControl
			// 
			this.afterGroupControl.Controls.Add(this.afterPointGridControl);
			this.afterGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
			this.afterGroupControl.Location = new System.Drawing.Point(633, 66);
			this.afterGroupControl.Name = "afterGroupControl";
			this.afterGroupControl.Padding = new System.Windows.Forms.Padding(10);
			this.afterGroupControl.Size = new System.Drawing.Size(286, 250);
			this.afterGroupControl.TabIndex = 10;
			this.afterGroupControl.Text = "登録後";
			// 
			// afterPointGridControl
			// 
			this.afterPointGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.afterPointGridControl.Location = new System.Drawing.Point(10, 30);
			this.afterPointGridControl.MainView = this.afterPointGridView;
			this.afterPointGridControl.Name = "afterPointGridControl";
			this.afterPointGridControl.Size = new System.Drawing.Size(266, 210);
			this.afterPointGridControl.TabIndex = 3;
			this.afterPointGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.afterPointGridView});
			this.afterPointGridControl.SizeChanged += new System.EventHandler(this.PointGridControl_SizeChanged);
			// 
			// afterPointGridView
			// 
			this.afterPointGridView.DetailHeight = 375;
			this.afterPointGridView.GridControl = this.afterPointGridControl;
			this.afterPointGridView.HorzScrollStep = 1;
			this.afterPointGridView.Name = "afterPointGridView";
			this.afterPointGridView.OptionsFilter.AllowFilterEditor = false;
			this.afterPointGridView.OptionsFind.AllowFindPanel = false;
			this.afterPointGridView.OptionsView.ColumnAutoWidth = false;
			this.afterPointGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.afterPointGridView.OptionsView.ShowGroupPanel = false;
			this.afterPointGridView.OptionsView.ShowIndicator = false;
			this.afterPointGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.LoadAndAfterPointGridView_RowStyle);
			// 
			// beforGroupControl
			// 
			this.beforGroupControl.Controls.Add(this.beforePointGridControl);
			this.beforGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
			this.beforGroupControl.Location = new System.Drawing.Point(12, 66);
			this.beforGroupControl.Name = "beforGroupControl";
			this.beforGroupControl.Padding = new System.Windows.Forms.Padding(10);
			this.beforGroupControl.Size = new System.Drawing.Size(276, 250);
			this.beforGroupControl.TabIndex = 9;
			this.beforGroupControl.Text = "登録前";
			// 
			// beforePointGridControl
			// 
			this.beforePointGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.beforePointGridControl.Location = new System.Drawing.Point(10, 30);
			this.beforePointGridControl.MainView = this.beforePointGridView;
			this.beforePointGridControl.Name = "beforePointGridControl";
			this.beforePointGridControl.Size = new System.Drawing.Size(256, 210);
			this.beforePointGridControl.TabIndex = 1;
			this.beforePointGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.beforePointGridView});
			this.beforePointGridControl.SizeChanged += new System.EventHandler(this.PointGridControl_SizeChanged);
			// 
			// beforePointGridView
			// 
			this.beforePointGridView.DetailHeight = 375;
			this.beforePointGridView.GridControl = this.beforePointGridControl;
			this.beforePointGridView.Name = "beforePointGridView";
			this.beforePointGridView.OptionsFilter.AllowFilterEditor = false;
			this.beforePointGridView.OptionsFind.AllowFindPanel = false;
			this.beforePointGridView.OptionsMenu.EnableColumnMenu = false;
			this.beforePointGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.beforePointGridView.OptionsView.ColumnAutoWidth = false;
			this.beforePointGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.beforePointGridView.OptionsView.ShowGroupPanel = false;
			this.beforePointGridView.OptionsView.ShowIndicator = false;
			this.beforePointGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.beforePointGridView_RowStyle);
			// 
			// layoutBodyGroup
			// 
			this.layoutBodyGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutBodyGroup.GroupBordersVisible = false;
			this.layoutBodyGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.bodyLayoutGroup,
				this.timeFormatLayoutGroup});
			this.layoutBodyGroup.Name = "Root";
			this.layoutBodyGroup.Size = new System.Drawing.Size(931, 328);
			this.layoutBodyGroup.TextVisible = false;
			// 
			// bodyLayoutGroup
			// 
			this.bodyLayoutGroup.GroupBordersVisible = false;
			this.bodyLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.leftSplitterItem,
				this.emptySpaceItem9,
				this.rightSplitterItem,
				this.afterArrowLayoutItem,
				this.emptySpaceItem8,
				this.loadGridLayoutItem,
				this.afterGridLayoutItem,
				this.emptySpaceItem10,
				this.beforGridLayoutItem});
			this.bodyLayoutGroup.Location = new System.Drawing.Point(0, 48);
			this.bodyLayoutGroup.Name = "bodyLayoutGroup";
			this.bodyLayoutGroup.Size = new System.Drawing.Size(911, 260);
			// 
			// leftSplitterItem
			// 
			this.leftSplitterItem.AllowHotTrack = true;
			this.leftSplitterItem.Location = new System.Drawing.Point(280, 0);
			this.leftSplitterItem.Name = "leftSplitterItem";
			this.leftSplitterItem.Size = new System.Drawing.Size(12, 260);
			// 
			// emptySpaceItem9
			// 
			this.emptySpaceItem9.AllowHotTrack = false;
			this.emptySpaceItem9.Location = new System.Drawing.Point(292, 0);
			this.emptySpaceItem9.MaxSize = new System.Drawing.Size(0, 6);
			this.emptySpaceItem9.MinSize = new System.Drawing.Size(104, 6);
			this.emptySpaceItem9.Name = "emptySpaceItem9";
			this.emptySpaceItem9.Size = new System.Drawing.Size(292, 6);
			this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
			// 
			// rightSplitterItem
			// 
			this.rightSplitterItem.AllowHotTrack = true;
			this.rightSplitterItem.Location = new System.Drawing.Point(584, 0);
			this.rightSplitterItem.Name = "rightSplitterItem";
			this.rightSplitterItem.Size = new System.Drawing.Size(12, 260);
			// 
			// afterArrowLayoutItem
			// 
			this.afterArrowLayoutItem.Control = this.arrowLabel;
			this.afterArrowLayoutItem.Location = new System.Drawing.Point(596, 0);
			this.afterArrowLayoutItem.MinSize = new System.Drawing.Size(24, 24);
			this.afterArrowLayoutItem.Name = "afterArrowLayoutItem";
			this.afterArrowLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.afterArrowLayoutItem.Size = new System.Drawing.Size(25, 260);
			this.afterArrowLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.afterArrowLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.afterArrowLayoutItem.TextVisible = false;
			// 
			// emptySpaceItem8
			// 
			this.emptySpaceItem8.AllowHotTrack = false;
			this.emptySpaceItem8.Location = new System.Drawing.Point(621, 0);
			this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 6);
			this.emptySpaceItem8.MinSize = new System.Drawing.Size(104, 6);
			this.emptySpaceItem8.Name = "emptySpaceItem8";
			this.emptySpaceItem8.Size = new System.Drawing.Size(290, 6);
			this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
			// 
			// loadGridLayoutItem
			// 
			this.loadGridLayoutItem.Control = this.loadGroupControl;
			this.loadGridLayoutItem.Location = new System.Drawing.Point(292, 6);
			this.loadGridLayoutItem.MinSize = new System.Drawing.Size(5, 5);
			this.loadGridLayoutItem.Name = "loadGridLayoutItem";
			this.loadGridLayoutItem.Size = new System.Drawing.Size(292, 254);
			this.loadGridLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.loadGridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.loadGridLayoutItem.TextVisible = false;
			// 
			// afterGridLayoutItem
			// 
			this.afterGridLayoutItem.Control = this.afterGroupControl;
			this.afterGridLayoutItem.Location = new System.Drawing.Point(621, 6);
			this.afterGridLayoutItem.MinSize = new System.Drawing.Size(5, 5);
			this.afterGridLayoutItem.Name = "afterGridLayoutItem";
			this.afterGridLayoutItem.Size = new System.Drawing.Size(290, 254);
			this.afterGridLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.afterGridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.afterGridLayoutItem.TextVisible = false;
			// 
			// emptySpaceItem10
			// 
			this.emptySpaceItem10.AllowHotTrack = false;
			this.emptySpaceItem10.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem10.MaxSize = new System.Drawing.Size(0, 6);
			this.emptySpaceItem10.MinSize = new System.Drawing.Size(104, 6);
			this.emptySpaceItem10.Name = "emptySpaceItem10";
			this.emptySpaceItem10.Size = new System.Drawing.Size(280, 6);
			this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
			// 
			// beforGridLayoutItem
			// 
			this.beforGridLayoutItem.Control = this.beforGroupControl;
			this.beforGridLayoutItem.Location = new System.Drawing.Point(0, 6);
			this.beforGridLayoutItem.MinSize = new System.Drawing.Size(5, 5);
			this.beforGridLayoutItem.Name = "beforGridLayoutItem";
			this.beforGridLayoutItem.Size = new System.Drawing.Size(280, 254);
			this.beforGridLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.beforGridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.beforGridLayoutItem.TextVisible = false;
			// 
			// timeFormatLayoutGroup
			// 
			this.timeFormatLayoutGroup.GroupBordersVisible = false;
			this.timeFormatLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.timeFormatLayoutItem,
				this.timeFormatTitleLayoutItem});
			this.timeFormatLayoutGroup.Location = new System.Drawing.Point(0, 0);
			this.timeFormatLayoutGroup.Name = "timeFormatLayoutGroup";
			this.timeFormatLayoutGroup.Size = new System.Drawing.Size(911, 48);
			// 
			// timeFormatLayoutItem
			// 
			this.timeFormatLayoutItem.Control = this.timeFormatLabel;
			this.timeFormatLayoutItem.Location = new System.Drawing.Point(0, 19);
			this.timeFormatLayoutItem.Name = "timeFormatLayoutItem";
			this.timeFormatLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
			this.timeFormatLayoutItem.Size = new System.Drawing.Size(911, 29);
			this.timeFormatLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.timeFormatLayoutItem.TextVisible = false;
			// 
			// timeFormatTitleLayoutItem
			// 
			this.timeFormatTitleLayoutItem.Control = this.dateFormatTitleLabel;
			this.timeFormatTitleLayoutItem.Location = new System.Drawing.Point(0, 0);
			this.timeFormatTitleLayoutItem.Name = "timeFormatTitleLayoutItem";
			this.timeFormatTitleLayoutItem.Size = new System.Drawing.Size(911, 19);
			this.timeFormatTitleLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.timeFormatTitleLayoutItem.TextVisible = false;
			// 
			// titleTextPanelControl
			// 
			this.titleTextPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.titleTextPanelControl.Controls.Add(this.headerFirstLabel);
			this.titleTextPanelControl.Controls.Add(this.headerSecondLabel);
			this.titleTextPanelControl.Location = new System.Drawing.Point(42, 12);
			this.titleTextPanelControl.Margin = new System.Windows.Forms.Padding(0);
			this.titleTextPanelControl.Name = "titleTextPanelControl";
			this.titleTextPanelControl.Size = new System.Drawing.Size(847, 33);
			this.titleTextPanelControl.TabIndex = 4;
			// 
			// headerFirstLabel
			// 
			this.headerFirstLabel.Appearance.BackColor = System.Drawing.Color.Gray;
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
			this.headerFirstLabel.TabIndex = 33;
			this.headerFirstLabel.Text = "収集元の登録";
			// 
			// headerSecondLabel
			// 
			this.headerSecondLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.headerSecondLabel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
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
			this.headerSecondLabel.TabIndex = 32;
			this.headerSecondLabel.Text = "計測点の登録";
			// 
			// headerPanel
			// 
			this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.headerPanel.Controls.Add(this.titleTextLayoutControl);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(931, 56);
			this.headerPanel.TabIndex = 30;
			// 
			// titleTextLayoutControl
			// 
			this.titleTextLayoutControl.AllowCustomization = false;
			this.titleTextLayoutControl.Controls.Add(this.titleTextPanelControl);
			this.titleTextLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleTextLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.titleTextLayoutControl.Margin = new System.Windows.Forms.Padding(0);
			this.titleTextLayoutControl.Name = "titleTextLayoutControl";
			this.titleTextLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(661, 255, 650, 400);
			this.titleTextLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
			this.titleTextLayoutControl.Root = this.titleLayoutGroup;
			this.titleTextLayoutControl.Size = new System.Drawing.Size(931, 56);
			this.titleTextLayoutControl.TabIndex = 1;
			this.titleTextLayoutControl.Text = "titleTextLayoutControl";
			// 
			// titleLayoutGroup
			// 
			this.titleLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.titleLayoutGroup.GroupBordersVisible = false;
			this.titleLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.titleLayoutItem,
				this.headerEmptySpaceTop,
				this.headerEmptySpaceBottom,
				this.headerEmptySpaceLeft,
				this.headerEmptySpaceRight});
			this.titleLayoutGroup.Name = "titleLayoutGroupRoot";
			this.titleLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.titleLayoutGroup.Size = new System.Drawing.Size(931, 56);
			this.titleLayoutGroup.TextVisible = false;
			// 
			// titleLayoutItem
			// 
			this.titleLayoutItem.Control = this.titleTextPanelControl;
			this.titleLayoutItem.Location = new System.Drawing.Point(42, 12);
			this.titleLayoutItem.Name = "titleLayoutItem";
			this.titleLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.titleLayoutItem.Size = new System.Drawing.Size(847, 33);
			this.titleLayoutItem.TextSize = new System.Drawing.Size(0, 0);
			this.titleLayoutItem.TextVisible = false;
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
			// SettingCreatePointsWizardControl2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bodyPanel);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.headerPanel);
			this.Name = "SettingCreatePointsWizardControl2";
			this.Size = new System.Drawing.Size(931, 625);
			this.Load += new System.EventHandler(this.SettingCreatePointsWizardControl2_Load);
			this.SizeChanged += new System.EventHandler(this.SettingCreatePointsWizardControl2_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
			this.footerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.footerLayoutControl)).EndInit();
			this.footerLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
			this.bodyPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bodyLayoutControl)).EndInit();
			this.bodyLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.loadGroupControl)).EndInit();
			this.loadGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.loadPointGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loadPointGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.afterGroupControl)).EndInit();
			this.afterGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.afterPointGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.afterPointGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beforGroupControl)).EndInit();
			this.beforGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.beforePointGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beforePointGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutBodyGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bodyLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftSplitterItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightSplitterItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.afterArrowLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loadGridLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.afterGridLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beforGridLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeFormatTitleLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleTextPanelControl)).EndInit();
			this.titleTextPanelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleTextLayoutControl)).EndInit();
			this.titleTextLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleLayoutItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerEmptySpaceRight)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton backButton;
		private DevExpress.XtraEditors.SimpleButton nextButton;
		private DevExpress.XtraEditors.PanelControl bodyPanel;
		private DevExpress.XtraEditors.PanelControl footerPanel;
		private DevExpress.XtraLayout.LayoutControl bodyLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutBodyGroup;
		private DevExpress.XtraLayout.LayoutControl footerLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup buttonLayoutGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.PanelControl titleTextPanelControl;
		private DevExpress.XtraEditors.PanelControl headerPanel;
		private DevExpress.XtraLayout.LayoutControl titleTextLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup titleLayoutGroup;
		private DevExpress.XtraLayout.LayoutControlItem titleLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceTop;
		private DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceBottom;
		private DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceLeft;
		private DevExpress.XtraLayout.EmptySpaceItem headerEmptySpaceRight;
		private DevExpress.XtraEditors.SimpleButton completeButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.GroupControl afterGroupControl;
		private DevExpress.XtraGrid.GridControl afterPointGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView afterPointGridView;
		private DevExpress.XtraEditors.GroupControl beforGroupControl;
		private DevExpress.XtraGrid.GridControl beforePointGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView beforePointGridView;
		private DevExpress.XtraLayout.LayoutControlItem beforGridLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem afterGridLayoutItem;
		private DevExpress.XtraEditors.LabelControl headerSecondLabel;
		private DevExpress.XtraEditors.LabelControl headerFirstLabel;
		private DevExpress.XtraEditors.LabelControl arrowLabel;
		private DevExpress.XtraEditors.GroupControl loadGroupControl;
		private DevExpress.XtraGrid.GridControl loadPointGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView loadPointGridView;
		private DevExpress.XtraLayout.LayoutControlItem loadGridLayoutItem;
		private DevExpress.XtraLayout.SplitterItem leftSplitterItem;
		private DevExpress.XtraLayout.SplitterItem rightSplitterItem;
		private DevExpress.XtraLayout.LayoutControlItem afterArrowLayoutItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
		private DevExpress.XtraEditors.LabelControl timeFormatLabel;
		private DevExpress.XtraEditors.LabelControl dateFormatTitleLabel;
		private DevExpress.XtraLayout.LayoutControlGroup bodyLayoutGroup;
		private DevExpress.XtraLayout.LayoutControlItem timeFormatTitleLayoutItem;
		private DevExpress.XtraLayout.LayoutControlItem timeFormatLayoutItem;
		private DevExpress.XtraLayout.LayoutControlGroup timeFormatLayoutGroup;
	}
}

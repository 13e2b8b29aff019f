namespace EdgeApp.Dashboard
{
    partial class CreateCardPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headerPanel = new DevExpress.XtraEditors.PanelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerPanelBottom = new DevExpress.XtraEditors.PanelControl();
            this.headerPanelTop = new DevExpress.XtraEditors.PanelControl();
            this.headerPanelRight = new DevExpress.XtraEditors.PanelControl();
            this.headerPanelLeft = new DevExpress.XtraEditors.PanelControl();
            this.targetItemTreeList = new DevExpress.XtraTreeList.TreeList();
            this.targetTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuButtonTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.measurementPointTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.unitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.okButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.footerPanel = new DevExpress.XtraEditors.PanelControl();
            this.measurePointComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlRight = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupRight = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPointList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemComboBox = new DevExpress.XtraLayout.LayoutControlItem();
            this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlLeft = new DevExpress.XtraLayout.LayoutControl();
            this.groupControlRange = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlBottomLeft = new DevExpress.XtraLayout.LayoutControl();
            this.differencePeriodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.dataDisplayPeriodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.periodDesignationDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroupRange = new DevExpress.XtraLayout.LayoutControlGroup();
            this.differencePeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataDisplayPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.periodDesignationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControlTarget = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.targetCaptionLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.pointListGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlGroupCenter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemRight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLeftBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLeftTop = new DevExpress.XtraLayout.LayoutControlItem();
            this.captionLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.backPanel = new DevExpress.XtraEditors.PanelControl();
            this.targetPointContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetItemTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementPointTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControl)).BeginInit();
            this.buttonLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRight)).BeginInit();
            this.layoutControlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeft)).BeginInit();
            this.layoutControlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRange)).BeginInit();
            this.groupControlRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBottomLeft)).BeginInit();
            this.layoutControlBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.differencePeriodRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayPeriodRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.differencePeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).BeginInit();
            this.groupControlTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetCaptionLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointListGroupControl)).BeginInit();
            this.pointListGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeftBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeftTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.targetPointContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanel.Appearance.Options.UseBackColor = true;
            this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.headerPanelBottom);
            this.headerPanel.Controls.Add(this.headerPanelTop);
            this.headerPanel.Controls.Add(this.headerPanelRight);
            this.headerPanel.Controls.Add(this.headerPanelLeft);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(2, 2);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(813, 56);
            this.headerPanel.TabIndex = 2;
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.titleLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Appearance.Options.UseBackColor = true;
            this.titleLabel.Appearance.Options.UseFont = true;
            this.titleLabel.Appearance.Options.UseForeColor = true;
            this.titleLabel.Appearance.Options.UseTextOptions = true;
            this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Location = new System.Drawing.Point(41, 13);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(731, 30);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = "項目選択";
            // 
            // headerPanelBottom
            // 
            this.headerPanelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanelBottom.Appearance.Options.UseBackColor = true;
            this.headerPanelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headerPanelBottom.Location = new System.Drawing.Point(41, 43);
            this.headerPanelBottom.Name = "headerPanelBottom";
            this.headerPanelBottom.Size = new System.Drawing.Size(731, 13);
            this.headerPanelBottom.TabIndex = 3;
            // 
            // headerPanelTop
            // 
            this.headerPanelTop.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanelTop.Appearance.Options.UseBackColor = true;
            this.headerPanelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanelTop.Location = new System.Drawing.Point(41, 0);
            this.headerPanelTop.Name = "headerPanelTop";
            this.headerPanelTop.Size = new System.Drawing.Size(731, 13);
            this.headerPanelTop.TabIndex = 1;
            // 
            // headerPanelRight
            // 
            this.headerPanelRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanelRight.Appearance.Options.UseBackColor = true;
            this.headerPanelRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.headerPanelRight.Location = new System.Drawing.Point(772, 0);
            this.headerPanelRight.Name = "headerPanelRight";
            this.headerPanelRight.Size = new System.Drawing.Size(41, 56);
            this.headerPanelRight.TabIndex = 4;
            // 
            // headerPanelLeft
            // 
            this.headerPanelLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanelLeft.Appearance.Options.UseBackColor = true;
            this.headerPanelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.headerPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.headerPanelLeft.Name = "headerPanelLeft";
            this.headerPanelLeft.Size = new System.Drawing.Size(41, 56);
            this.headerPanelLeft.TabIndex = 0;
            // 
            // targetItemTreeList
            // 
            this.targetItemTreeList.AllowDrop = true;
            this.targetItemTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetItemTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.targetTreeListColumn,
            this.menuButtonTreeListColumn});
            this.targetItemTreeList.Location = new System.Drawing.Point(12, 31);
            this.targetItemTreeList.Name = "targetItemTreeList";
            this.targetItemTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.targetItemTreeList.OptionsBehavior.ReadOnly = true;
            this.targetItemTreeList.OptionsFilter.AllowFilterEditor = false;
            this.targetItemTreeList.OptionsFind.AllowFindPanel = false;
            this.targetItemTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetItemTreeList.OptionsSelection.SelectNodesOnRightClick = true;
            this.targetItemTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.targetItemTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.targetItemTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit});
            this.targetItemTreeList.Size = new System.Drawing.Size(397, 123);
            this.targetItemTreeList.TabIndex = 0;
            this.targetItemTreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.targetItemTreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.targetItemTreeList_RowClick);
            this.targetItemTreeList.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.targetItemTreeList_NodeChanged);
            this.targetItemTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.targetItemTreeList_DragDrop);
            this.targetItemTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.targetItemTreeList_DragEnter);
            this.targetItemTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.targetItemTreeList_KeyDown);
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
            this.targetTreeListColumn.Width = 377;
            // 
            // menuButtonTreeListColumn
            // 
            this.menuButtonTreeListColumn.Caption = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.ColumnEdit = this.repositoryItemButtonEdit;
            this.menuButtonTreeListColumn.FieldName = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.Name = "menuButtonTreeListColumn";
            this.menuButtonTreeListColumn.OptionsColumn.ReadOnly = true;
            this.menuButtonTreeListColumn.Visible = true;
            this.menuButtonTreeListColumn.VisibleIndex = 1;
            this.menuButtonTreeListColumn.Width = 20;
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_ButtonClick);
            // 
            // measurementPointTreeList
            // 
            this.measurementPointTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.measurementPointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.unitColumn});
            this.measurementPointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.measurementPointTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(802, 455, 260, 242);
            this.measurementPointTreeList.Location = new System.Drawing.Point(12, 38);
            this.measurementPointTreeList.Name = "measurementPointTreeList";
            this.measurementPointTreeList.OptionsBehavior.Editable = false;
            this.measurementPointTreeList.OptionsCustomization.AllowColumnMoving = false;
            this.measurementPointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.measurementPointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.measurementPointTreeList.OptionsFind.AllowFindPanel = false;
            this.measurementPointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.measurementPointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.measurementPointTreeList.OptionsView.AutoWidth = false;
            this.measurementPointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.measurementPointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.measurementPointTreeList.OptionsView.ShowHorzLines = false;
            this.measurementPointTreeList.OptionsView.ShowIndicator = false;
            this.measurementPointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.measurementPointTreeList.OptionsView.ShowVertLines = false;
            this.measurementPointTreeList.Size = new System.Drawing.Size(340, 386);
            this.measurementPointTreeList.TabIndex = 1;
            this.measurementPointTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.measurementPointTreeList_CalcNodeDragImageIndex);
            this.measurementPointTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.measurementPointTreeList_DragOver);
            this.measurementPointTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.measurementPointTreeList_KeyDown);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "計測点";
            this.nameColumn.FieldName = "DISPNAME";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            this.nameColumn.Width = 168;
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
            // 
            // unitColumn
            // 
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 80;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(153, 22);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.buttonLayoutControl;
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonLayoutControl
            // 
            this.buttonLayoutControl.Controls.Add(this.cancelButton);
            this.buttonLayoutControl.Controls.Add(this.okButton);
            this.buttonLayoutControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonLayoutControl.Location = new System.Drawing.Point(531, 0);
            this.buttonLayoutControl.Name = "buttonLayoutControl";
            this.buttonLayoutControl.Root = this.layoutControlGroup1;
            this.buttonLayoutControl.Size = new System.Drawing.Size(282, 66);
            this.buttonLayoutControl.TabIndex = 0;
            this.buttonLayoutControl.Text = "layoutControl1";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(12, 22);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(117, 22);
            this.okButton.StyleController = this.buttonLayoutControl;
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.okButtonLayoutControlItem,
            this.cancelButtonLayoutControlItem,
            this.emptySpaceItemTop,
            this.emptySpaceItemBottom,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(282, 66);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // okButtonLayoutControlItem
            // 
            this.okButtonLayoutControlItem.Control = this.okButton;
            this.okButtonLayoutControlItem.Location = new System.Drawing.Point(0, 10);
            this.okButtonLayoutControlItem.Name = "okButtonLayoutControlItem";
            this.okButtonLayoutControlItem.Size = new System.Drawing.Size(121, 26);
            this.okButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutControlItem.TextVisible = false;
            // 
            // cancelButtonLayoutControlItem
            // 
            this.cancelButtonLayoutControlItem.Control = this.cancelButton;
            this.cancelButtonLayoutControlItem.Location = new System.Drawing.Point(141, 10);
            this.cancelButtonLayoutControlItem.Name = "cancelButtonLayoutControlItem";
            this.cancelButtonLayoutControlItem.Size = new System.Drawing.Size(121, 26);
            this.cancelButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItemTop
            // 
            this.emptySpaceItemTop.AllowHotTrack = false;
            this.emptySpaceItemTop.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItemTop.Name = "emptySpaceItemTop";
            this.emptySpaceItemTop.Size = new System.Drawing.Size(262, 10);
            this.emptySpaceItemTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 36);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(262, 10);
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(121, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(20, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // footerPanel
            // 
            this.footerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.footerPanel.Appearance.Options.UseBackColor = true;
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.buttonLayoutControl);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(2, 557);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(813, 66);
            this.footerPanel.TabIndex = 0;
            // 
            // measurePointComboBox
            // 
            this.measurePointComboBox.Location = new System.Drawing.Point(12, 12);
            this.measurePointComboBox.Name = "measurePointComboBox";
            this.measurePointComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measurePointComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.measurePointComboBox.Size = new System.Drawing.Size(340, 22);
            this.measurePointComboBox.StyleController = this.layoutControlRight;
            this.measurePointComboBox.TabIndex = 0;
            this.measurePointComboBox.SelectedIndexChanged += new System.EventHandler(this.measurePointComboBox_SelectedIndexChanged);
            // 
            // layoutControlRight
            // 
            this.layoutControlRight.AllowCustomization = false;
            this.layoutControlRight.Controls.Add(this.measurementPointTreeList);
            this.layoutControlRight.Controls.Add(this.measurePointComboBox);
            this.layoutControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRight.Location = new System.Drawing.Point(0, 20);
            this.layoutControlRight.Name = "layoutControlRight";
            this.layoutControlRight.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlRight.Root = this.layoutControlGroupRight;
            this.layoutControlRight.Size = new System.Drawing.Size(364, 436);
            this.layoutControlRight.TabIndex = 0;
            this.layoutControlRight.Text = "layoutControl1";
            // 
            // layoutControlGroupRight
            // 
            this.layoutControlGroupRight.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRight.GroupBordersVisible = false;
            this.layoutControlGroupRight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPointList,
            this.layoutControlItemComboBox});
            this.layoutControlGroupRight.Name = "layoutControlGroupRight";
            this.layoutControlGroupRight.Size = new System.Drawing.Size(364, 436);
            this.layoutControlGroupRight.TextVisible = false;
            // 
            // layoutControlItemPointList
            // 
            this.layoutControlItemPointList.Control = this.measurementPointTreeList;
            this.layoutControlItemPointList.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemPointList.Name = "layoutControlItemPointList";
            this.layoutControlItemPointList.Size = new System.Drawing.Size(344, 390);
            this.layoutControlItemPointList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPointList.TextVisible = false;
            // 
            // layoutControlItemComboBox
            // 
            this.layoutControlItemComboBox.Control = this.measurePointComboBox;
            this.layoutControlItemComboBox.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemComboBox.Name = "layoutControlItemComboBox";
            this.layoutControlItemComboBox.Size = new System.Drawing.Size(344, 26);
            this.layoutControlItemComboBox.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemComboBox.TextVisible = false;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bodyPanel.Appearance.Options.UseBackColor = true;
            this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bodyPanel.Controls.Add(this.layoutControlLeft);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(2, 58);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(813, 499);
            this.bodyPanel.TabIndex = 24;
            // 
            // layoutControlLeft
            // 
            this.layoutControlLeft.AllowCustomization = false;
            this.layoutControlLeft.Controls.Add(this.groupControlRange);
            this.layoutControlLeft.Controls.Add(this.groupControlTarget);
            this.layoutControlLeft.Controls.Add(this.pointListGroupControl);
            this.layoutControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLeft.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLeft.Name = "layoutControlLeft";
            this.layoutControlLeft.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlLeft.Root = this.layoutControlGroupCenter;
            this.layoutControlLeft.Size = new System.Drawing.Size(813, 499);
            this.layoutControlLeft.TabIndex = 0;
            this.layoutControlLeft.Text = "layoutControl2";
            // 
            // groupControlRange
            // 
            this.groupControlRange.Controls.Add(this.layoutControlBottomLeft);
            this.groupControlRange.Enabled = false;
            this.groupControlRange.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControlRange.Location = new System.Drawing.Point(12, 221);
            this.groupControlRange.Name = "groupControlRange";
            this.groupControlRange.Size = new System.Drawing.Size(421, 266);
            this.groupControlRange.TabIndex = 1;
            this.groupControlRange.Text = "範囲";
            // 
            // layoutControlBottomLeft
            // 
            this.layoutControlBottomLeft.Controls.Add(this.differencePeriodRadioGroup);
            this.layoutControlBottomLeft.Controls.Add(this.dataDisplayPeriodRadioGroup);
            this.layoutControlBottomLeft.Controls.Add(this.periodDesignationDateEdit);
            this.layoutControlBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlBottomLeft.Location = new System.Drawing.Point(0, 20);
            this.layoutControlBottomLeft.Name = "layoutControlBottomLeft";
            this.layoutControlBottomLeft.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlBottomLeft.Root = this.layoutControlGroupRange;
            this.layoutControlBottomLeft.Size = new System.Drawing.Size(421, 246);
            this.layoutControlBottomLeft.TabIndex = 0;
            this.layoutControlBottomLeft.Text = "layoutControl2";
            // 
            // differencePeriodRadioGroup
            // 
            this.differencePeriodRadioGroup.Location = new System.Drawing.Point(12, 30);
            this.differencePeriodRadioGroup.Name = "differencePeriodRadioGroup";
            this.differencePeriodRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.differencePeriodRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.differencePeriodRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.differencePeriodRadioGroup.Properties.Columns = 4;
            this.differencePeriodRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "時間差分"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "日差分"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "月差分"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "年差分")});
            this.differencePeriodRadioGroup.Size = new System.Drawing.Size(397, 62);
            this.differencePeriodRadioGroup.StyleController = this.layoutControlBottomLeft;
            this.differencePeriodRadioGroup.TabIndex = 0;
            this.differencePeriodRadioGroup.SelectedIndexChanged += new System.EventHandler(this.differencePeriodRadioGroup_SelectedIndexChanged);
            // 
            // dataDisplayPeriodRadioGroup
            // 
            this.dataDisplayPeriodRadioGroup.Location = new System.Drawing.Point(12, 114);
            this.dataDisplayPeriodRadioGroup.Name = "dataDisplayPeriodRadioGroup";
            this.dataDisplayPeriodRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dataDisplayPeriodRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.dataDisplayPeriodRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dataDisplayPeriodRadioGroup.Properties.Columns = 2;
            this.dataDisplayPeriodRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "現在"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "過去")});
            this.dataDisplayPeriodRadioGroup.Size = new System.Drawing.Size(397, 76);
            this.dataDisplayPeriodRadioGroup.StyleController = this.layoutControlBottomLeft;
            this.dataDisplayPeriodRadioGroup.TabIndex = 1;
            this.dataDisplayPeriodRadioGroup.SelectedIndexChanged += new System.EventHandler(this.displayPeriodRadioGroup_SelectedIndexChanged);
            // 
            // periodDesignationDateEdit
            // 
            this.periodDesignationDateEdit.EditValue = null;
            this.periodDesignationDateEdit.Location = new System.Drawing.Point(213, 212);
            this.periodDesignationDateEdit.Name = "periodDesignationDateEdit";
            this.periodDesignationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.periodDesignationDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.periodDesignationDateEdit.Properties.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.False;
            this.periodDesignationDateEdit.Size = new System.Drawing.Size(196, 22);
            this.periodDesignationDateEdit.StyleController = this.layoutControlBottomLeft;
            this.periodDesignationDateEdit.TabIndex = 2;
            // 
            // layoutControlGroupRange
            // 
            this.layoutControlGroupRange.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRange.GroupBordersVisible = false;
            this.layoutControlGroupRange.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.differencePeriodLayoutControlItem,
            this.dataDisplayPeriodLayoutControlItem,
            this.periodDesignationLayoutControlItem,
            this.emptySpaceItem1});
            this.layoutControlGroupRange.Name = "layoutControlGroupRange";
            this.layoutControlGroupRange.Size = new System.Drawing.Size(421, 246);
            this.layoutControlGroupRange.TextVisible = false;
            // 
            // differencePeriodLayoutControlItem
            // 
            this.differencePeriodLayoutControlItem.Control = this.differencePeriodRadioGroup;
            this.differencePeriodLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.differencePeriodLayoutControlItem.Name = "differencePeriodLayoutControlItem";
            this.differencePeriodLayoutControlItem.Size = new System.Drawing.Size(401, 84);
            this.differencePeriodLayoutControlItem.Text = "差分期間";
            this.differencePeriodLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.differencePeriodLayoutControlItem.TextSize = new System.Drawing.Size(76, 15);
            // 
            // dataDisplayPeriodLayoutControlItem
            // 
            this.dataDisplayPeriodLayoutControlItem.Control = this.dataDisplayPeriodRadioGroup;
            this.dataDisplayPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 84);
            this.dataDisplayPeriodLayoutControlItem.Name = "dataDisplayPeriodLayoutControlItem";
            this.dataDisplayPeriodLayoutControlItem.Size = new System.Drawing.Size(401, 98);
            this.dataDisplayPeriodLayoutControlItem.Text = "データ表示期間";
            this.dataDisplayPeriodLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.dataDisplayPeriodLayoutControlItem.TextSize = new System.Drawing.Size(76, 15);
            // 
            // periodDesignationLayoutControlItem
            // 
            this.periodDesignationLayoutControlItem.Control = this.periodDesignationDateEdit;
            this.periodDesignationLayoutControlItem.Enabled = false;
            this.periodDesignationLayoutControlItem.Location = new System.Drawing.Point(201, 182);
            this.periodDesignationLayoutControlItem.Name = "periodDesignationLayoutControlItem";
            this.periodDesignationLayoutControlItem.Size = new System.Drawing.Size(200, 44);
            this.periodDesignationLayoutControlItem.Text = "期間指定";
            this.periodDesignationLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.periodDesignationLayoutControlItem.TextSize = new System.Drawing.Size(76, 15);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 182);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(201, 44);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControlTarget
            // 
            this.groupControlTarget.Controls.Add(this.layoutControl1);
            this.groupControlTarget.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControlTarget.Location = new System.Drawing.Point(12, 31);
            this.groupControlTarget.Name = "groupControlTarget";
            this.groupControlTarget.Size = new System.Drawing.Size(421, 186);
            this.groupControlTarget.TabIndex = 0;
            this.groupControlTarget.Text = "表示対象項目";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.targetItemTreeList);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(421, 166);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.targetCaptionLabelItem});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(421, 166);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.targetItemTreeList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(401, 127);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // targetCaptionLabelItem
            // 
            this.targetCaptionLabelItem.AllowHotTrack = false;
            this.targetCaptionLabelItem.Location = new System.Drawing.Point(0, 0);
            this.targetCaptionLabelItem.Name = "targetCaptionLabelItem";
            this.targetCaptionLabelItem.Size = new System.Drawing.Size(401, 19);
            this.targetCaptionLabelItem.Text = "表示する計測点をここへドラッグ＆ドロップして下さい。";
            this.targetCaptionLabelItem.TextSize = new System.Drawing.Size(247, 15);
            // 
            // pointListGroupControl
            // 
            this.pointListGroupControl.Controls.Add(this.layoutControlRight);
            this.pointListGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.pointListGroupControl.Location = new System.Drawing.Point(437, 31);
            this.pointListGroupControl.Name = "pointListGroupControl";
            this.pointListGroupControl.Size = new System.Drawing.Size(364, 456);
            this.pointListGroupControl.TabIndex = 2;
            this.pointListGroupControl.Text = "計測点一覧";
            // 
            // layoutControlGroupCenter
            // 
            this.layoutControlGroupCenter.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupCenter.GroupBordersVisible = false;
            this.layoutControlGroupCenter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemRight,
            this.layoutControlItemLeftBottom,
            this.layoutControlItemLeftTop,
            this.captionLabel});
            this.layoutControlGroupCenter.Name = "layoutControlGroupCenter";
            this.layoutControlGroupCenter.Size = new System.Drawing.Size(813, 499);
            this.layoutControlGroupCenter.TextVisible = false;
            // 
            // layoutControlItemRight
            // 
            this.layoutControlItemRight.Control = this.pointListGroupControl;
            this.layoutControlItemRight.Location = new System.Drawing.Point(425, 19);
            this.layoutControlItemRight.Name = "layoutControlItemRight";
            this.layoutControlItemRight.Size = new System.Drawing.Size(368, 460);
            this.layoutControlItemRight.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRight.TextVisible = false;
            // 
            // layoutControlItemLeftBottom
            // 
            this.layoutControlItemLeftBottom.Control = this.groupControlRange;
            this.layoutControlItemLeftBottom.Location = new System.Drawing.Point(0, 209);
            this.layoutControlItemLeftBottom.Name = "layoutControlItemLeftBottom";
            this.layoutControlItemLeftBottom.Size = new System.Drawing.Size(425, 270);
            this.layoutControlItemLeftBottom.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLeftBottom.TextVisible = false;
            // 
            // layoutControlItemLeftTop
            // 
            this.layoutControlItemLeftTop.Control = this.groupControlTarget;
            this.layoutControlItemLeftTop.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItemLeftTop.Name = "layoutControlItemLeftTop";
            this.layoutControlItemLeftTop.Size = new System.Drawing.Size(425, 190);
            this.layoutControlItemLeftTop.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLeftTop.TextVisible = false;
            // 
            // captionLabel
            // 
            this.captionLabel.AllowHotTrack = false;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(793, 19);
            this.captionLabel.Text = "対象とする計測点および条件を選択します。";
            this.captionLabel.TextSize = new System.Drawing.Size(209, 15);
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.bodyPanel);
            this.backPanel.Controls.Add(this.footerPanel);
            this.backPanel.Controls.Add(this.headerPanel);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(817, 625);
            this.backPanel.TabIndex = 0;
            // 
            // targetPointContextMenuStrip
            // 
            this.targetPointContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete});
            this.targetPointContextMenuStrip.Name = "contextMenuStrip3";
            this.targetPointContextMenuStrip.ShowImageMargin = false;
            this.targetPointContextMenuStrip.Size = new System.Drawing.Size(74, 26);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(73, 22);
            this.toolStripMenuItemDelete.Text = "削除";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // CreateCardPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "CreateCardPanel";
            this.Size = new System.Drawing.Size(817, 625);
            this.Load += new System.EventHandler(this.CreateCardPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetItemTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementPointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControl)).EndInit();
            this.buttonLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measurePointComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRight)).EndInit();
            this.layoutControlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeft)).EndInit();
            this.layoutControlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRange)).EndInit();
            this.groupControlRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBottomLeft)).EndInit();
            this.layoutControlBottomLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.differencePeriodRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayPeriodRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.differencePeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDisplayPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodDesignationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).EndInit();
            this.groupControlTarget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetCaptionLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointListGroupControl)).EndInit();
            this.pointListGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeftBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLeftTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.targetPointContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl headerPanel;
        private DevExpress.XtraEditors.PanelControl headerPanelBottom;
        private DevExpress.XtraEditors.PanelControl headerPanelTop;
        private DevExpress.XtraEditors.PanelControl headerPanelRight;
        private DevExpress.XtraEditors.PanelControl headerPanelLeft;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.PanelControl footerPanel;
        private DevExpress.XtraEditors.ComboBoxEdit measurePointComboBox;
        private DevExpress.XtraEditors.PanelControl bodyPanel;
        private DevExpress.XtraEditors.PanelControl backPanel;
        private DevExpress.XtraEditors.RadioGroup differencePeriodRadioGroup;
        private DevExpress.XtraTreeList.TreeList targetItemTreeList;
        private DevExpress.XtraTreeList.TreeList measurementPointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraLayout.LayoutControl layoutControlRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPointList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboBox;
        private DevExpress.XtraLayout.LayoutControl layoutControlLeft;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCenter;
        private DevExpress.XtraLayout.SimpleLabelItem captionLabel;
        private DevExpress.XtraEditors.GroupControl pointListGroupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRight;
        private DevExpress.XtraEditors.GroupControl groupControlTarget;
        private DevExpress.XtraEditors.GroupControl groupControlRange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLeftBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLeftTop;
        private DevExpress.XtraLayout.LayoutControl layoutControlBottomLeft;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRange;
        private DevExpress.XtraLayout.LayoutControlItem differencePeriodLayoutControlItem;
        private DevExpress.XtraEditors.RadioGroup dataDisplayPeriodRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem dataDisplayPeriodLayoutControlItem;
        private DevExpress.XtraEditors.DateEdit periodDesignationDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem periodDesignationLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControl buttonLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTop;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn menuButtonTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private System.Windows.Forms.ContextMenuStrip targetPointContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn targetTreeListColumn;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem targetCaptionLabelItem;
    }
}

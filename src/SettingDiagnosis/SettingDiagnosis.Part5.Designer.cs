namespace EdgeApp.SettingDiagnosis {
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl {
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDiagnosis));
            this.lineDeleteButton.Click += new System.EventHandler(lineDeleteButton_Click);
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.emptySpaceItem19,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1477, 852);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.saveButton;
            this.layoutControlItem16.Location = new System.Drawing.Point(1343, 826);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem16.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem19
            // 
            this.emptySpaceItem19.AllowHotTrack = false;
            this.emptySpaceItem19.Location = new System.Drawing.Point(134, 826);
            this.emptySpaceItem19.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem19.Name = "emptySpaceItem19";
            this.emptySpaceItem19.Size = new System.Drawing.Size(1209, 26);
            this.emptySpaceItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem19.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.splitContainerControl1;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem17.Size = new System.Drawing.Size(1477, 807);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lineDeleteButton;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 826);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(134, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem18.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "layoutControlItem16";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl31;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1477, 19);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // energyLossFactorSettingPage
            // 
            this.energyLossFactorSettingPage.Caption = "追加情報設定";
            this.energyLossFactorSettingPage.Controls.Add(this.layoutControl5);
            this.energyLossFactorSettingPage.Name = "energyLossFactorSettingPage";
            this.energyLossFactorSettingPage.Size = new System.Drawing.Size(1482, 853);
            // 
            // layoutControl5
            // 
            this.layoutControl5.AllowCustomization = false;
            this.layoutControl5.Controls.Add(this.splitContainerControl2);
            this.layoutControl5.Controls.Add(this.panelControl3);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup11;
            this.layoutControl5.Size = new System.Drawing.Size(1482, 853);
            this.layoutControl5.TabIndex = 19;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Location = new System.Drawing.Point(2, 69);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.layoutControl3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.layoutControl4);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1478, 782);
            this.splitContainerControl2.SplitterPosition = 198;
            this.splitContainerControl2.TabIndex = 0;
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.AutoScroll = false;
            this.layoutControl3.Controls.Add(this.targetEquipmentGridControl);
            this.layoutControl3.Controls.Add(this.labelTargetEquipment);
            this.layoutControl3.Controls.Add(this.panelControl5);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup7;
            this.layoutControl3.Size = new System.Drawing.Size(198, 782);
            this.layoutControl3.TabIndex = 20;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // targetEquipmentGridControl
            // 
            this.targetEquipmentGridControl.Location = new System.Drawing.Point(12, 31);
            this.targetEquipmentGridControl.MainView = this.targetEquipmentGridView;
            this.targetEquipmentGridControl.Name = "targetEquipmentGridControl";
            this.targetEquipmentGridControl.Size = new System.Drawing.Size(174, 739);
            this.targetEquipmentGridControl.TabIndex = 0;
            this.targetEquipmentGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.targetEquipmentGridView});
            // 
            // targetEquipmentGridView
            // 
            this.targetEquipmentGridView.AutoFillColumn = this.lineNameColumn;
            this.targetEquipmentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.lineIdColumn,
            this.lineNameColumn});
            this.targetEquipmentGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.targetEquipmentGridView.GridControl = this.targetEquipmentGridControl;
            this.targetEquipmentGridView.Name = "targetEquipmentGridView";
            this.targetEquipmentGridView.OptionsFind.AllowFindPanel = false;
            this.targetEquipmentGridView.OptionsMenu.EnableColumnMenu = false;
            this.targetEquipmentGridView.OptionsMenu.EnableFooterMenu = false;
            this.targetEquipmentGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.targetEquipmentGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.targetEquipmentGridView.OptionsView.ColumnAutoWidth = false;
            this.targetEquipmentGridView.OptionsView.ShowGroupPanel = false;
            this.targetEquipmentGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.targetEquipmentGridView.OptionsView.ShowIndicator = false;
            this.targetEquipmentGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.targetEquipmentGridView_FocusedRowChanged);
            // 
            // lineNameColumn
            // 
            this.lineNameColumn.Caption = "設備名";
            this.lineNameColumn.FieldName = "line_name";
            this.lineNameColumn.MinWidth = 50;
            this.lineNameColumn.Name = "lineNameColumn";
            this.lineNameColumn.OptionsColumn.AllowEdit = false;
            this.lineNameColumn.OptionsColumn.AllowMove = false;
            this.lineNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.lineNameColumn.OptionsFilter.AllowFilter = false;
            this.lineNameColumn.Visible = true;
            this.lineNameColumn.VisibleIndex = 1;
            this.lineNameColumn.Width = 100;
            // 
            // lineIdColumn
            // 
            this.lineIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this.lineIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lineIdColumn.Caption = "ID";
            this.lineIdColumn.FieldName = "line_id";
            this.lineIdColumn.Name = "lineIdColumn";
            this.lineIdColumn.OptionsColumn.AllowEdit = false;
            this.lineIdColumn.OptionsColumn.AllowMove = false;
            this.lineIdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.lineIdColumn.OptionsFilter.AllowFilter = false;
            this.lineIdColumn.Visible = true;
            this.lineIdColumn.VisibleIndex = 0;
            this.lineIdColumn.Width = 40;
            // 
            // labelTargetEquipment
            // 
            this.labelTargetEquipment.Appearance.Options.UseTextOptions = true;
            this.labelTargetEquipment.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelTargetEquipment.Location = new System.Drawing.Point(12, 12);
            this.labelTargetEquipment.Name = "labelTargetEquipment";
            this.labelTargetEquipment.Size = new System.Drawing.Size(24, 15);
            this.labelTargetEquipment.StyleController = this.layoutControl3;
            this.labelTargetEquipment.TabIndex = 1;
            this.labelTargetEquipment.Text = "設備";
            // 
            // panelControl5
            // 
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(234, 31);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1, 389);
            this.panelControl5.TabIndex = 1;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem27});
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(198, 782);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.labelTargetEquipment;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(178, 19);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.targetEquipmentGridControl;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(178, 743);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomization = false;
            this.layoutControl4.Controls.Add(this.panelControl7);
            this.layoutControl4.Controls.Add(this.labelAddInfo);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup10;
            this.layoutControl4.Size = new System.Drawing.Size(1268, 782);
            this.layoutControl4.TabIndex = 18;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.layoutControl10);
            this.panelControl7.Location = new System.Drawing.Point(12, 31);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(1244, 739);
            this.panelControl7.TabIndex = 21;
            // 
            // layoutControl10
            // 
            this.layoutControl10.AllowCustomization = false;
            this.layoutControl10.Controls.Add(this.panelControl6);
            this.layoutControl10.Controls.Add(this.addInfoGridControl);
            this.layoutControl10.Controls.Add(this.panelControl4);
            this.layoutControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl10.Location = new System.Drawing.Point(2, 2);
            this.layoutControl10.Name = "layoutControl10";
            this.layoutControl10.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(451, 409, 812, 500);
            this.layoutControl10.Root = this.layoutControlGroup16;
            this.layoutControl10.Size = new System.Drawing.Size(1240, 735);
            this.layoutControl10.TabIndex = 20;
            this.layoutControl10.Text = "layoutControl10";
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.addInfoEditButton);
            this.panelControl6.Controls.Add(this.addInfoRemoveButton);
            this.panelControl6.Location = new System.Drawing.Point(2, 623);
            this.panelControl6.MinimumSize = new System.Drawing.Size(0, 96);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1236, 110);
            this.panelControl6.TabIndex = 22;
            // 
            // addInfoEditButton
            // 
            this.addInfoEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addInfoEditButton.Location = new System.Drawing.Point(1062, 33);
            this.addInfoEditButton.Name = "addInfoEditButton";
            this.addInfoEditButton.Size = new System.Drawing.Size(75, 23);
            this.addInfoEditButton.TabIndex = 4;
            this.addInfoEditButton.Text = "編集";
            this.addInfoEditButton.Click += new System.EventHandler(this.addInfoEditButton_Click);
            // 
            // addInfoRemoveButton
            // 
            this.addInfoRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addInfoRemoveButton.Location = new System.Drawing.Point(1143, 33);
            this.addInfoRemoveButton.Name = "addInfoRemoveButton";
            this.addInfoRemoveButton.Size = new System.Drawing.Size(75, 23);
            this.addInfoRemoveButton.TabIndex = 5;
            this.addInfoRemoveButton.Text = "削除";
            this.addInfoRemoveButton.Click += new System.EventHandler(this.deleteButtonFromPossibleCause_Click);
            // 
            // addInfoGridControl
            // 
            this.addInfoGridControl.Location = new System.Drawing.Point(2, 30);
            this.addInfoGridControl.MainView = this.addInfoGridView;
            this.addInfoGridControl.Name = "addInfoGridControl";
            this.addInfoGridControl.Size = new System.Drawing.Size(1236, 589);
            this.addInfoGridControl.TabIndex = 17;
            this.addInfoGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.addInfoGridView});
            this.addInfoGridControl.Resize += new System.EventHandler(this.ControlResize);
            // 
            // addInfoGridView
            // 
            this.addInfoGridView.AutoFillColumn = this.causeNameColumn;
            this.addInfoGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.causeIdColumn,
            this.causeNameColumn,
            this.dataTypeColumn,
            this.dividMethodColumn});
            this.addInfoGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.addInfoGridView.GridControl = this.addInfoGridControl;
            this.addInfoGridView.Name = "addInfoGridView";
            this.addInfoGridView.OptionsFind.AllowFindPanel = false;
            this.addInfoGridView.OptionsMenu.EnableColumnMenu = false;
            this.addInfoGridView.OptionsMenu.EnableFooterMenu = false;
            this.addInfoGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.addInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.addInfoGridView.OptionsView.ColumnAutoWidth = false;
            this.addInfoGridView.OptionsView.ShowGroupPanel = false;
            this.addInfoGridView.OptionsView.ShowIndicator = false;
            this.addInfoGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.addInfoGridView_FocusedRowChanged);
            // 
            // causeNameColumn
            // 
            this.causeNameColumn.Caption = "エネルギーロス要因名称";
            this.causeNameColumn.FieldName = "cause_name";
            this.causeNameColumn.MinWidth = 200;
            this.causeNameColumn.Name = "causeNameColumn";
            this.causeNameColumn.OptionsColumn.AllowEdit = false;
            this.causeNameColumn.OptionsColumn.AllowMove = false;
            this.causeNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.causeNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.causeNameColumn.OptionsFilter.AllowFilter = false;
            this.causeNameColumn.Visible = true;
            this.causeNameColumn.VisibleIndex = 1;
            this.causeNameColumn.Width = 200;
            // 
            // causeIdColumn
            // 
            this.causeIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this.causeIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.causeIdColumn.Caption = "ID";
            this.causeIdColumn.FieldName = "cause_id";
            this.causeIdColumn.MinWidth = 50;
            this.causeIdColumn.Name = "causeIdColumn";
            this.causeIdColumn.OptionsColumn.AllowEdit = false;
            this.causeIdColumn.OptionsColumn.AllowMove = false;
            this.causeIdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.causeIdColumn.OptionsFilter.AllowAutoFilter = false;
            this.causeIdColumn.OptionsFilter.AllowFilter = false;
            this.causeIdColumn.Visible = true;
            this.causeIdColumn.VisibleIndex = 0;
            this.causeIdColumn.Width = 80;
            // 
            // dataTypeColumn
            // 
            this.dataTypeColumn.Caption = "集計方法";
            this.dataTypeColumn.FieldName = "data_type";
            this.dataTypeColumn.MinWidth = 150;
            this.dataTypeColumn.Name = "dataTypeColumn";
            this.dataTypeColumn.OptionsColumn.AllowEdit = false;
            this.dataTypeColumn.OptionsColumn.AllowMove = false;
            this.dataTypeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dataTypeColumn.OptionsFilter.AllowAutoFilter = false;
            this.dataTypeColumn.OptionsFilter.AllowFilter = false;
            this.dataTypeColumn.Visible = true;
            this.dataTypeColumn.VisibleIndex = 2;
            this.dataTypeColumn.Width = 150;
            // 
            // dividMethodColumn
            // 
            this.dividMethodColumn.Caption = "データ分割";
            this.dividMethodColumn.FieldName = "divid_method";
            this.dividMethodColumn.MinWidth = 100;
            this.dividMethodColumn.Name = "dividMethodColumn";
            this.dividMethodColumn.OptionsColumn.AllowEdit = false;
            this.dividMethodColumn.OptionsColumn.AllowMove = false;
            this.dividMethodColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dividMethodColumn.OptionsFilter.AllowAutoFilter = false;
            this.dividMethodColumn.OptionsFilter.AllowFilter = false;
            this.dividMethodColumn.Visible = true;
            this.dividMethodColumn.VisibleIndex = 3;
            this.dividMethodColumn.Width = 100;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelAddInfoDescription2);
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.MaximumSize = new System.Drawing.Size(0, 24);
            this.panelControl4.MinimumSize = new System.Drawing.Size(0, 24);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1236, 24);
            this.panelControl4.TabIndex = 16;
            // 
            // labelAddInfoDescription2
            // 
            this.labelAddInfoDescription2.Appearance.Options.UseTextOptions = true;
            this.labelAddInfoDescription2.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelAddInfoDescription2.Location = new System.Drawing.Point(3, 5);
            this.labelAddInfoDescription2.Name = "labelAddInfoDescription2";
            this.labelAddInfoDescription2.Size = new System.Drawing.Size(208, 15);
            this.labelAddInfoDescription2.TabIndex = 14;
            this.labelAddInfoDescription2.Text = "対象を選択して編集・削除を行ってください。";
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup16.GroupBordersVisible = false;
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31});
            this.layoutControlGroup16.Name = "Root";
            this.layoutControlGroup16.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup16.Size = new System.Drawing.Size(1240, 735);
            this.layoutControlGroup16.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.panelControl4;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(1240, 28);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.addInfoGridControl;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(104, 104);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(1240, 593);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.panelControl6;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 621);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(1240, 114);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // labelAddInfo
            // 
            this.labelAddInfo.Appearance.Options.UseTextOptions = true;
            this.labelAddInfo.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelAddInfo.Location = new System.Drawing.Point(12, 12);
            this.labelAddInfo.Name = "labelAddInfo";
            this.labelAddInfo.Size = new System.Drawing.Size(48, 15);
            this.labelAddInfo.StyleController = this.layoutControl4;
            this.labelAddInfo.TabIndex = 18;
            this.labelAddInfo.Text = "追加情報";
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem32,
            this.layoutControlItem45});
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Size = new System.Drawing.Size(1268, 782);
            this.layoutControlGroup10.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.labelAddInfo;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(1248, 19);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.panelControl7;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(1248, 743);
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelLstg02CtrlAddInfo);
            this.panelControl3.Controls.Add(this.labelTargetDescription2);
            this.panelControl3.Controls.Add(this.labelTargetDescription1);
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.MaximumSize = new System.Drawing.Size(0, 63);
            this.panelControl3.MinimumSize = new System.Drawing.Size(0, 63);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1478, 63);
            this.panelControl3.TabIndex = 7;
            // 
            // labelLstg02CtrlAddInfo
            // 
            this.labelLstg02CtrlAddInfo.Appearance.Options.UseTextOptions = true;
            this.labelLstg02CtrlAddInfo.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelLstg02CtrlAddInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("labelLstg02CtrlAddInfo.ImageOptions.Image")));
            this.labelLstg02CtrlAddInfo.Location = new System.Drawing.Point(3, 46);
            this.labelLstg02CtrlAddInfo.Name = "labelLstg02CtrlAddInfo";
            this.labelLstg02CtrlAddInfo.Size = new System.Drawing.Size(16, 16);
            this.labelLstg02CtrlAddInfo.TabIndex = 14;
            // 
            // labelTargetDescription2
            // 
            this.labelTargetDescription2.AllowHtmlString = true;
            this.labelTargetDescription2.Appearance.Options.UseTextOptions = true;
            this.labelTargetDescription2.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelTargetDescription2.Location = new System.Drawing.Point(0, 26);
            this.labelTargetDescription2.Name = "labelTargetDescription2";
            this.labelTargetDescription2.Size = new System.Drawing.Size(260, 15);
            this.labelTargetDescription2.TabIndex = 8;
            this.labelTargetDescription2.Text = "追加情報を加えたエネルギーロス要因診断が行えます。";
            // 
            // labelTargetDescription1
            // 
            this.labelTargetDescription1.AllowHtmlString = true;
            this.labelTargetDescription1.Appearance.Options.UseTextOptions = true;
            this.labelTargetDescription1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelTargetDescription1.Location = new System.Drawing.Point(0, 5);
            this.labelTargetDescription1.Name = "labelTargetDescription1";
            this.labelTargetDescription1.Size = new System.Drawing.Size(239, 15);
            this.labelTargetDescription1.TabIndex = 5;
            this.labelTargetDescription1.Text = "設備を選択し、追加情報を登録します。（任意）";
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup11.GroupBordersVisible = false;
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem33,
            this.layoutControlItem34});
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.OptionsItemText.TextToControlDistance = 1;
            this.layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup11.Size = new System.Drawing.Size(1482, 853);
            this.layoutControlGroup11.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.panelControl3;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(1482, 67);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.splitContainerControl2;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(1482, 786);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // pricingSettingPage
            // 
            this.pricingSettingPage.Caption = "電気料金設定";
            this.pricingSettingPage.Controls.Add(this.groupElectricityPriceSetting);
            this.pricingSettingPage.Name = "pricingSettingPage";
            this.pricingSettingPage.Size = new System.Drawing.Size(1482, 853);
            // 
            // groupElectricityPriceSetting
            // 
            this.groupElectricityPriceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupElectricityPriceSetting.Controls.Add(this.layoutControl12);
            this.groupElectricityPriceSetting.Controls.Add(this.unitNameText);
            this.groupElectricityPriceSetting.Controls.Add(this.priceApplyButton);
            this.groupElectricityPriceSetting.Controls.Add(this.unitPriceText);
            this.groupElectricityPriceSetting.Controls.Add(this.labelUnitPrice);
            this.groupElectricityPriceSetting.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupElectricityPriceSetting.Location = new System.Drawing.Point(0, 0);
            this.groupElectricityPriceSetting.Name = "groupElectricityPriceSetting";
            this.groupElectricityPriceSetting.Size = new System.Drawing.Size(1482, 852);
            this.groupElectricityPriceSetting.TabIndex = 7;
            this.groupElectricityPriceSetting.Text = "電気料金を設定をします。";
            // 
            // layoutControl12
            // 
            this.layoutControl12.AllowCustomization = false;
            this.layoutControl12.Controls.Add(this.labelUnit);
            this.layoutControl12.Controls.Add(this.labelUnitNameMax);
            this.layoutControl12.Location = new System.Drawing.Point(33, 49);
            this.layoutControl12.Name = "layoutControl12";
            this.layoutControl12.Root = this.layoutControlGroup19;
            this.layoutControl12.Size = new System.Drawing.Size(320, 19);
            this.layoutControl12.TabIndex = 7;
            this.layoutControl12.Text = "layoutControl12";
            // 
            // labelUnit
            // 
            this.labelUnit.Appearance.Options.UseTextOptions = true;
            this.labelUnit.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelUnit.Location = new System.Drawing.Point(0, 0);
            this.labelUnit.Margin = new System.Windows.Forms.Padding(0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(60, 15);
            this.labelUnit.StyleController = this.layoutControl12;
            this.labelUnit.TabIndex = 1;
            this.labelUnit.Text = "通貨単位：";
            // 
            // labelUnitNameMax
            // 
            this.labelUnitNameMax.Appearance.Options.UseTextOptions = true;
            this.labelUnitNameMax.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelUnitNameMax.Location = new System.Drawing.Point(60, 0);
            this.labelUnitNameMax.Margin = new System.Windows.Forms.Padding(0);
            this.labelUnitNameMax.Name = "labelUnitNameMax";
            this.labelUnitNameMax.Size = new System.Drawing.Size(65, 15);
            this.labelUnitNameMax.StyleController = this.layoutControl12;
            this.labelUnitNameMax.TabIndex = 2;
            this.labelUnitNameMax.Text = "(最大8文字)";
            // 
            // layoutControlGroup19
            // 
            this.layoutControlGroup19.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup19.GroupBordersVisible = false;
            this.layoutControlGroup19.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem49,
            this.layoutControlItem50});
            this.layoutControlGroup19.Name = "layoutControlGroup19";
            this.layoutControlGroup19.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup19.Size = new System.Drawing.Size(320, 19);
            this.layoutControlGroup19.TextVisible = false;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.labelUnit;
            this.layoutControlItem49.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem49.Size = new System.Drawing.Size(60, 19);
            this.layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.labelUnitNameMax;
            this.layoutControlItem50.Location = new System.Drawing.Point(60, 0);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem50.Size = new System.Drawing.Size(260, 19);
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextVisible = false;
            // 
            // unitNameText
            // 
            this.unitNameText.Location = new System.Drawing.Point(82, 71);
            this.unitNameText.Name = "unitNameText";
            this.unitNameText.Properties.MaxLength = 8;
            this.unitNameText.Size = new System.Drawing.Size(120, 22);
            this.unitNameText.TabIndex = 3;
            this.unitNameText.EditValueChanged += new System.EventHandler(this.unitNameText_EditValueChanged);
            // 
            // priceApplyButton
            // 
            this.priceApplyButton.Enabled = false;
            this.priceApplyButton.Location = new System.Drawing.Point(33, 169);
            this.priceApplyButton.Name = "priceApplyButton";
            this.priceApplyButton.Size = new System.Drawing.Size(136, 22);
            this.priceApplyButton.TabIndex = 6;
            this.priceApplyButton.Text = "設定の適用";
            this.priceApplyButton.Click += new System.EventHandler(this.priceApplyButton_Click);
            // 
            // unitPriceText
            // 
            this.unitPriceText.Location = new System.Drawing.Point(82, 127);
            this.unitPriceText.Name = "unitPriceText";
            this.unitPriceText.Properties.Mask.EditMask = "[0-9]{0,12}(\\.[0-9]{0,5})?";
            this.unitPriceText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.unitPriceText.Properties.Mask.ShowPlaceHolders = false;
            this.unitPriceText.Properties.MaxLength = 18;
            this.unitPriceText.Size = new System.Drawing.Size(120, 22);
            this.unitPriceText.TabIndex = 5;
            this.unitPriceText.EditValueChanged += new System.EventHandler(this.unitPriceText_EditValueChanged);
            // 
            // labelUnitPrice
            // 
            this.labelUnitPrice.Appearance.Options.UseTextOptions = true;
            this.labelUnitPrice.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelUnitPrice.Location = new System.Drawing.Point(33, 106);
            this.labelUnitPrice.Name = "labelUnitPrice";
            this.labelUnitPrice.Size = new System.Drawing.Size(130, 15);
            this.labelUnitPrice.TabIndex = 4;
            this.labelUnitPrice.Text = "1kWhあたりの電気料金：";
            // 
            // measurementPointSettingPage
            // 
            this.measurementPointSettingPage.Caption = "演算計測点設定";
            this.measurementPointSettingPage.Controls.Add(this.measuringPointListgridControl);
            this.measurementPointSettingPage.Controls.Add(this.measuringPointTextlabel);
            this.measurementPointSettingPage.Controls.Add(this.ribbonControl1);
            this.measurementPointSettingPage.Name = "measurementPointSettingPage";
            this.measurementPointSettingPage.PageText = "";
            this.measurementPointSettingPage.Size = new System.Drawing.Size(1482, 853);
            // 
            // measuringPointListgridControl
            // 
            this.measuringPointListgridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.measuringPointListgridControl.Location = new System.Drawing.Point(8, 136);
            this.measuringPointListgridControl.MainView = this.measuringPointgridView;
            this.measuringPointListgridControl.MenuManager = this.lineInfoBarManager;
            this.measuringPointListgridControl.Name = "measuringPointListgridControl";
            this.measuringPointListgridControl.Size = new System.Drawing.Size(1471, 714);
            this.measuringPointListgridControl.TabIndex = 2;
            this.measuringPointListgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.measuringPointgridView});
            // 
            // measuringPointgridView
            // 
            this.measuringPointgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnPointId,
            this.ColumnPointName,
            this.ColumnPointType,
            this.ColumnPointUnit});
            this.measuringPointgridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.measuringPointgridView.GridControl = this.measuringPointListgridControl;
            this.measuringPointgridView.Name = "measuringPointgridView";
            this.measuringPointgridView.OptionsFind.AllowFindPanel = false;
            this.measuringPointgridView.OptionsMenu.EnableColumnMenu = false;
            this.measuringPointgridView.OptionsMenu.EnableFooterMenu = false;
            this.measuringPointgridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.measuringPointgridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.measuringPointgridView.OptionsSelection.MultiSelect = true;
            this.measuringPointgridView.OptionsView.ShowGroupPanel = false;
            this.measuringPointgridView.OptionsView.ShowIndicator = false;
            this.measuringPointgridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.measuringPointgridView_MouseDown);
            // 
            // ColumnPointId
            // 
            this.ColumnPointId.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnPointId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ColumnPointId.Caption = "ID";
            this.ColumnPointId.FieldName = "point_id";
            this.ColumnPointId.Name = "ColumnPointId";
            this.ColumnPointId.OptionsColumn.AllowEdit = false;
            this.ColumnPointId.OptionsColumn.AllowMove = false;
            this.ColumnPointId.Visible = true;
            this.ColumnPointId.VisibleIndex = 0;
            this.ColumnPointId.Width = 100;
            // 
            // ColumnPointName
            // 
            this.ColumnPointName.Caption = "計測点名称";
            this.ColumnPointName.FieldName = "point_name";
            this.ColumnPointName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.ColumnPointName.Name = "ColumnPointName";
            this.ColumnPointName.OptionsColumn.AllowEdit = false;
            this.ColumnPointName.OptionsColumn.AllowMove = false;
            this.ColumnPointName.Visible = true;
            this.ColumnPointName.VisibleIndex = 1;
            this.ColumnPointName.Width = 446;
            // 
            // ColumnPointType
            // 
            this.ColumnPointType.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnPointType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ColumnPointType.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnPointType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ColumnPointType.Caption = "計測種別";
            this.ColumnPointType.FieldName = "point_type";
            this.ColumnPointType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.ColumnPointType.Name = "ColumnPointType";
            this.ColumnPointType.OptionsColumn.AllowEdit = false;
            this.ColumnPointType.OptionsColumn.AllowMove = false;
            this.ColumnPointType.Visible = true;
            this.ColumnPointType.VisibleIndex = 2;
            this.ColumnPointType.Width = 446;
            // 
            // ColumnPointUnit
            // 
            this.ColumnPointUnit.Caption = "計測点単位";
            this.ColumnPointUnit.FieldName = "point_unit";
            this.ColumnPointUnit.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.ColumnPointUnit.Name = "ColumnPointUnit";
            this.ColumnPointUnit.OptionsColumn.AllowEdit = false;
            this.ColumnPointUnit.OptionsColumn.AllowMove = false;
            this.ColumnPointUnit.Visible = true;
            this.ColumnPointUnit.VisibleIndex = 3;
            this.ColumnPointUnit.Width = 453;
            // 
            // measuringPointTextlabel
            // 
            this.measuringPointTextlabel.Appearance.Options.UseTextOptions = true;
            this.measuringPointTextlabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.measuringPointTextlabel.Location = new System.Drawing.Point(8, 105);
            this.measuringPointTextlabel.Name = "measuringPointTextlabel";
            this.measuringPointTextlabel.Size = new System.Drawing.Size(569, 15);
            this.measuringPointTextlabel.TabIndex = 1;
            this.measuringPointTextlabel.Text = "診断に用いる演算計測点（診断演算計測点）を設定します。計測点名称を選択し、計測点の変更・削除を行います。";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowKeyTips = false;
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.CaptionBarItemLinks.Add(this.deleteMeasurementPointButton);
            this.ribbonControl1.CaptionBarItemLinks.Add(this.changeOfMeasurementPointButton);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.deleteMeasurementPointButton,
            this.changeOfMeasurementPointButton,
            this.ribbonControl1.ExpandCollapseItem,
            this.registrationOfMeasurementPointsButton,
            this.barButtonItem4,
            this.measurementStaticItem,
            this.changeButtonItem,
            this.deleteButtonItem,
            this.lineIdRemove});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1482, 99);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // deleteMeasurementPointButton
            // 
            this.deleteMeasurementPointButton.Caption = "計測点の削除";
            this.deleteMeasurementPointButton.Enabled = false;
            this.deleteMeasurementPointButton.Id = 5;
            this.deleteMeasurementPointButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("deleteMeasurementPointButton.ImageOptions.Image")));
            this.deleteMeasurementPointButton.Name = "deleteMeasurementPointButton";
            this.deleteMeasurementPointButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteMeasurementPointButton_ItemClick);
            // 
            // changeOfMeasurementPointButton
            // 
            this.changeOfMeasurementPointButton.Caption = "計測点の変更";
            this.changeOfMeasurementPointButton.Enabled = false;
            this.changeOfMeasurementPointButton.Id = 4;
            this.changeOfMeasurementPointButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("changeOfMeasurementPointButton.ImageOptions.Image")));
            this.changeOfMeasurementPointButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("changeOfMeasurementPointButton.ImageOptions.SvgImage")));
            this.changeOfMeasurementPointButton.Name = "changeOfMeasurementPointButton";
            this.changeOfMeasurementPointButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.changeOfMeasurementPointButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.changeOfMeasurementPointButton_ItemClick);
            // 
            // registrationOfMeasurementPointsButton
            // 
            this.registrationOfMeasurementPointsButton.Caption = "計測点の登録";
            this.registrationOfMeasurementPointsButton.Id = 3;
            this.registrationOfMeasurementPointsButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("registrationOfMeasurementPointsButton.ImageOptions.Image")));
            this.registrationOfMeasurementPointsButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("registrationOfMeasurementPointsButton.ImageOptions.LargeImage")));
            this.registrationOfMeasurementPointsButton.Name = "registrationOfMeasurementPointsButton";
            this.registrationOfMeasurementPointsButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.registrationOfMeasurementPointsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.registrationOfMeasurementPointsButton_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "フォーマット用";
            this.barButtonItem4.Id = 7;
        }
    }
}

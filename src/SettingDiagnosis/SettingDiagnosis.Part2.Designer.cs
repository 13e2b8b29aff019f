namespace EdgeApp.SettingDiagnosis {
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl {
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDiagnosis));

            // プロパティ設定
            diagnosisTargetDataGridView.OptionsView.ShowIndicator = false;
            this.diagnosisTargetDataGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.diagnosisTargetDataGridView_FocusedRowChanged);
            this.colLineId.AppearanceCell.Options.UseTextOptions = true;
            this.colLineId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLineId.Caption = "ID";
            this.colLineId.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineId.FieldName = "line_id";
            this.colLineId.Name = "colLineId";
            this.colLineId.OptionsColumn.AllowEdit = false;
            this.colLineId.OptionsColumn.AllowMove = false;
            this.colLineId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineId.OptionsFilter.AllowFilter = false;
            this.colLineId.Visible = true;
            this.colLineId.VisibleIndex = 0;
            this.colLineId.Width = 54;
            // 
            // colLineName
            // 
            this.colLineName.Caption = "設備名";
            this.colLineName.FieldName = "line_name";
            this.colLineName.Name = "colLineName";
            this.colLineName.OptionsColumn.AllowMove = false;
            this.colLineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineName.OptionsFilter.AllowFilter = false;
            this.colLineName.Visible = true;
            this.colLineName.VisibleIndex = 1;
            this.colLineName.Width = 141;
            // 
            // diagnosisTargetLabel
            // 
            this.diagnosisTargetLabel.Appearance.Options.UseTextOptions = true;
            this.diagnosisTargetLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.diagnosisTargetLabel.Location = new System.Drawing.Point(12, 12);
            this.diagnosisTargetLabel.Name = "diagnosisTargetLabel";
            this.diagnosisTargetLabel.Size = new System.Drawing.Size(24, 15);
            this.diagnosisTargetLabel.StyleController = this.layoutControlLeftImprovement;
            this.diagnosisTargetLabel.TabIndex = 4;
            this.diagnosisTargetLabel.Text = "設備";
            // 
            // layoutControlGroup18
            // 
            this.layoutControlGroup18.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup18.GroupBordersVisible = false;
            this.layoutControlGroup18.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem28});
            this.layoutControlGroup18.Name = "Root";
            this.layoutControlGroup18.Size = new System.Drawing.Size(213, 807);
            this.layoutControlGroup18.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.diagnosisTargetLabel;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(193, 19);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.diagnosisTargetGrid;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(193, 768);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.syncDiagnosisBreakTimeButton);
            this.layoutControl1.Controls.Add(this.holidayPrdcNumRangeToolTipLabel);
            this.layoutControl1.Controls.Add(this.utilThshRangeToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl33);
            this.layoutControl1.Controls.Add(this.labelControl32);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_duringNum);
            this.layoutControl1.Controls.Add(this.labelControl26);
            this.layoutControl1.Controls.Add(this.eneThshCombo);
            this.layoutControl1.Controls.Add(this.panelControlPeriod);
            this.layoutControl1.Controls.Add(this.syncDiagnosisTimeButton);
            this.layoutControl1.Controls.Add(this.treeCombo);
            this.layoutControl1.Controls.Add(this.productNumNoneExistCheckEdit);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.lineNameText);
            this.layoutControl1.Controls.Add(this.energyPointLabel);
            this.layoutControl1.Controls.Add(this.energyPointToolTipLabel);
            this.layoutControl1.Controls.Add(this.energyPointText);
            this.layoutControl1.Controls.Add(this.productionPointLabel);
            this.layoutControl1.Controls.Add(this.productionPointToolTipLabel);
            this.layoutControl1.Controls.Add(this.productionPointText);
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Controls.Add(this.productNumExistCheckEdit);
            this.layoutControl1.Controls.Add(this.startupDateEdit);
            this.layoutControl1.Controls.Add(this.shutdownDateEdit);
            this.layoutControl1.Controls.Add(this.utilityPointLabel);
            this.layoutControl1.Controls.Add(this.utilityPointToolTipLabel);
            this.layoutControl1.Controls.Add(this.measurePointTxt);
            this.layoutControl1.Controls.Add(this.measurePointTreeList);
            this.layoutControl1.Controls.Add(this.breakTimeLabel);
            this.layoutControl1.Controls.Add(this.breakTimeToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.takeTimeToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl7);
            this.layoutControl1.Controls.Add(this.taktTimeTxt);
            this.layoutControl1.Controls.Add(this.labelControl9);
            this.layoutControl1.Controls.Add(this.startMaskToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl10);
            this.layoutControl1.Controls.Add(this.startMaskTimeTxt);
            this.layoutControl1.Controls.Add(this.labelControl12);
            this.layoutControl1.Controls.Add(this.shutDownMaskToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl11);
            this.layoutControl1.Controls.Add(this.shutDownMaskTimeTxt);
            this.layoutControl1.Controls.Add(this.labelControl14);
            this.layoutControl1.Controls.Add(this.shiftTimeToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl16);
            this.layoutControl1.Controls.Add(this.shiftTimeTxt);
            this.layoutControl1.Controls.Add(this.labelControl17);
            this.layoutControl1.Controls.Add(this.holidayPrdcNumToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl19);
            this.layoutControl1.Controls.Add(this.holidayPrdcNumTxt);
            this.layoutControl1.Controls.Add(this.labelControl20);
            this.layoutControl1.Controls.Add(this.eneTashToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl22);
            this.layoutControl1.Controls.Add(this.eneThshValueTxt);
            this.layoutControl1.Controls.Add(this.labelControl23);
            this.layoutControl1.Controls.Add(this.utilThshToolTipLabel);
            this.layoutControl1.Controls.Add(this.labelControl25);
            this.layoutControl1.Controls.Add(this.utilThshValueTxt);
            this.layoutControl1.Controls.Add(this.utilThshCombo);
            this.layoutControl1.Controls.Add(this.eneTashRangeToolTipLabel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(704, 85, 1107, 922);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup0;
            this.layoutControl1.Size = new System.Drawing.Size(1242, 807);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl2";
            // 
            // syncDiagnosisBreakTimeButton
            // 
            this.syncDiagnosisBreakTimeButton.Location = new System.Drawing.Point(410, 1091);
            this.syncDiagnosisBreakTimeButton.MaximumSize = new System.Drawing.Size(222, 22);
            this.syncDiagnosisBreakTimeButton.MinimumSize = new System.Drawing.Size(222, 22);
            this.syncDiagnosisBreakTimeButton.Name = "syncDiagnosisBreakTimeButton";
            this.syncDiagnosisBreakTimeButton.Size = new System.Drawing.Size(222, 22);
            this.syncDiagnosisBreakTimeButton.StyleController = this.layoutControl1;
            this.syncDiagnosisBreakTimeButton.TabIndex = 71;
            this.syncDiagnosisBreakTimeButton.Text = "全設備に反映";
            this.syncDiagnosisBreakTimeButton.Click += new System.EventHandler(this.syncDiagnosisBreakTimeButton_Click);
            // 
            // holidayPrdcNumRangeToolTipLabel
            // 
            this.holidayPrdcNumRangeToolTipLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.holidayPrdcNumRangeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("holidayPrdcNumRangeToolTipLabel.ImageOptions.Image")));
            this.holidayPrdcNumRangeToolTipLabel.Location = new System.Drawing.Point(1183, 673);
            this.holidayPrdcNumRangeToolTipLabel.Name = "holidayPrdcNumRangeToolTipLabel";
            this.holidayPrdcNumRangeToolTipLabel.Size = new System.Drawing.Size(26, 20);
            this.holidayPrdcNumRangeToolTipLabel.StyleController = this.layoutControl1;
            this.holidayPrdcNumRangeToolTipLabel.TabIndex = 69;
            this.holidayPrdcNumRangeToolTipLabel.Text = ")";
            // 
            // utilThshRangeToolTipLabel
            // 
            this.utilThshRangeToolTipLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.utilThshRangeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("utilThshRangeToolTipLabel.ImageOptions.Image")));
            this.utilThshRangeToolTipLabel.Location = new System.Drawing.Point(1183, 793);
            this.utilThshRangeToolTipLabel.Name = "utilThshRangeToolTipLabel";
            this.utilThshRangeToolTipLabel.Size = new System.Drawing.Size(26, 20);
            this.utilThshRangeToolTipLabel.StyleController = this.layoutControl1;
            this.utilThshRangeToolTipLabel.TabIndex = 68;
            this.utilThshRangeToolTipLabel.Text = ")";
            // 
            // labelControl33
            // 
            this.labelControl33.Appearance.Options.UseTextOptions = true;
            this.labelControl33.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl33.Location = new System.Drawing.Point(12, 12);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(24, 15);
            this.labelControl33.StyleController = this.layoutControl1;
            this.labelControl33.TabIndex = 67;
            this.labelControl33.Text = "項目";
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.Options.UseTextOptions = true;
            this.labelControl32.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl32.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl32.Location = new System.Drawing.Point(421, 61);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(790, 15);
            this.labelControl32.StyleController = this.layoutControl1;
            this.labelControl32.TabIndex = 66;
            this.labelControl32.Text = "左側の『エネルギー計測点』と『生産数計測点』にドラッグ＆ドロップすると、計測点を登録できます。";
            // 
            // comboBoxEdit_duringNum
            // 
            this.comboBoxEdit_duringNum.EditValue = "0";
            this.comboBoxEdit_duringNum.Location = new System.Drawing.Point(302, 1009);
            this.comboBoxEdit_duringNum.MenuManager = this.lineInfoBarManager;
            this.comboBoxEdit_duringNum.Name = "comboBoxEdit_duringNum";
            this.comboBoxEdit_duringNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_duringNum.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboBoxEdit_duringNum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_duringNum.Size = new System.Drawing.Size(68, 22);
            this.comboBoxEdit_duringNum.StyleController = this.layoutControl1;
            this.comboBoxEdit_duringNum.TabIndex = 61;
            this.comboBoxEdit_duringNum.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_duringNum_SelectedIndexChanged);
            // 
            // lineInfoBarManager
            // 
            this.lineInfoBarManager.DockControls.Add(this.barDockControlTop);
            this.lineInfoBarManager.DockControls.Add(this.barDockControlBottom);
            this.lineInfoBarManager.DockControls.Add(this.barDockControlLeft);
            this.lineInfoBarManager.DockControls.Add(this.barDockControlRight);
            this.lineInfoBarManager.Form = this;
            this.lineInfoBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.lineDeleteBarItem});
            this.lineInfoBarManager.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.lineInfoBarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1600, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 900);
            this.barDockControlBottom.Manager = this.lineInfoBarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1600, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.lineInfoBarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 900);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1600, 0);
            this.barDockControlRight.Manager = this.lineInfoBarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 900);
            // 
            // lineDeleteBarItem
            // 
            this.lineDeleteBarItem.Caption = "削除";
            this.lineDeleteBarItem.Id = 0;
            this.lineDeleteBarItem.Name = "lineDeleteBarItem";
            this.lineDeleteBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButtonFromLineinfo_Click);
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.Options.UseTextOptions = true;
            this.labelControl26.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl26.Location = new System.Drawing.Point(238, 1009);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(60, 15);
            this.labelControl26.StyleController = this.layoutControl1;
            this.labelControl26.TabIndex = 59;
            this.labelControl26.Text = "設定期間数";
            // 
            // eneThshCombo
            // 
            this.eneThshCombo.EditValue = "自動";
            this.eneThshCombo.Location = new System.Drawing.Point(119, 757);
            this.eneThshCombo.MaximumSize = new System.Drawing.Size(100, 0);
            this.eneThshCombo.MinimumSize = new System.Drawing.Size(100, 0);
            this.eneThshCombo.Name = "eneThshCombo";
            this.eneThshCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.eneThshCombo.Properties.Items.AddRange(new object[] {
            "自動",
            "手動"});
            this.eneThshCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.eneThshCombo.Size = new System.Drawing.Size(100, 22);
            this.eneThshCombo.StyleController = this.layoutControl1;
            this.eneThshCombo.TabIndex = 58;
            this.eneThshCombo.SelectedIndexChanged += new System.EventHandler(this.eneThshCombo_SelectedIndexChanged);
            this.eneThshCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eneThshCombo_KeyDown);
            // 
            // panelControlPeriod
            // 
            this.panelControlPeriod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlPeriod.Controls.Add(this.gridControlPeriod);
            this.panelControlPeriod.Location = new System.Drawing.Point(54, 1035);
            this.panelControlPeriod.Name = "panelControlPeriod";
            this.panelControlPeriod.Size = new System.Drawing.Size(316, 108);
            this.panelControlPeriod.TabIndex = 56;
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
            this.gridControlPeriod.Size = new System.Drawing.Size(316, 95);
            this.gridControlPeriod.TabIndex = 4;
            this.gridControlPeriod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPeriod});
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
            this.gridViewPeriod.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewPeriod_CellValueChanged);
            // 
            // gridColumnNo
            // 
            this.gridColumnNo.Caption = "No.";
            this.gridColumnNo.FieldName = "break_id";
            this.gridColumnNo.Name = "gridColumnNo";
            this.gridColumnNo.OptionsColumn.AllowEdit = false;
            this.gridColumnNo.OptionsColumn.AllowMove = false;
            this.gridColumnNo.Visible = true;
            this.gridColumnNo.VisibleIndex = 0;
            this.gridColumnNo.Width = 49;
            // 
            // gridColumnFrom
            // 
            this.gridColumnFrom.Caption = "開始時刻";
            this.gridColumnFrom.ColumnEdit = this.repositoryItemFromDateEdit;
            this.gridColumnFrom.DisplayFormat.FormatString = "HH:MM";
            this.gridColumnFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnFrom.FieldName = "break_start_time";
            this.gridColumnFrom.Name = "gridColumnFrom";
            this.gridColumnFrom.OptionsColumn.AllowMove = false;
            this.gridColumnFrom.Visible = true;
            this.gridColumnFrom.VisibleIndex = 1;
            this.gridColumnFrom.Width = 131;
            // 
            // repositoryItemFromDateEdit
            // 
            this.repositoryItemFromDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemFromDateEdit.AutoHeight = false;
            this.repositoryItemFromDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromDateEdit.CalendarDateEditing = false;
            this.repositoryItemFromDateEdit.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFromDateEdit.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.repositoryItemFromDateEdit.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemFromDateEdit.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.repositoryItemFromDateEdit.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.repositoryItemFromDateEdit.CalendarTimeProperties.Mask.IgnoreMaskBlank = false;
            this.repositoryItemFromDateEdit.DisplayFormat.FormatString = "HH:mm";
            this.repositoryItemFromDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemFromDateEdit.EditFormat.FormatString = "HH:mm";
            this.repositoryItemFromDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemFromDateEdit.Mask.EditMask = "HH:mm";
            this.repositoryItemFromDateEdit.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemFromDateEdit.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 0, 0);
            this.repositoryItemFromDateEdit.Name = "repositoryItemFromDateEdit";
            this.repositoryItemFromDateEdit.ShowOk = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumnTo
            // 
            this.gridColumnTo.Caption = "終了時刻";
            this.gridColumnTo.ColumnEdit = this.repositoryItemToDateEdit;
            this.gridColumnTo.DisplayFormat.FormatString = "HH:MM";
            this.gridColumnTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnTo.FieldName = "break_end_time";
            this.gridColumnTo.Name = "gridColumnTo";
            this.gridColumnTo.OptionsColumn.AllowMove = false;
            this.gridColumnTo.Visible = true;
            this.gridColumnTo.VisibleIndex = 2;
            this.gridColumnTo.Width = 134;
            // 
            // repositoryItemToDateEdit
            // 
            this.repositoryItemToDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemToDateEdit.AutoHeight = false;
            this.repositoryItemToDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToDateEdit.CalendarDateEditing = false;
            this.repositoryItemToDateEdit.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemToDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemToDateEdit.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.repositoryItemToDateEdit.DisplayFormat.FormatString = "HH:mm";
            this.repositoryItemToDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemToDateEdit.EditFormat.FormatString = "HH:mm";
            this.repositoryItemToDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemToDateEdit.Mask.EditMask = "HH:mm";
            this.repositoryItemToDateEdit.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemToDateEdit.Name = "repositoryItemToDateEdit";
            this.repositoryItemToDateEdit.ShowOk = DevExpress.Utils.DefaultBoolean.True;
            // 
            // syncDiagnosisTimeButton
            // 
            this.syncDiagnosisTimeButton.Location = new System.Drawing.Point(158, 391);
            this.syncDiagnosisTimeButton.Name = "syncDiagnosisTimeButton";
            this.syncDiagnosisTimeButton.Size = new System.Drawing.Size(226, 22);
            this.syncDiagnosisTimeButton.StyleController = this.layoutControl1;
            this.syncDiagnosisTimeButton.TabIndex = 22;
            this.syncDiagnosisTimeButton.Text = "全設備に反映";
            this.syncDiagnosisTimeButton.Click += new System.EventHandler(this.SyncDiagnosisTimeButton_Click);
            // 
            // treeCombo
            // 
            this.treeCombo.EditValue = "全計測点";
            this.treeCombo.Location = new System.Drawing.Point(422, 162);
            this.treeCombo.Name = "treeCombo";
            this.treeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.treeCombo.Size = new System.Drawing.Size(787, 22);
            this.treeCombo.StyleController = this.layoutControl1;
            this.treeCombo.TabIndex = 21;
            this.treeCombo.SelectedIndexChanged += new System.EventHandler(this.treeCombo_SelectedIndexChanged);
            // 
            // productNumNoneExistCheckEdit
            // 
            this.productNumNoneExistCheckEdit.Location = new System.Drawing.Point(44, 316);
            this.productNumNoneExistCheckEdit.Name = "productNumNoneExistCheckEdit";
            this.productNumNoneExistCheckEdit.Properties.Caption = "無";
            this.productNumNoneExistCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio01;
            this.productNumNoneExistCheckEdit.Properties.RadioGroupIndex = 0;
            this.productNumNoneExistCheckEdit.Size = new System.Drawing.Size(340, 19);
            this.productNumNoneExistCheckEdit.StyleController = this.layoutControl1;
            this.productNumNoneExistCheckEdit.TabIndex = 15;
            this.productNumNoneExistCheckEdit.TabStop = false;
            this.productNumNoneExistCheckEdit.CheckedChanged += new System.EventHandler(this.productNumNoneExistCheckEdit_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl1.Location = new System.Drawing.Point(34, 63);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 15);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "設備名：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl2.Location = new System.Drawing.Point(298, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 15);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "（最大30文字）";
            // 
            // lineNameText
            // 
            this.lineNameText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lineNameText.Location = new System.Drawing.Point(54, 82);
            this.lineNameText.MaximumSize = new System.Drawing.Size(330, 22);
            this.lineNameText.Name = "lineNameText";
            this.lineNameText.Properties.MaxLength = 30;
            this.lineNameText.Size = new System.Drawing.Size(330, 22);
            this.lineNameText.StyleController = this.layoutControl1;
            this.lineNameText.TabIndex = 0;
            this.lineNameText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lineNameText_KeyDown);
            // 
            // energyPointLabel
            // 
            this.energyPointLabel.Appearance.Options.UseTextOptions = true;
            this.energyPointLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.energyPointLabel.Location = new System.Drawing.Point(34, 162);
            this.energyPointLabel.Name = "energyPointLabel";
            this.energyPointLabel.Size = new System.Drawing.Size(109, 15);
            this.energyPointLabel.StyleController = this.layoutControl1;
            this.energyPointLabel.TabIndex = 1;
            this.energyPointLabel.Text = "エネルギー量計測点：";
            // 
            // energyPointToolTipLabel
            // 
            this.energyPointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("energyPointToolTipLabel.ImageOptions.Image")));
            this.energyPointToolTipLabel.Location = new System.Drawing.Point(147, 162);
            this.energyPointToolTipLabel.Name = "energyPointToolTipLabel";
            this.energyPointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.energyPointToolTipLabel.StyleController = this.layoutControl1;
            this.energyPointToolTipLabel.TabIndex = 12;
            // 
            // energyPointText
            // 
            this.energyPointText.AllowDrop = true;
            this.energyPointText.EditValue = "１２３４５６７８９０１２３４５６７８９０１２３４５６７８９０";
            this.energyPointText.Location = new System.Drawing.Point(54, 182);
            this.energyPointText.Name = "energyPointText";
            this.energyPointText.Properties.ReadOnly = true;
            this.energyPointText.Size = new System.Drawing.Size(330, 22);
            this.energyPointText.StyleController = this.layoutControl1;
            this.energyPointText.TabIndex = 4;
            this.energyPointText.DragDrop += new System.Windows.Forms.DragEventHandler(this.energyPointText_DragDrop);
            this.energyPointText.DragEnter += new System.Windows.Forms.DragEventHandler(this.energyPointText_DragEnter);
            this.energyPointText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.energyPointText_KeyUp);
            // 
            // productionPointLabel
            // 
            this.productionPointLabel.Appearance.Options.UseTextOptions = true;
            this.productionPointLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.productionPointLabel.Location = new System.Drawing.Point(68, 261);
            this.productionPointLabel.Name = "productionPointLabel";
            this.productionPointLabel.Size = new System.Drawing.Size(84, 15);
            this.productionPointLabel.StyleController = this.layoutControl1;
            this.productionPointLabel.TabIndex = 1;
            this.productionPointLabel.Text = "生産数計測点：";
            // 
            // productionPointToolTipLabel
            // 
            this.productionPointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("productionPointToolTipLabel.ImageOptions.Image")));
            this.productionPointToolTipLabel.Location = new System.Drawing.Point(98, 218);
            this.productionPointToolTipLabel.Name = "productionPointToolTipLabel";
            this.productionPointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.productionPointToolTipLabel.StyleController = this.layoutControl1;
            this.productionPointToolTipLabel.TabIndex = 13;
            // 
            // productionPointText
            // 
            this.productionPointText.AllowDrop = true;
            this.productionPointText.Location = new System.Drawing.Point(74, 280);
            this.productionPointText.Name = "productionPointText";
            this.productionPointText.Properties.ReadOnly = true;
            this.productionPointText.Size = new System.Drawing.Size(310, 22);
            this.productionPointText.StyleController = this.layoutControl1;
            this.productionPointText.TabIndex = 5;
            this.productionPointText.DragDrop += new System.Windows.Forms.DragEventHandler(this.productionPointText_DragDrop);
            this.productionPointText.DragEnter += new System.Windows.Forms.DragEventHandler(this.productionPointText_DragEnter);
            this.productionPointText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.productionPointText_KeyUp);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl6.Location = new System.Drawing.Point(34, 218);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 15);
            this.labelControl6.StyleController = this.layoutControl1;
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "生産数量：";
            // 
            // productNumExistCheckEdit
            // 
            this.productNumExistCheckEdit.EditValue = true;
            this.productNumExistCheckEdit.Location = new System.Drawing.Point(44, 238);
            this.productNumExistCheckEdit.Name = "productNumExistCheckEdit";
            this.productNumExistCheckEdit.Properties.Caption = "有";
            this.productNumExistCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio01;
            this.productNumExistCheckEdit.Properties.RadioGroupIndex = 0;
            this.productNumExistCheckEdit.Size = new System.Drawing.Size(340, 19);
            this.productNumExistCheckEdit.StyleController = this.layoutControl1;
            this.productNumExistCheckEdit.TabIndex = 14;
            this.productNumExistCheckEdit.CheckedChanged += new System.EventHandler(this.productNumExistCheckEdit_CheckedChanged);
            // 
            // startupDateEdit
            // 
            this.startupDateEdit.EditValue = new System.DateTime(2019, 12, 20, 8, 30, 0, 0);
            this.startupDateEdit.Location = new System.Drawing.Point(131, 339);
            this.startupDateEdit.MaximumSize = new System.Drawing.Size(64, 0);
            this.startupDateEdit.MinimumSize = new System.Drawing.Size(64, 0);
            this.startupDateEdit.Name = "startupDateEdit";
            this.startupDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startupDateEdit.Properties.DisplayFormat.FormatString = "HH:mm";
            this.startupDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.startupDateEdit.Properties.EditFormat.FormatString = "HH:mm";
            this.startupDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.startupDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.startupDateEdit.Properties.Mask.EditMask = "HH:mm";
            this.startupDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.startupDateEdit.Size = new System.Drawing.Size(64, 22);
            this.startupDateEdit.StyleController = this.layoutControl1;
            this.startupDateEdit.TabIndex = 19;
            this.startupDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startupDateEdit_KeyDown);
            // 
            // shutdownDateEdit
            // 
            this.shutdownDateEdit.EditValue = new System.DateTime(2019, 12, 20, 17, 0, 0, 0);
            this.shutdownDateEdit.Location = new System.Drawing.Point(131, 365);
            this.shutdownDateEdit.MaximumSize = new System.Drawing.Size(64, 0);
            this.shutdownDateEdit.MinimumSize = new System.Drawing.Size(64, 0);
            this.shutdownDateEdit.Name = "shutdownDateEdit";
            this.shutdownDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.shutdownDateEdit.Properties.DisplayFormat.FormatString = "t";
            this.shutdownDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.shutdownDateEdit.Properties.EditFormat.FormatString = "t";
            this.shutdownDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.shutdownDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.shutdownDateEdit.Properties.Mask.EditMask = "HH:mm";
            this.shutdownDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.shutdownDateEdit.Size = new System.Drawing.Size(64, 22);
            this.shutdownDateEdit.StyleController = this.layoutControl1;
            this.shutdownDateEdit.TabIndex = 20;
            this.shutdownDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shutdownDateEdit_KeyDown);
            // 
            // utilityPointLabel
            // 
            this.utilityPointLabel.Appearance.Options.UseTextOptions = true;
            this.utilityPointLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.utilityPointLabel.Location = new System.Drawing.Point(34, 461);
            this.utilityPointLabel.Name = "utilityPointLabel";
            this.utilityPointLabel.Size = new System.Drawing.Size(107, 15);
            this.utilityPointLabel.StyleController = this.layoutControl1;
            this.utilityPointLabel.TabIndex = 1;
            this.utilityPointLabel.Text = "ユーティリティ計測点：";
            // 
            // utilityPointToolTipLabel
            // 
            this.utilityPointToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("utilityPointToolTipLabel.ImageOptions.Image")));
            this.utilityPointToolTipLabel.Location = new System.Drawing.Point(145, 461);
            this.utilityPointToolTipLabel.Name = "utilityPointToolTipLabel";
            this.utilityPointToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.utilityPointToolTipLabel.StyleController = this.layoutControl1;
            this.utilityPointToolTipLabel.TabIndex = 12;
            // 
            // measurePointTxt
            // 
            this.measurePointTxt.AllowDrop = true;
            this.measurePointTxt.Location = new System.Drawing.Point(54, 481);
            this.measurePointTxt.Name = "measurePointTxt";
            this.measurePointTxt.Properties.ReadOnly = true;
            this.measurePointTxt.Size = new System.Drawing.Size(330, 22);
            this.measurePointTxt.StyleController = this.layoutControl1;
            this.measurePointTxt.TabIndex = 4;
            this.measurePointTxt.EditValueChanged += new System.EventHandler(this.measurePointTxt_EditValueChanged);
            this.measurePointTxt.DragDrop += new System.Windows.Forms.DragEventHandler(this.measurePointTxt_DragDrop);
            this.measurePointTxt.DragEnter += new System.Windows.Forms.DragEventHandler(this.measurePointTxt_DragEnter);
            this.measurePointTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.measurePointTxt_KeyUp);
            // 
            // measurePointTreeList
            // 
            this.measurePointTreeList.AllowDrop = true;
            this.measurePointTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.unitColumn});
            this.measurePointTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.measurePointTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(802, 455, 260, 242);
            this.measurePointTreeList.Location = new System.Drawing.Point(422, 189);
            this.measurePointTreeList.Name = "measurePointTreeList";
            this.measurePointTreeList.OptionsBehavior.Editable = false;
            this.measurePointTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
            this.measurePointTreeList.OptionsFilter.AllowFilterEditor = false;
            this.measurePointTreeList.OptionsFind.AllowFindPanel = false;
            this.measurePointTreeList.OptionsMenu.EnableColumnMenu = false;
            this.measurePointTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.measurePointTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.measurePointTreeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.measurePointTreeList.OptionsView.ShowHorzLines = false;
            this.measurePointTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.measurePointTreeList.OptionsView.ShowIndicator = false;
            this.measurePointTreeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.measurePointTreeList.OptionsView.ShowVertLines = false;
            this.measurePointTreeList.Size = new System.Drawing.Size(787, 324);
            this.measurePointTreeList.TabIndex = 6;
            this.measurePointTreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.measurePointTreeList_CalcNodeDragImageIndex);
            this.measurePointTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.measurePointTreeList_DragOver);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "計測点名称";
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
            this.typeColumn.Caption = "計測点種別";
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
            this.unitColumn.Caption = "計測点単位";
            this.unitColumn.FieldName = "point_unit";
            this.unitColumn.Name = "unitColumn";
            this.unitColumn.OptionsColumn.AllowMove = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 61;
            // 
            // breakTimeLabel
            // 
            this.breakTimeLabel.Appearance.Options.UseTextOptions = true;
            this.breakTimeLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.breakTimeLabel.Location = new System.Drawing.Point(24, 1009);
            this.breakTimeLabel.Name = "breakTimeLabel";
            this.breakTimeLabel.Size = new System.Drawing.Size(60, 15);
            this.breakTimeLabel.StyleController = this.layoutControl1;
            this.breakTimeLabel.TabIndex = 1;
            this.breakTimeLabel.Text = "休憩時間：";
            // 
            // breakTimeToolTipLabel
            // 
            this.breakTimeToolTipLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("breakTimeToolTipLabel.ImageOptions.Image")));
            this.breakTimeToolTipLabel.Location = new System.Drawing.Point(88, 1009);
            this.breakTimeToolTipLabel.Name = "breakTimeToolTipLabel";
            this.breakTimeToolTipLabel.Size = new System.Drawing.Size(16, 16);
            this.breakTimeToolTipLabel.StyleController = this.layoutControl1;
            this.breakTimeToolTipLabel.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this.labelControl3.Location = new System.Drawing.Point(36, 617);
            this.labelControl3.Name = "labelControl3";
        }
    }
}

namespace EdgeApp.SettingDiagnosis
{
    partial class SettingDiagnosis
    {
        private void InitializeComponentPart6()
        {
            this.barButtonItem4.Name = "barButtonItem4";
            this.measurementStaticItem.Caption = "　";
            this.measurementStaticItem.Id = 8;
            this.measurementStaticItem.Name = "measurementStaticItem";
            this.changeButtonItem.Caption = "計測点の変更";
            this.changeButtonItem.Id = 1;
            this.changeButtonItem.Name = "changeButtonItem";
            this.changeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.changeButtonItem_ItemClick);
            this.deleteButtonItem.Caption = "計測点の削除";
            this.deleteButtonItem.Id = 2;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButtonItem_ItemClick);
            this.lineIdRemove.Caption = "診断対象の削除";
            this.lineIdRemove.Id = 3;
            this.lineIdRemove.Name = "lineIdRemove";
            this.lineIdRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lineIdRemove_ItemClick);
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.measuringPointGroup});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            this.measuringPointGroup.ItemLinks.Add(this.registrationOfMeasurementPointsButton);
            this.measuringPointGroup.ItemLinks.Add(this.changeOfMeasurementPointButton);
            this.measuringPointGroup.ItemLinks.Add(this.deleteMeasurementPointButton);
            this.measuringPointGroup.ItemLinks.Add(this.measurementStaticItem);
            this.measuringPointGroup.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.measuringPointGroup.Name = "measuringPointGroup";
            this.measuringPointGroup.ShowCaptionButton = false;
            this.measuringPointGroup.Text = "計測点";
            // 
            // resetEnergyLossDiagnosisSettingPage
            // 
            this.resetEnergyLossDiagnosisSettingPage.Caption = "評価リセット";
            this.resetEnergyLossDiagnosisSettingPage.Controls.Add(this.layoutControl6);
            this.resetEnergyLossDiagnosisSettingPage.Name = "resetEnergyLossDiagnosisSettingPage";
            this.resetEnergyLossDiagnosisSettingPage.Size = new System.Drawing.Size(1477, 852);
            // 
            // layoutControl6
            // 
            this.layoutControl6.AllowCustomization = false;
            this.layoutControl6.Controls.Add(this.groupControl3);
            this.layoutControl6.Controls.Add(this.labelControl5);
            this.layoutControl6.Controls.Add(this.groupControl2);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup12;
            this.layoutControl6.Size = new System.Drawing.Size(1477, 852);
            this.layoutControl6.TabIndex = 12;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupControl3.Controls.Add(this.layoutControl7);
            this.groupControl3.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl3.Location = new System.Drawing.Point(12, 85);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(1453, 755);
            this.groupControl3.TabIndex = 11;
            this.groupControl3.Text = "設備・省エネ視点ごとに評価をリセットします。";
            // 
            // layoutControl7
            // 
            this.layoutControl7.AllowCustomization = false;
            this.layoutControl7.Controls.Add(this.groupControl5);
            this.layoutControl7.Controls.Add(this.splitContainerControl3);
            this.layoutControl7.Controls.Add(this.labelControl28);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 20);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup13;
            this.layoutControl7.Size = new System.Drawing.Size(1453, 735);
            this.layoutControl7.TabIndex = 13;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // groupControl5
            // 
            this.groupControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl5.Controls.Add(this.partUpdateButton);
            this.groupControl5.Location = new System.Drawing.Point(12, 641);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.ShowCaption = false;
            this.groupControl5.Size = new System.Drawing.Size(1429, 82);
            this.groupControl5.TabIndex = 14;
            this.groupControl5.Text = "groupControl5";
            // 
            // partUpdateButton
            // 
            this.partUpdateButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.partUpdateButton.Enabled = false;
            this.partUpdateButton.Location = new System.Drawing.Point(1325, 14);
            this.partUpdateButton.Name = "partUpdateButton";
            this.partUpdateButton.Size = new System.Drawing.Size(97, 22);
            this.partUpdateButton.TabIndex = 5;
            this.partUpdateButton.Text = "実行";
            this.partUpdateButton.Click += new System.EventHandler(this.resetButtonFromEquipmentSetting_Click);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Location = new System.Drawing.Point(12, 31);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.layoutControl8);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.layoutControl9);
            this.splitContainerControl3.Panel2.MinSize = 400;
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(1429, 606);
            this.splitContainerControl3.SplitterPosition = 210;
            this.splitContainerControl3.TabIndex = 16;
            // 
            // layoutControl8
            // 
            this.layoutControl8.AllowCustomization = false;
            this.layoutControl8.Controls.Add(this.labelControl30);
            this.layoutControl8.Controls.Add(this.evaluateInfogridControl);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Location = new System.Drawing.Point(0, 0);
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.Root = this.layoutControlGroup14;
            this.layoutControl8.Size = new System.Drawing.Size(210, 606);
            this.layoutControl8.TabIndex = 14;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Options.UseTextOptions = true;
            this.labelControl30.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.labelControl30.Location = new System.Drawing.Point(12, 12);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(24, 15);
            this.labelControl30.StyleController = this.layoutControl8;
            this.labelControl30.TabIndex = 2;
            this.labelControl30.Text = "設備";
            // 
            // evaluateInfogridControl
            // 
            this.evaluateInfogridControl.Location = new System.Drawing.Point(12, 31);
            this.evaluateInfogridControl.MainView = this.evaluateInfoGridView;
            this.evaluateInfogridControl.Name = "evaluateInfogridControl";
            this.evaluateInfogridControl.Size = new System.Drawing.Size(186, 563);
            this.evaluateInfogridControl.TabIndex = 4;
            this.evaluateInfogridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.evaluateInfoGridView,
            this.gridView2});
            // 
            // evaluateInfoGridView
            // 
            this.evaluateInfoGridView.AutoFillColumn = this.lineNameCol;
            this.evaluateInfoGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.lineIdCol,
            this.lineNameCol});
            this.evaluateInfoGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.evaluateInfoGridView.GridControl = this.evaluateInfogridControl;
            this.evaluateInfoGridView.Name = "evaluateInfoGridView";
            this.evaluateInfoGridView.OptionsFind.AllowFindPanel = false;
            this.evaluateInfoGridView.OptionsMenu.EnableColumnMenu = false;
            this.evaluateInfoGridView.OptionsMenu.EnableFooterMenu = false;
            this.evaluateInfoGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.evaluateInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.evaluateInfoGridView.OptionsView.ColumnAutoWidth = false;
            this.evaluateInfoGridView.OptionsView.ShowGroupPanel = false;
            this.evaluateInfoGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.evaluateInfoGridView.OptionsView.ShowIndicator = false;
            this.evaluateInfoGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.evaluateInfoGridView_FocusedRowChanged);
            // 
            // lineNameCol
            // 
            this.lineNameCol.Caption = "設備名";
            this.lineNameCol.FieldName = "line_name";
            this.lineNameCol.Name = "lineNameCol";
            this.lineNameCol.OptionsColumn.AllowEdit = false;
            this.lineNameCol.OptionsColumn.AllowMove = false;
            this.lineNameCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.lineNameCol.OptionsFilter.AllowFilter = false;
            this.lineNameCol.Visible = true;
            this.lineNameCol.VisibleIndex = 1;
            this.lineNameCol.Width = 103;
            // 
            // lineIdCol
            // 
            this.lineIdCol.AppearanceCell.Options.UseTextOptions = true;
            this.lineIdCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lineIdCol.Caption = "ID";
            this.lineIdCol.FieldName = "line_id";
            this.lineIdCol.Name = "lineIdCol";
            this.lineIdCol.OptionsColumn.AllowEdit = false;
            this.lineIdCol.OptionsColumn.AllowMove = false;
            this.lineIdCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.lineIdCol.OptionsFilter.AllowFilter = false;
            this.lineIdCol.Visible = true;
            this.lineIdCol.VisibleIndex = 0;
            this.lineIdCol.Width = 40;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.evaluateInfogridControl;
            this.gridView2.Name = "gridView2";
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup14.GroupBordersVisible = false;
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem38,
            this.layoutControlItem39});
            this.layoutControlGroup14.Name = "layoutControlGroup14";
            this.layoutControlGroup14.Size = new System.Drawing.Size(210, 606);
            this.layoutControlGroup14.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.labelControl30;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(190, 19);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.evaluateInfogridControl;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(190, 567);
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextVisible = false;
            // 
            // layoutControl9
            // 
            this.layoutControl9.AllowCustomization = false;
            this.layoutControl9.Controls.Add(this.groupControl4);
            this.layoutControl9.Controls.Add(this.groupControl1);
            this.layoutControl9.Controls.Add(this.labelControl29);
            this.layoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl9.Location = new System.Drawing.Point(0, 0);
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.Root = this.layoutControlGroup15;
            this.layoutControl9.Size = new System.Drawing.Size(1207, 606);
            this.layoutControl9.TabIndex = 15;
            this.layoutControl9.Text = "layoutControl9";
            // 
            // groupControl4
            // 
            this.groupControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl4.Location = new System.Drawing.Point(12, 215);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.ShowCaption = false;
            this.groupControl4.Size = new System.Drawing.Size(1183, 379);
            this.groupControl4.TabIndex = 16;
            this.groupControl4.Text = "groupControl4";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.checkEdit2);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.checkEdit4);
            this.groupControl1.Controls.Add(this.checkEdit5);
            this.groupControl1.Controls.Add(this.checkEdit6);
            this.groupControl1.Location = new System.Drawing.Point(12, 31);
            this.groupControl1.MaximumSize = new System.Drawing.Size(0, 180);
            this.groupControl1.MinimumSize = new System.Drawing.Size(0, 180);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1183, 180);
            this.groupControl1.TabIndex = 16;
            this.groupControl1.Text = "groupControl1";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(16, 63);
            this.checkEdit3.MenuManager = this.lineInfoBarManager;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "(3-1)ユーティリティ立上時間ロス";
            this.checkEdit3.Size = new System.Drawing.Size(422, 19);
            this.checkEdit3.TabIndex = 2;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(16, 38);
            this.checkEdit2.MenuManager = this.lineInfoBarManager;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "(2)設備立下時間ロス";
            this.checkEdit2.Size = new System.Drawing.Size(422, 19);
            this.checkEdit2.TabIndex = 1;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(16, 13);
            this.checkEdit1.MenuManager = this.lineInfoBarManager;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "(1)設備立上時間ロス";
            this.checkEdit1.Size = new System.Drawing.Size(422, 19);
            this.checkEdit1.TabIndex = 0;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // checkEdit4
            // 
            this.checkEdit4.Location = new System.Drawing.Point(16, 88);
            this.checkEdit4.MenuManager = this.lineInfoBarManager;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "(3-2)ユーティリティ立下時間ロス";
            this.checkEdit4.Size = new System.Drawing.Size(422, 19);
            this.checkEdit4.TabIndex = 3;
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // checkEdit5
            // 
            this.checkEdit5.Location = new System.Drawing.Point(16, 138);
            this.checkEdit5.MenuManager = this.lineInfoBarManager;
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Caption = "(5)生産ロス時間割合";
            this.checkEdit5.Size = new System.Drawing.Size(422, 19);
            this.checkEdit5.TabIndex = 4;
            this.checkEdit5.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // checkEdit6
            // 
            this.checkEdit6.Location = new System.Drawing.Point(16, 113);
            this.checkEdit6.MenuManager = this.lineInfoBarManager;
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Caption = "(4)原単位";
            this.checkEdit6.Size = new System.Drawing.Size(422, 19);
            this.checkEdit6.TabIndex = 5;
            this.checkEdit6.CheckedChanged += new System.EventHandler(this.checkEvType_CheckedChanged);
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Options.UseTextOptions = true;
            this.labelControl29.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.labelControl29.Location = new System.Drawing.Point(12, 12);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(55, 15);
            this.labelControl29.StyleController = this.layoutControl9;
            this.labelControl29.TabIndex = 1;
            this.labelControl29.Text = "省エネ視点";
            // 
            // layoutControlGroup15
            // 
            this.layoutControlGroup15.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup15.GroupBordersVisible = false;
            this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem42});
            this.layoutControlGroup15.Name = "layoutControlGroup15";
            this.layoutControlGroup15.Size = new System.Drawing.Size(1207, 606);
            this.layoutControlGroup15.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.labelControl29;
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(1187, 19);
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.groupControl1;
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(1187, 184);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.groupControl4;
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(1187, 383);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Options.UseTextOptions = true;
            this.labelControl28.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.labelControl28.Location = new System.Drawing.Point(12, 12);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(272, 15);
            this.labelControl28.StyleController = this.layoutControl7;
            this.labelControl28.TabIndex = 0;
            this.labelControl28.Text = "設備を選択し、リセットする省エネ視点を選択してください。";
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup13.GroupBordersVisible = false;
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem37,
            this.layoutControlItem43,
            this.layoutControlItem44});
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.Size = new System.Drawing.Size(1453, 735);
            this.layoutControlGroup13.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.labelControl28;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(1433, 19);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.splitContainerControl3;
            this.layoutControlItem43.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(1433, 610);
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.groupControl5;
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 629);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(1433, 86);
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.labelControl5.Location = new System.Drawing.Point(12, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(226, 15);
            this.labelControl5.StyleController = this.layoutControl6;
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "エネルギーロス要因診断の評価をリセットします。";
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupControl2.Controls.Add(this.simpleButton1);
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Card;
            this.groupControl2.Location = new System.Drawing.Point(12, 21);
            this.groupControl2.MaximumSize = new System.Drawing.Size(0, 60);
            this.groupControl2.MinimumSize = new System.Drawing.Size(0, 60);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1453, 60);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "設備全ての評価をリセットします。";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(0, 25);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "実行";
            this.simpleButton1.Click += new System.EventHandler(this.allUpdateButton_Click);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem46});
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
            this.layoutControlGroup12.Size = new System.Drawing.Size(1477, 852);
            this.layoutControlGroup12.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.labelControl5;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(1457, 19);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.groupControl2;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(1457, 64);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.groupControl3;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 83);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(1457, 759);
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(728, 832);
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(133, 15);
            // 
            // emptySpaceItem20
            // 
            this.emptySpaceItem20.AllowHotTrack = false;
            this.emptySpaceItem20.Location = new System.Drawing.Point(728, 0);
            this.emptySpaceItem20.Name = "emptySpaceItem20";
            this.emptySpaceItem20.Size = new System.Drawing.Size(729, 832);
            this.emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem27
            // 
            this.emptySpaceItem27.AllowHotTrack = false;
            this.emptySpaceItem27.CustomizationFormText = "emptySpaceItem22";
            this.emptySpaceItem27.Location = new System.Drawing.Point(0, 208);
            this.emptySpaceItem27.Name = "emptySpaceItem27";
            this.emptySpaceItem27.Size = new System.Drawing.Size(1457, 624);
            this.emptySpaceItem27.Text = "emptySpaceItem22";
            this.emptySpaceItem27.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem28
            // 
            this.emptySpaceItem28.AllowHotTrack = false;
            this.emptySpaceItem28.Location = new System.Drawing.Point(0, 414);
            this.emptySpaceItem28.Name = "emptySpaceItem28";
            this.emptySpaceItem28.Size = new System.Drawing.Size(1284, 414);
            this.emptySpaceItem28.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(16, 55);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(1445, 22);
            this.simpleButton4.TabIndex = 4;
            this.simpleButton4.Text = "simpleButton4";
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(1473, 828);
            // 
            // textEdit11
            // 
            this.textEdit11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit11.Location = new System.Drawing.Point(1375, 53);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.MaxLength = 24;
            this.textEdit11.Size = new System.Drawing.Size(78, 22);
            this.textEdit11.TabIndex = 0;
            // 
            // emptySpaceItem23
            // 
            this.emptySpaceItem23.AllowHotTrack = false;
            this.emptySpaceItem23.Location = new System.Drawing.Point(50, 75);
            this.emptySpaceItem23.Name = "emptySpaceItem23";
            this.emptySpaceItem23.Size = new System.Drawing.Size(1403, 19);
            this.emptySpaceItem23.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(1440, 43);
            // 
            // lineInfoPopupMenu
            // 
            this.lineInfoPopupMenu.ItemLinks.Add(this.lineDeleteBarItem);
            this.lineInfoPopupMenu.Name = "lineInfoPopupMenu";
            this.lineInfoPopupMenu.Ribbon = this.ribbonControl1;
            // 
            // measurementPopupMenu
            // 
            this.measurementPopupMenu.ItemLinks.Add(this.changeButtonItem);
            this.measurementPopupMenu.ItemLinks.Add(this.deleteButtonItem);
            this.measurementPopupMenu.Name = "measurementPopupMenu";
            this.measurementPopupMenu.Ribbon = this.ribbonControl1;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // emptySpaceItem26
            // 
            this.emptySpaceItem26.AllowHotTrack = false;
            this.emptySpaceItem26.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem26.Location = new System.Drawing.Point(0, 1197);
            this.emptySpaceItem26.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem26.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem26.Name = "emptySpaceItem26";
            this.emptySpaceItem26.Size = new System.Drawing.Size(1213, 10);
            this.emptySpaceItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem26.Text = "emptySpaceItem13";
            this.emptySpaceItem26.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem29
            // 
            this.emptySpaceItem29.AllowHotTrack = false;
            this.emptySpaceItem29.Location = new System.Drawing.Point(968, 0);
            this.emptySpaceItem29.Name = "emptySpaceItem29";
            this.emptySpaceItem29.Size = new System.Drawing.Size(10, 49);
            this.emptySpaceItem29.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SettingDiagnosis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingDiagnosisPane);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SettingDiagnosis";
            this.Size = new System.Drawing.Size(1600, 900);
            this.Load += new System.EventHandler(this.SettingDiagnosis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.settingDiagnosisPane)).EndInit();
            this.settingDiagnosisPane.ResumeLayout(false);
            this.diagnosticTargetSettingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLeftImprovement)).EndInit();
            this.layoutControlLeftImprovement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisTargetGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diagnosisTargetDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_duringNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineInfoBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eneThshCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPeriod)).EndInit();
            this.panelControlPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFromDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productNumNoneExistCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productionPointText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productNumExistCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shutdownDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurePointTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taktTimeTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMaskTimeTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shutDownMaskTimeTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shiftTimeTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidayPrdcNumTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eneThshValueTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilThshValueTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilThshCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointLabelLayoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointHintLayoutItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.energyPointLayoutItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilityPointToolTipLayoutItem8)).EndInit();
        }
    }
}

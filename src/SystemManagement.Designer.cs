namespace EdgeApp
{
    partial class SystemManagement
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemManagement));
            this.backupAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.restorePathLabel = new DevExpress.XtraEditors.LabelControl();
            this.backupFreeCapacityLabel = new DevExpress.XtraEditors.LabelControl();
            this.backupPathLabel = new DevExpress.XtraEditors.LabelControl();
            this.restoreButton = new DevExpress.XtraEditors.SimpleButton();
            this.restoreContentsLabel = new DevExpress.XtraEditors.LabelControl();
            this.backupNeedCapacityLabel = new DevExpress.XtraEditors.LabelControl();
            this.backupButton = new DevExpress.XtraEditors.SimpleButton();
            this.backupContentsLabel = new DevExpress.XtraEditors.LabelControl();
            this.backupSettingCheck = new DevExpress.XtraEditors.CheckEdit();
            this.restoreSettingCheck = new DevExpress.XtraEditors.CheckEdit();
            this.restoreAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.backupPathText = new DevExpress.XtraEditors.TextEdit();
            this.backupPathButton = new DevExpress.XtraEditors.SimpleButton();
            this.restorePathText = new DevExpress.XtraEditors.TextEdit();
            this.restorePathButton = new DevExpress.XtraEditors.SimpleButton();
            this.restoreNeedCapacityLabel = new DevExpress.XtraEditors.LabelControl();
            this.restoreFreeCapacityLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.backupLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backupFreeCapacityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.backupNeedCapacityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.restoreLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.restoreNeedCapacityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.restoreFreeCapacityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.managementPanel = new DevExpress.XtraBars.Navigation.NavigationPane();
            this.backupPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.waitPanel = new DevExpress.XtraEditors.PanelControl();
            this.connectingProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.actionLogPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.logGrid = new DevExpress.XtraGrid.GridControl();
            this.logView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.info01GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.info02GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.selectButton = new DevExpress.XtraEditors.SimpleButton();
            this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.settingButton = new DevExpress.XtraEditors.SimpleButton();
            this.outputButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.periodLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.startLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.endLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveLogFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backupFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.backupAllCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupSettingCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreSettingCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreAllCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupPathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restorePathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFreeCapacityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupNeedCapacityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreNeedCapacityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreFreeCapacityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.managementPanel)).BeginInit();
            this.managementPanel.SuspendLayout();
            this.backupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitPanel)).BeginInit();
            this.waitPanel.SuspendLayout();
            this.actionLogPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            this.SuspendLayout();
            // 
            // backupAllCheck
            // 
            this.backupAllCheck.Location = new System.Drawing.Point(164, 132);
            this.backupAllCheck.Name = "backupAllCheck";
            this.backupAllCheck.Properties.Caption = "設定値＋データ";
            this.backupAllCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.backupAllCheck.Properties.RadioGroupIndex = 1;
            this.backupAllCheck.Size = new System.Drawing.Size(126, 19);
            this.backupAllCheck.StyleController = this.layoutControl1;
            this.backupAllCheck.TabIndex = 2;
            this.backupAllCheck.TabStop = false;
            this.backupAllCheck.CheckedChanged += new System.EventHandler(this.backupCheck_CheckedChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.restorePathLabel);
            this.layoutControl1.Controls.Add(this.backupFreeCapacityLabel);
            this.layoutControl1.Controls.Add(this.backupPathLabel);
            this.layoutControl1.Controls.Add(this.restoreButton);
            this.layoutControl1.Controls.Add(this.restoreContentsLabel);
            this.layoutControl1.Controls.Add(this.backupNeedCapacityLabel);
            this.layoutControl1.Controls.Add(this.backupButton);
            this.layoutControl1.Controls.Add(this.backupContentsLabel);
            this.layoutControl1.Controls.Add(this.backupSettingCheck);
            this.layoutControl1.Controls.Add(this.backupAllCheck);
            this.layoutControl1.Controls.Add(this.restoreSettingCheck);
            this.layoutControl1.Controls.Add(this.restoreAllCheck);
            this.layoutControl1.Controls.Add(this.backupPathText);
            this.layoutControl1.Controls.Add(this.backupPathButton);
            this.layoutControl1.Controls.Add(this.restorePathText);
            this.layoutControl1.Controls.Add(this.restorePathButton);
            this.layoutControl1.Controls.Add(this.restoreNeedCapacityLabel);
            this.layoutControl1.Controls.Add(this.restoreFreeCapacityLabel);
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 64, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(727, 454);
            this.layoutControl1.TabIndex = 19;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // restorePathLabel
            // 
            this.restorePathLabel.Location = new System.Drawing.Point(24, 250);
            this.restorePathLabel.Name = "restorePathLabel";
            this.restorePathLabel.Size = new System.Drawing.Size(182, 15);
            this.restorePathLabel.StyleController = this.layoutControl1;
            this.restorePathLabel.TabIndex = 23;
            this.restorePathLabel.Text = "リストア元のフォルダを指定してください。";
            // 
            // backupFreeCapacityLabel
            // 
            this.backupFreeCapacityLabel.Location = new System.Drawing.Point(421, 63);
            this.backupFreeCapacityLabel.Name = "backupFreeCapacityLabel";
            this.backupFreeCapacityLabel.Size = new System.Drawing.Size(282, 24);
            this.backupFreeCapacityLabel.StyleController = this.layoutControl1;
            this.backupFreeCapacityLabel.TabIndex = 22;
            this.backupFreeCapacityLabel.Text = "（ストレージ空き容量：〇〇GB）";
            this.backupFreeCapacityLabel.UseMnemonic = false;
            // 
            // backupPathLabel
            // 
            this.backupPathLabel.Location = new System.Drawing.Point(24, 44);
            this.backupPathLabel.Name = "backupPathLabel";
            this.backupPathLabel.Size = new System.Drawing.Size(199, 15);
            this.backupPathLabel.StyleController = this.layoutControl1;
            this.backupPathLabel.TabIndex = 19;
            this.backupPathLabel.Text = "バックアップ先のフォルダを指定してください。";
            // 
            // restoreButton
            // 
            this.restoreButton.Enabled = false;
            this.restoreButton.Location = new System.Drawing.Point(24, 373);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(138, 24);
            this.restoreButton.StyleController = this.layoutControl1;
            this.restoreButton.TabIndex = 6;
            this.restoreButton.Text = "リストア";
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // restoreContentsLabel
            // 
            this.restoreContentsLabel.Location = new System.Drawing.Point(24, 308);
            this.restoreContentsLabel.Name = "restoreContentsLabel";
            this.restoreContentsLabel.Size = new System.Drawing.Size(250, 15);
            this.restoreContentsLabel.StyleController = this.layoutControl1;
            this.restoreContentsLabel.TabIndex = 11;
            this.restoreContentsLabel.Text = "リストア内容を選択後、リストアボタンを押してください。";
            // 
            // backupNeedCapacityLabel
            // 
            this.backupNeedCapacityLabel.Location = new System.Drawing.Point(421, 132);
            this.backupNeedCapacityLabel.Name = "backupNeedCapacityLabel";
            this.backupNeedCapacityLabel.Size = new System.Drawing.Size(282, 20);
            this.backupNeedCapacityLabel.StyleController = this.layoutControl1;
            this.backupNeedCapacityLabel.TabIndex = 18;
            this.backupNeedCapacityLabel.Text = "（必要空き容量：〇〇GB）";
            this.backupNeedCapacityLabel.Visible = false;
            // 
            // backupButton
            // 
            this.backupButton.Enabled = false;
            this.backupButton.Location = new System.Drawing.Point(24, 167);
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new System.Drawing.Size(138, 24);
            this.backupButton.StyleController = this.layoutControl1;
            this.backupButton.TabIndex = 3;
            this.backupButton.Text = "バックアップ";
            this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
            // 
            // backupContentsLabel
            // 
            this.backupContentsLabel.Location = new System.Drawing.Point(24, 102);
            this.backupContentsLabel.Name = "backupContentsLabel";
            this.backupContentsLabel.Size = new System.Drawing.Size(284, 15);
            this.backupContentsLabel.StyleController = this.layoutControl1;
            this.backupContentsLabel.TabIndex = 6;
            this.backupContentsLabel.Text = "バックアップ内容を選択後、バックアップボタンを押してください。";
            // 
            // backupSettingCheck
            // 
            this.backupSettingCheck.Location = new System.Drawing.Point(24, 132);
            this.backupSettingCheck.Name = "backupSettingCheck";
            this.backupSettingCheck.Properties.Caption = "設定値";
            this.backupSettingCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.backupSettingCheck.Properties.RadioGroupIndex = 1;
            this.backupSettingCheck.Size = new System.Drawing.Size(106, 19);
            this.backupSettingCheck.StyleController = this.layoutControl1;
            this.backupSettingCheck.TabIndex = 1;
            this.backupSettingCheck.TabStop = false;
            this.backupSettingCheck.CheckedChanged += new System.EventHandler(this.backupCheck_CheckedChanged);
            // 
            // restoreSettingCheck
            // 
            this.restoreSettingCheck.Location = new System.Drawing.Point(24, 338);
            this.restoreSettingCheck.Name = "restoreSettingCheck";
            this.restoreSettingCheck.Properties.Caption = "設定値";
            this.restoreSettingCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.restoreSettingCheck.Properties.RadioGroupIndex = 2;
            this.restoreSettingCheck.Size = new System.Drawing.Size(106, 19);
            this.restoreSettingCheck.StyleController = this.layoutControl1;
            this.restoreSettingCheck.TabIndex = 1;
            this.restoreSettingCheck.TabStop = false;
            this.restoreSettingCheck.CheckedChanged += new System.EventHandler(this.restoreCheck_CheckedChanged);
            // 
            // restoreAllCheck
            // 
            this.restoreAllCheck.Location = new System.Drawing.Point(164, 338);
            this.restoreAllCheck.Name = "restoreAllCheck";
            this.restoreAllCheck.Properties.Caption = "設定値＋データ";
            this.restoreAllCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.restoreAllCheck.Properties.RadioGroupIndex = 2;
            this.restoreAllCheck.Size = new System.Drawing.Size(126, 19);
            this.restoreAllCheck.StyleController = this.layoutControl1;
            this.restoreAllCheck.TabIndex = 2;
            this.restoreAllCheck.TabStop = false;
            this.restoreAllCheck.CheckedChanged += new System.EventHandler(this.restoreCheck_CheckedChanged);
            // 
            // backupPathText
            // 
            this.backupPathText.Location = new System.Drawing.Point(24, 63);
            this.backupPathText.Name = "backupPathText";
            this.backupPathText.Properties.ReadOnly = true;
            this.backupPathText.Size = new System.Drawing.Size(365, 22);
            this.backupPathText.StyleController = this.layoutControl1;
            this.backupPathText.TabIndex = 20;
            this.backupPathText.EditValueChanged += new System.EventHandler(this.backupPathText_EditValueChanged);
            // 
            // backupPathButton
            // 
            this.backupPathButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("backupPathButton.ImageOptions.Image")));
            this.backupPathButton.Location = new System.Drawing.Point(393, 63);
            this.backupPathButton.Name = "backupPathButton";
            this.backupPathButton.Size = new System.Drawing.Size(24, 24);
            this.backupPathButton.StyleController = this.layoutControl1;
            this.backupPathButton.TabIndex = 21;
            this.backupPathButton.Click += new System.EventHandler(this.backupPathButton_Click);
            // 
            // restorePathText
            // 
            this.restorePathText.Location = new System.Drawing.Point(24, 269);
            this.restorePathText.Name = "restorePathText";
            this.restorePathText.Properties.ReadOnly = true;
            this.restorePathText.Size = new System.Drawing.Size(365, 22);
            this.restorePathText.StyleController = this.layoutControl1;
            this.restorePathText.TabIndex = 20;
            this.restorePathText.EditValueChanged += new System.EventHandler(this.restorePathText_EditValueChanged);
            // 
            // restorePathButton
            // 
            this.restorePathButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("restorePathButton.ImageOptions.Image")));
            this.restorePathButton.Location = new System.Drawing.Point(393, 269);
            this.restorePathButton.Name = "restorePathButton";
            this.restorePathButton.Size = new System.Drawing.Size(24, 24);
            this.restorePathButton.StyleController = this.layoutControl1;
            this.restorePathButton.TabIndex = 21;
            this.restorePathButton.Click += new System.EventHandler(this.restorePathButton_Click);
            // 
            // restoreNeedCapacityLabel
            // 
            this.restoreNeedCapacityLabel.Location = new System.Drawing.Point(421, 269);
            this.restoreNeedCapacityLabel.Name = "restoreNeedCapacityLabel";
            this.restoreNeedCapacityLabel.Size = new System.Drawing.Size(282, 24);
            this.restoreNeedCapacityLabel.StyleController = this.layoutControl1;
            this.restoreNeedCapacityLabel.TabIndex = 18;
            this.restoreNeedCapacityLabel.Text = "（必要空き容量：〇〇GB）";
            this.restoreNeedCapacityLabel.Visible = false;
            // 
            // restoreFreeCapacityLabel
            // 
            this.restoreFreeCapacityLabel.Location = new System.Drawing.Point(421, 338);
            this.restoreFreeCapacityLabel.Name = "restoreFreeCapacityLabel";
            this.restoreFreeCapacityLabel.Size = new System.Drawing.Size(282, 20);
            this.restoreFreeCapacityLabel.StyleController = this.layoutControl1;
            this.restoreFreeCapacityLabel.TabIndex = 22;
            this.restoreFreeCapacityLabel.Text = "（ストレージ空き容量：〇〇GB）";
            this.restoreFreeCapacityLabel.UseMnemonic = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.backupLayout,
            this.restoreLayout,
            this.emptySpaceItem1,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(727, 454);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // backupLayout
            // 
            this.backupLayout.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.backupLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.backupFreeCapacityLayout,
            this.layoutControlItem3,
            this.emptySpaceItem6,
            this.backupNeedCapacityLayout});
            this.backupLayout.Location = new System.Drawing.Point(0, 0);
            this.backupLayout.Name = "backupLayout";
            this.backupLayout.Size = new System.Drawing.Size(707, 195);
            this.backupLayout.Text = "バックアップ";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.backupContentsLabel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem1.Size = new System.Drawing.Size(683, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.backupSettingCheck;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(140, 35);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(140, 35);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 32, 2, 13);
            this.layoutControlItem2.Size = new System.Drawing.Size(140, 35);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.backupButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(142, 28);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(142, 28);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(142, 28);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(142, 123);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(24, 2);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(541, 28);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.backupPathLabel;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(683, 19);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.backupPathText;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(369, 39);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(369, 39);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem11.Size = new System.Drawing.Size(369, 39);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.backupPathButton;
            this.layoutControlItem12.Location = new System.Drawing.Point(369, 19);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(28, 39);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(28, 39);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem12.Size = new System.Drawing.Size(28, 39);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // backupFreeCapacityLayout
            // 
            this.backupFreeCapacityLayout.Control = this.backupFreeCapacityLabel;
            this.backupFreeCapacityLayout.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.backupFreeCapacityLayout.Location = new System.Drawing.Point(397, 19);
            this.backupFreeCapacityLayout.MinSize = new System.Drawing.Size(172, 31);
            this.backupFreeCapacityLayout.Name = "backupFreeCapacityLayout";
            this.backupFreeCapacityLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.backupFreeCapacityLayout.Size = new System.Drawing.Size(286, 39);
            this.backupFreeCapacityLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.backupFreeCapacityLayout.TextSize = new System.Drawing.Size(0, 0);
            this.backupFreeCapacityLayout.TextVisible = false;
            this.backupFreeCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.backupAllCheck;
            this.layoutControlItem3.Location = new System.Drawing.Point(140, 88);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(160, 35);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(160, 35);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 32, 2, 13);
            this.layoutControlItem3.Size = new System.Drawing.Size(160, 35);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(300, 88);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(97, 35);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(97, 35);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(97, 35);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // backupNeedCapacityLayout
            // 
            this.backupNeedCapacityLayout.Control = this.backupNeedCapacityLabel;
            this.backupNeedCapacityLayout.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.backupNeedCapacityLayout.Location = new System.Drawing.Point(397, 88);
            this.backupNeedCapacityLayout.MinSize = new System.Drawing.Size(129, 31);
            this.backupNeedCapacityLayout.Name = "backupNeedCapacityLayout";
            this.backupNeedCapacityLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.backupNeedCapacityLayout.Size = new System.Drawing.Size(286, 35);
            this.backupNeedCapacityLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.backupNeedCapacityLayout.TextSize = new System.Drawing.Size(0, 0);
            this.backupNeedCapacityLayout.TextVisible = false;
            this.backupNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // restoreLayout
            // 
            this.restoreLayout.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.restoreLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem3,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem5,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.restoreNeedCapacityLayout,
            this.restoreFreeCapacityLayout});
            this.restoreLayout.Location = new System.Drawing.Point(0, 206);
            this.restoreLayout.Name = "restoreLayout";
            this.restoreLayout.Size = new System.Drawing.Size(707, 195);
            this.restoreLayout.Text = "リストア";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.restoreContentsLabel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem6.Size = new System.Drawing.Size(683, 30);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.restoreButton;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(142, 28);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(142, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(142, 28);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(142, 123);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(24, 2);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(541, 28);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.restoreSettingCheck;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(140, 35);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(140, 35);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 32, 2, 13);
            this.layoutControlItem8.Size = new System.Drawing.Size(140, 35);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.restoreAllCheck;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem9.Location = new System.Drawing.Point(140, 88);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(160, 35);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(160, 35);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 32, 2, 13);
            this.layoutControlItem9.Size = new System.Drawing.Size(160, 35);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem5.Location = new System.Drawing.Point(300, 88);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(97, 35);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(97, 35);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(97, 35);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.restorePathLabel;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(683, 19);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.restorePathText;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(369, 39);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(369, 39);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem15.Size = new System.Drawing.Size(369, 39);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.restorePathButton;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem16.Location = new System.Drawing.Point(369, 19);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(28, 39);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(28, 39);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.layoutControlItem16.Size = new System.Drawing.Size(28, 39);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // restoreNeedCapacityLayout
            // 
            this.restoreNeedCapacityLayout.Control = this.restoreNeedCapacityLabel;
            this.restoreNeedCapacityLayout.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.restoreNeedCapacityLayout.CustomizationFormText = "layoutControlItem4";
            this.restoreNeedCapacityLayout.Location = new System.Drawing.Point(397, 19);
            this.restoreNeedCapacityLayout.MinSize = new System.Drawing.Size(150, 31);
            this.restoreNeedCapacityLayout.Name = "restoreNeedCapacityLayout";
            this.restoreNeedCapacityLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.restoreNeedCapacityLayout.Size = new System.Drawing.Size(286, 39);
            this.restoreNeedCapacityLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.restoreNeedCapacityLayout.TextSize = new System.Drawing.Size(0, 0);
            this.restoreNeedCapacityLayout.TextVisible = false;
            this.restoreNeedCapacityLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // restoreFreeCapacityLayout
            // 
            this.restoreFreeCapacityLayout.Control = this.restoreFreeCapacityLabel;
            this.restoreFreeCapacityLayout.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.restoreFreeCapacityLayout.CustomizationFormText = "layoutControlItem13";
            this.restoreFreeCapacityLayout.Location = new System.Drawing.Point(397, 88);
            this.restoreFreeCapacityLayout.MinSize = new System.Drawing.Size(172, 31);
            this.restoreFreeCapacityLayout.Name = "restoreFreeCapacityLayout";
            this.restoreFreeCapacityLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 13);
            this.restoreFreeCapacityLayout.Size = new System.Drawing.Size(286, 35);
            this.restoreFreeCapacityLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.restoreFreeCapacityLayout.TextSize = new System.Drawing.Size(0, 0);
            this.restoreFreeCapacityLayout.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 195);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(707, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 401);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(24, 2);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(707, 33);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // managementPanel
            // 
            this.managementPanel.Controls.Add(this.backupPage);
            this.managementPanel.Controls.Add(this.actionLogPage);
            this.managementPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managementPanel.Location = new System.Drawing.Point(0, 0);
            this.managementPanel.Name = "managementPanel";
            this.managementPanel.PageProperties.ShowCollapseButton = false;
            this.managementPanel.PageProperties.ShowExpandButton = false;
            this.managementPanel.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.backupPage,
            this.actionLogPage});
            this.managementPanel.RegularSize = new System.Drawing.Size(850, 666);
            this.managementPanel.SelectedPage = this.backupPage;
            this.managementPanel.Size = new System.Drawing.Size(850, 666);
            this.managementPanel.TabIndex = 20;
            this.managementPanel.StateChanging += new DevExpress.XtraBars.Navigation.StateChangingEventHandler(this.managementPanel_StateChanging);
            this.managementPanel.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.managementPanel_SelectedPageChanged);
            // 
            // backupPage
            // 
            this.backupPage.Caption = "バックアップ/リストア";
            this.backupPage.Controls.Add(this.waitPanel);
            this.backupPage.Controls.Add(this.layoutControl1);
            this.backupPage.Name = "backupPage";
            this.backupPage.Size = new System.Drawing.Size(723, 618);
            // 
            // waitPanel
            // 
            this.waitPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.waitPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.waitPanel.Controls.Add(this.connectingProgressPanel);
            this.waitPanel.Location = new System.Drawing.Point(325, 249);
            this.waitPanel.Name = "waitPanel";
            this.waitPanel.Size = new System.Drawing.Size(79, 74);
            this.waitPanel.TabIndex = 21;
            this.waitPanel.Visible = false;
            // 
            // connectingProgressPanel
            // 
            this.connectingProgressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.connectingProgressPanel.Appearance.Options.UseBackColor = true;
            this.connectingProgressPanel.BarAnimationElementThickness = 2;
            this.connectingProgressPanel.Caption = "";
            this.connectingProgressPanel.Description = "";
            this.connectingProgressPanel.Location = new System.Drawing.Point(3, 18);
            this.connectingProgressPanel.Name = "connectingProgressPanel";
            this.connectingProgressPanel.ShowDescription = false;
            this.connectingProgressPanel.Size = new System.Drawing.Size(74, 36);
            this.connectingProgressPanel.TabIndex = 0;
            this.connectingProgressPanel.Text = "progressPanel1";
            // 
            // actionLogPage
            // 
            this.actionLogPage.Caption = "動作ログ";
            this.actionLogPage.Controls.Add(this.layoutControl2);
            this.actionLogPage.Name = "actionLogPage";
            this.actionLogPage.Size = new System.Drawing.Size(723, 618);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.logGrid);
            this.layoutControl2.Controls.Add(this.selectButton);
            this.layoutControl2.Controls.Add(this.startDateEdit);
            this.layoutControl2.Controls.Add(this.endDateEdit);
            this.layoutControl2.Controls.Add(this.settingButton);
            this.layoutControl2.Controls.Add(this.outputButton);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2589, 378, 650, 400);
            this.layoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl2.Root = this.layoutControlGroup4;
            this.layoutControl2.Size = new System.Drawing.Size(723, 618);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // logGrid
            // 
            this.logGrid.Location = new System.Drawing.Point(209, 12);
            this.logGrid.MainView = this.logView;
            this.logGrid.Name = "logGrid";
            this.logGrid.Size = new System.Drawing.Size(502, 566);
            this.logGrid.TabIndex = 5;
            this.logGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.logView});
            // 
            // logView
            // 
            this.logView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dateGridColumn,
            this.eventGridColumn,
            this.info01GridColumn,
            this.info02GridColumn});
            this.logView.GridControl = this.logGrid;
            this.logView.Name = "logView";
            this.logView.OptionsBehavior.Editable = false;
            this.logView.OptionsCustomization.AllowColumnMoving = false;
            this.logView.OptionsFilter.AllowFilterEditor = false;
            this.logView.OptionsFind.AllowFindPanel = false;
            this.logView.OptionsMenu.EnableColumnMenu = false;
            this.logView.OptionsPrint.AutoWidth = false;
            this.logView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.logView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.logView.OptionsView.ColumnAutoWidth = false;
            this.logView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.logView.OptionsView.ShowGroupPanel = false;
            this.logView.OptionsView.ShowIndicator = false;
            // 
            // dateGridColumn
            // 
            this.dateGridColumn.Caption = "日時";
            this.dateGridColumn.DisplayFormat.FormatString = "G";
            this.dateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateGridColumn.FieldName = "logdate";
            this.dateGridColumn.GroupFormat.FormatString = "G";
            this.dateGridColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateGridColumn.Name = "dateGridColumn";
            this.dateGridColumn.Visible = true;
            this.dateGridColumn.VisibleIndex = 0;
            this.dateGridColumn.Width = 140;
            // 
            // eventGridColumn
            // 
            this.eventGridColumn.Caption = "イベント内容";
            this.eventGridColumn.FieldName = "content";
            this.eventGridColumn.Name = "eventGridColumn";
            this.eventGridColumn.Visible = true;
            this.eventGridColumn.VisibleIndex = 1;
            this.eventGridColumn.Width = 150;
            // 
            // info01GridColumn
            // 
            this.info01GridColumn.Caption = "情報1";
            this.info01GridColumn.FieldName = "info_01";
            this.info01GridColumn.Name = "info01GridColumn";
            this.info01GridColumn.Visible = true;
            this.info01GridColumn.VisibleIndex = 2;
            this.info01GridColumn.Width = 150;
            // 
            // info02GridColumn
            // 
            this.info02GridColumn.Caption = "情報2";
            this.info02GridColumn.FieldName = "info_02";
            this.info02GridColumn.Name = "info02GridColumn";
            this.info02GridColumn.Visible = true;
            this.info02GridColumn.VisibleIndex = 3;
            this.info02GridColumn.Width = 150;
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(57, 144);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(136, 24);
            this.selectButton.StyleController = this.layoutControl2;
            this.selectButton.TabIndex = 3;
            this.selectButton.Text = "抽出";
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // startDateEdit
            // 
            this.startDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startDateEdit.EditValue = null;
            this.startDateEdit.Location = new System.Drawing.Point(24, 62);
            this.startDateEdit.Name = "startDateEdit";
            this.startDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateEdit.Properties.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 0, 0);
            this.startDateEdit.Properties.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
            this.startDateEdit.Size = new System.Drawing.Size(157, 22);
            this.startDateEdit.StyleController = this.layoutControl2;
            this.startDateEdit.TabIndex = 0;
            // 
            // endDateEdit
            // 
            this.endDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.endDateEdit.EditValue = null;
            this.endDateEdit.Location = new System.Drawing.Point(24, 106);
            this.endDateEdit.Name = "endDateEdit";
            this.endDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateEdit.Properties.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
            this.endDateEdit.Size = new System.Drawing.Size(157, 22);
            this.endDateEdit.StyleController = this.layoutControl2;
            this.endDateEdit.TabIndex = 2;
            // 
            // settingButton
            // 
            this.settingButton.Location = new System.Drawing.Point(12, 582);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(136, 24);
            this.settingButton.StyleController = this.layoutControl2;
            this.settingButton.TabIndex = 4;
            this.settingButton.Text = "動作ログ設定";
            this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
            // 
            // outputButton
            // 
            this.outputButton.Enabled = false;
            this.outputButton.Location = new System.Drawing.Point(575, 582);
            this.outputButton.Name = "outputButton";
            this.outputButton.Size = new System.Drawing.Size(136, 24);
            this.outputButton.StyleController = this.layoutControl2;
            this.outputButton.TabIndex = 6;
            this.outputButton.Text = "ファイル出力";
            this.outputButton.Click += new System.EventHandler(this.outputButton_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.emptySpaceItem9,
            this.layoutControlItem22,
            this.splitterItem1,
            this.layoutControlGroup5});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(723, 618);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.logGrid;
            this.layoutControlItem19.Location = new System.Drawing.Point(197, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(506, 570);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(197, 570);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(4, 2);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(366, 28);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.outputButton;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(563, 570);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(140, 28);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(185, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 598);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.periodLayout,
            this.emptySpaceItem8,
            this.layoutControlItem20,
            this.emptySpaceItem7,
            this.emptySpaceItem10,
            this.layoutControlItem24});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(185, 598);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // periodLayout
            // 
            this.periodLayout.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.periodLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.startLayout,
            this.endLayout});
            this.periodLayout.Location = new System.Drawing.Point(0, 0);
            this.periodLayout.Name = "periodLayout";
            this.periodLayout.Size = new System.Drawing.Size(185, 132);
            this.periodLayout.Text = "出力期間を指定してください";
            // 
            // startLayout
            // 
            this.startLayout.Control = this.startDateEdit;
            this.startLayout.CustomizationFormText = "開始";
            this.startLayout.Location = new System.Drawing.Point(0, 0);
            this.startLayout.Name = "startLayout";
            this.startLayout.Size = new System.Drawing.Size(161, 44);
            this.startLayout.Text = "開始";
            this.startLayout.TextLocation = DevExpress.Utils.Locations.Top;
            this.startLayout.TextSize = new System.Drawing.Size(24, 15);
            // 
            // endLayout
            // 
            this.endLayout.Control = this.endDateEdit;
            this.endLayout.CustomizationFormText = "終了";
            this.endLayout.Location = new System.Drawing.Point(0, 44);
            this.endLayout.Name = "endLayout";
            this.endLayout.Size = new System.Drawing.Size(161, 44);
            this.endLayout.Text = "終了";
            this.endLayout.TextLocation = DevExpress.Utils.Locations.Top;
            this.endLayout.TextSize = new System.Drawing.Size(24, 15);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 160);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(104, 26);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(185, 410);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.settingButton;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 570);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(140, 28);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(140, 570);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(4, 2);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(45, 28);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 132);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(4, 2);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(45, 28);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.Text = "emptySpaceItem7";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.selectButton;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem24.Location = new System.Drawing.Point(45, 132);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(140, 28);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(140, 28);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "layoutControlItem10";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // SystemManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.managementPanel);
            this.Name = "SystemManagement";
            this.Size = new System.Drawing.Size(850, 666);
            this.Load += new System.EventHandler(this.SystemManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backupAllCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.backupSettingCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreSettingCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreAllCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupPathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restorePathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupFreeCapacityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupNeedCapacityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreNeedCapacityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restoreFreeCapacityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.managementPanel)).EndInit();
            this.managementPanel.ResumeLayout(false);
            this.backupPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waitPanel)).EndInit();
            this.waitPanel.ResumeLayout(false);
            this.actionLogPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit backupAllCheck;
        private DevExpress.XtraEditors.LabelControl backupContentsLabel;
        private DevExpress.XtraEditors.CheckEdit backupSettingCheck;
        private DevExpress.XtraEditors.SimpleButton backupButton;
        private DevExpress.XtraEditors.LabelControl restoreContentsLabel;
        private DevExpress.XtraEditors.LabelControl backupNeedCapacityLabel;
        private DevExpress.XtraEditors.SimpleButton restoreButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup backupLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem backupNeedCapacityLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup restoreLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit restoreSettingCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit restoreAllCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.LabelControl backupPathLabel;
        private DevExpress.XtraEditors.TextEdit backupPathText;
        private DevExpress.XtraEditors.SimpleButton backupPathButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.LabelControl backupFreeCapacityLabel;
        private DevExpress.XtraLayout.LayoutControlItem backupFreeCapacityLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.LabelControl restorePathLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit restorePathText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton restorePathButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.LabelControl restoreNeedCapacityLabel;
        private DevExpress.XtraLayout.LayoutControlItem restoreNeedCapacityLayout;
        private DevExpress.XtraEditors.LabelControl restoreFreeCapacityLabel;
        private DevExpress.XtraLayout.LayoutControlItem restoreFreeCapacityLayout;
        private DevExpress.XtraBars.Navigation.NavigationPane managementPanel;
        private DevExpress.XtraBars.Navigation.NavigationPage backupPage;
        private DevExpress.XtraBars.Navigation.NavigationPage actionLogPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.SimpleButton selectButton;
        private DevExpress.XtraEditors.DateEdit startDateEdit;
        private DevExpress.XtraEditors.DateEdit endDateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup periodLayout;
        private DevExpress.XtraLayout.LayoutControlItem startLayout;
        private DevExpress.XtraLayout.LayoutControlItem endLayout;
        private DevExpress.XtraGrid.GridControl logGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView logView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton settingButton;
        private DevExpress.XtraGrid.Columns.GridColumn dateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn eventGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn info01GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn info02GridColumn;
        private DevExpress.XtraEditors.SimpleButton outputButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.PanelControl waitPanel;
        private DevExpress.XtraWaitForm.ProgressPanel connectingProgressPanel;
        private System.Windows.Forms.SaveFileDialog saveLogFileDialog;
        private System.Windows.Forms.FolderBrowserDialog backupFolderBrowserDialog;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
    }
}

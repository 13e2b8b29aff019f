namespace EdgeApp.Dashboard
{
    partial class ExportSettingForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSettingForm));
            this.folderPathTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.referenceButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.autoSwitchingIntervalGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.automaticSwitchingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.folderPathGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.autoHTMLExportSettingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.dashboardListGridControl = new DevExpress.XtraGrid.GridControl();
            this.dashboardListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.exportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.exportSettingFormMvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.folderPathTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSwitchingIntervalGroupControl)).BeginInit();
            this.autoSwitchingIntervalGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.automaticSwitchingComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPathGroupControl)).BeginInit();
            this.folderPathGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoHTMLExportSettingGroupControl)).BeginInit();
            this.autoHTMLExportSettingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportSettingFormMvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // folderPathTextEdit
            // 
            this.folderPathTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.folderPathTextEdit.Location = new System.Drawing.Point(20, 33);
            this.folderPathTextEdit.Name = "folderPathTextEdit";
            this.folderPathTextEdit.Properties.AllowFocused = false;
            this.folderPathTextEdit.Properties.ReadOnly = true;
            this.folderPathTextEdit.Size = new System.Drawing.Size(380, 22);
            this.folderPathTextEdit.TabIndex = 0;
            // 
            // referenceButton
            // 
            this.referenceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("referenceButton.ImageOptions.Image")));
            this.referenceButton.Location = new System.Drawing.Point(406, 31);
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(25, 25);
            this.referenceButton.TabIndex = 0;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(193, 385);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(117, 22);
            this.okButton.StyleController = this.mainLayoutControl;
            this.okButton.TabIndex = 3;
            this.okButton.Text = "設定";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.cancelButton);
            this.mainLayoutControl.Controls.Add(this.autoSwitchingIntervalGroupControl);
            this.mainLayoutControl.Controls.Add(this.okButton);
            this.mainLayoutControl.Controls.Add(this.folderPathGroupControl);
            this.mainLayoutControl.Controls.Add(this.autoHTMLExportSettingGroupControl);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.layoutControlGroup1;
            this.mainLayoutControl.Size = new System.Drawing.Size(463, 419);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(334, 385);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.mainLayoutControl;
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // autoSwitchingIntervalGroupControl
            // 
            this.autoSwitchingIntervalGroupControl.Controls.Add(this.automaticSwitchingComboBoxEdit);
            this.autoSwitchingIntervalGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.autoSwitchingIntervalGroupControl.Location = new System.Drawing.Point(12, 287);
            this.autoSwitchingIntervalGroupControl.Name = "autoSwitchingIntervalGroupControl";
            this.autoSwitchingIntervalGroupControl.Size = new System.Drawing.Size(439, 94);
            this.autoSwitchingIntervalGroupControl.TabIndex = 2;
            this.autoSwitchingIntervalGroupControl.Text = "タブ自動切替間隔設定(秒）";
            // 
            // automaticSwitchingComboBoxEdit
            // 
            this.automaticSwitchingComboBoxEdit.Location = new System.Drawing.Point(20, 33);
            this.automaticSwitchingComboBoxEdit.Name = "automaticSwitchingComboBoxEdit";
            this.automaticSwitchingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.automaticSwitchingComboBoxEdit.Properties.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "60",
            "120",
            "180",
            "300"});
            this.automaticSwitchingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.automaticSwitchingComboBoxEdit.Size = new System.Drawing.Size(166, 22);
            this.automaticSwitchingComboBoxEdit.TabIndex = 0;
            this.automaticSwitchingComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.automaticSwitchingComboBoxEdit_SelectedIndexChanged);
            // 
            // folderPathGroupControl
            // 
            this.folderPathGroupControl.Controls.Add(this.folderPathTextEdit);
            this.folderPathGroupControl.Controls.Add(this.referenceButton);
            this.folderPathGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.folderPathGroupControl.Location = new System.Drawing.Point(12, 199);
            this.folderPathGroupControl.Name = "folderPathGroupControl";
            this.folderPathGroupControl.Size = new System.Drawing.Size(439, 84);
            this.folderPathGroupControl.TabIndex = 1;
            this.folderPathGroupControl.Text = "出力先設定";
            // 
            // autoHTMLExportSettingGroupControl
            // 
            this.autoHTMLExportSettingGroupControl.Controls.Add(this.dashboardListGridControl);
            this.autoHTMLExportSettingGroupControl.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.autoHTMLExportSettingGroupControl.Location = new System.Drawing.Point(12, 12);
            this.autoHTMLExportSettingGroupControl.Name = "autoHTMLExportSettingGroupControl";
            this.autoHTMLExportSettingGroupControl.Size = new System.Drawing.Size(439, 183);
            this.autoHTMLExportSettingGroupControl.TabIndex = 0;
            this.autoHTMLExportSettingGroupControl.Text = "自動HTML出力対象設定";
            // 
            // dashboardListGridControl
            // 
            this.dashboardListGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dashboardListGridControl.Location = new System.Drawing.Point(20, 46);
            this.dashboardListGridControl.MainView = this.dashboardListGridView;
            this.dashboardListGridControl.Name = "dashboardListGridControl";
            this.dashboardListGridControl.Size = new System.Drawing.Size(399, 119);
            this.dashboardListGridControl.TabIndex = 0;
            this.dashboardListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dashboardListGridView});
            // 
            // dashboardListGridView
            // 
            this.dashboardListGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dashboardListGridView.GridControl = this.dashboardListGridControl;
            this.dashboardListGridView.Name = "dashboardListGridView";
            this.dashboardListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.dashboardListGridView.OptionsFilter.AllowFilterEditor = false;
            this.dashboardListGridView.OptionsFind.AllowFindPanel = false;
            this.dashboardListGridView.OptionsMenu.EnableColumnMenu = false;
            this.dashboardListGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dashboardListGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.dashboardListGridView.OptionsView.ShowGroupPanel = false;
            this.dashboardListGridView.OptionsView.ShowIndicator = false;
            this.dashboardListGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dashboardListGridView_KeyDown);
            this.dashboardListGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dashboardListGridView_KeyPress);
            this.dashboardListGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dashboardListGridView_MouseDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(463, 419);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.autoHTMLExportSettingGroupControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(443, 187);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.folderPathGroupControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 187);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(443, 88);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.autoSwitchingIntervalGroupControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 275);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(443, 98);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.okButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(181, 373);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 373);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(181, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cancelButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(322, 373);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(302, 373);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(20, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // exportSettingFormMvvmContext
            // 
            this.exportSettingFormMvvmContext.ContainerControl = this;
            this.exportSettingFormMvvmContext.ViewModelType = typeof(EdgeApp.Dashboard.ExportSettingFormViewModel);
            // 
            // ExportSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 419);
            this.Controls.Add(this.mainLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出力設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportSettingForm_FormClosing);
            this.Load += new System.EventHandler(this.ExportSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.folderPathTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoSwitchingIntervalGroupControl)).EndInit();
            this.autoSwitchingIntervalGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.automaticSwitchingComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPathGroupControl)).EndInit();
            this.folderPathGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoHTMLExportSettingGroupControl)).EndInit();
            this.autoHTMLExportSettingGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportSettingFormMvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit folderPathTextEdit;
        private DevExpress.XtraEditors.SimpleButton referenceButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private System.Windows.Forms.FolderBrowserDialog exportFolderBrowserDialog;
        private DevExpress.XtraEditors.ComboBoxEdit automaticSwitchingComboBoxEdit;
        private DevExpress.Utils.MVVM.MVVMContext exportSettingFormMvvmContext;
        private DevExpress.XtraEditors.GroupControl autoHTMLExportSettingGroupControl;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.GroupControl autoSwitchingIntervalGroupControl;
        private DevExpress.XtraEditors.GroupControl folderPathGroupControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.GridControl dashboardListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView dashboardListGridView;
    }
}

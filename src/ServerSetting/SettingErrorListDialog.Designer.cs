namespace EdgeApp.ServerSetting {
    partial class SettingErrorListDialog {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.modifiButton = new DevExpress.XtraEditors.SimpleButton();
            this.errorGridControl = new DevExpress.XtraGrid.GridControl();
            this.errorGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lowSystemIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pointIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.hintLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hintLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutItem)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.buttonPanel);
            this.mainLayoutControl.Controls.Add(this.errorGridControl);
            this.mainLayoutControl.Controls.Add(this.hintLabel);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.Root = this.mainLayoutGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(862, 590);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.deleteButton);
            this.buttonPanel.Controls.Add(this.modifiButton);
            this.buttonPanel.Location = new System.Drawing.Point(12, 543);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(838, 35);
            this.buttonPanel.TabIndex = 7;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(695, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(140, 25);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(151, 4);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(140, 25);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // modifiButton
            // 
            this.modifiButton.Enabled = false;
            this.modifiButton.Location = new System.Drawing.Point(5, 4);
            this.modifiButton.Name = "modifiButton";
            this.modifiButton.Size = new System.Drawing.Size(140, 25);
            this.modifiButton.TabIndex = 0;
            this.modifiButton.Text = "変更";
            this.modifiButton.Click += new System.EventHandler(this.modifiButton_Click);
            // 
            // errorGridControl
            // 
            this.errorGridControl.Location = new System.Drawing.Point(12, 31);
            this.errorGridControl.MainView = this.errorGridView;
            this.errorGridControl.Name = "errorGridControl";
            this.errorGridControl.Size = new System.Drawing.Size(838, 508);
            this.errorGridControl.TabIndex = 100;
            this.errorGridControl.TabStop = false;
            this.errorGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.errorGridView});
            // 
            // errorGridView
            // 
            this.errorGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.lowSystemIdColumn,
            this.pointIdColumn,
            this.nameColumn});
            this.errorGridView.DetailHeight = 375;
            this.errorGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.errorGridView.GridControl = this.errorGridControl;
            this.errorGridView.Name = "errorGridView";
            this.errorGridView.OptionsBehavior.Editable = false;
            this.errorGridView.OptionsCustomization.AllowColumnMoving = false;
            this.errorGridView.OptionsFilter.AllowFilterEditor = false;
            this.errorGridView.OptionsFind.AllowFindPanel = false;
            this.errorGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.errorGridView.OptionsSelection.MultiSelect = true;
            this.errorGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.errorGridView.OptionsView.ShowGroupPanel = false;
            this.errorGridView.OptionsView.ShowIndicator = false;
            this.errorGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.errorGridView_PopupMenuShowing);
            this.errorGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.errorGridView_FocusedRowChanged);
            // 
            // lowSystemIdColumn
            // 
            this.lowSystemIdColumn.Caption = "計測点種別";
            this.lowSystemIdColumn.FieldName = "low_system_id";
            this.lowSystemIdColumn.Name = "lowSystemIdColumn";
            this.lowSystemIdColumn.OptionsFilter.AllowFilter = false;
            this.lowSystemIdColumn.Visible = true;
            this.lowSystemIdColumn.VisibleIndex = 0;
            this.lowSystemIdColumn.Width = 154;
            // 
            // pointIdColumn
            // 
            this.pointIdColumn.Caption = "ID";
            this.pointIdColumn.FieldName = "point_id";
            this.pointIdColumn.Name = "pointIdColumn";
            this.pointIdColumn.Visible = true;
            this.pointIdColumn.VisibleIndex = 1;
            this.pointIdColumn.Width = 156;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "名称";
            this.nameColumn.FieldName = "point_name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 2;
            this.nameColumn.Width = 526;
            // 
            // hintLabel
            // 
            this.hintLabel.Location = new System.Drawing.Point(12, 12);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(382, 15);
            this.hintLabel.StyleController = this.mainLayoutControl;
            this.hintLabel.TabIndex = 5;
            this.hintLabel.Text = "計測点が削除された可能性があります。以下の計測点は現在機能していません。";
            // 
            // mainLayoutGroup
            // 
            this.mainLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutGroup.GroupBordersVisible = false;
            this.mainLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.hintLayoutItem,
            this.gridLayoutItem,
            this.buttonLayoutItem});
            this.mainLayoutGroup.Name = "mainLayoutGroup";
            this.mainLayoutGroup.Size = new System.Drawing.Size(862, 590);
            this.mainLayoutGroup.TextVisible = false;
            // 
            // hintLayoutItem
            // 
            this.hintLayoutItem.Control = this.hintLabel;
            this.hintLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.hintLayoutItem.Name = "hintLayoutItem";
            this.hintLayoutItem.Size = new System.Drawing.Size(842, 19);
            this.hintLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.hintLayoutItem.TextVisible = false;
            // 
            // gridLayoutItem
            // 
            this.gridLayoutItem.Control = this.errorGridControl;
            this.gridLayoutItem.Location = new System.Drawing.Point(0, 19);
            this.gridLayoutItem.Name = "gridLayoutItem";
            this.gridLayoutItem.Size = new System.Drawing.Size(842, 512);
            this.gridLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.gridLayoutItem.TextVisible = false;
            // 
            // buttonLayoutItem
            // 
            this.buttonLayoutItem.Control = this.buttonPanel;
            this.buttonLayoutItem.Location = new System.Drawing.Point(0, 531);
            this.buttonLayoutItem.Name = "buttonLayoutItem";
            this.buttonLayoutItem.Size = new System.Drawing.Size(842, 39);
            this.buttonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.buttonLayoutItem.TextVisible = false;
            // 
            // SettingErrorListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 590);
            this.Controls.Add(this.mainLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingErrorListDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参照エラーの一覧";
            this.Load += new System.EventHandler(this.SettingErrorListDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hintLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutItem)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.PanelControl buttonPanel;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        private DevExpress.XtraEditors.SimpleButton modifiButton;
        private DevExpress.XtraGrid.GridControl errorGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView errorGridView;
        private DevExpress.XtraEditors.LabelControl hintLabel;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem hintLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem gridLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem buttonLayoutItem;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn pointIdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn lowSystemIdColumn;
        private DevExpress.XtraEditors.SimpleButton closeButton;
    }
}

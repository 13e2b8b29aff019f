namespace EdgeApp.Diagnosis
{
    partial class DiagnosisDataCollectionStatus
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.collectedEdit = new DevExpress.XtraEditors.CheckEdit();
            this.notCollectedEdit = new DevExpress.XtraEditors.CheckEdit();
            this.collecttionDataGrid = new DevExpress.XtraGrid.GridControl();
            this.collecttionDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stateRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.collectedEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notCollectedEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collecttionDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collecttionDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateRepositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // collectedEdit
            // 
            this.collectedEdit.EditValue = true;
            this.collectedEdit.Enabled = false;
            this.collectedEdit.Location = new System.Drawing.Point(23, 2);
            this.collectedEdit.Name = "collectedEdit";
            this.collectedEdit.Properties.Caption = ": 収集済";
            this.collectedEdit.Size = new System.Drawing.Size(613, 19);
            this.collectedEdit.TabIndex = 0;
            // 
            // notCollectedEdit
            // 
            this.notCollectedEdit.Enabled = false;
            this.notCollectedEdit.Location = new System.Drawing.Point(23, 27);
            this.notCollectedEdit.Name = "notCollectedEdit";
            this.notCollectedEdit.Properties.Caption = ": 未収集";
            this.notCollectedEdit.Size = new System.Drawing.Size(613, 19);
            this.notCollectedEdit.TabIndex = 1;
            // 
            // collecttionDataGrid
            // 
            this.collecttionDataGrid.Location = new System.Drawing.Point(23, 52);
            this.collecttionDataGrid.MainView = this.collecttionDataGridView;
            this.collecttionDataGrid.Name = "collecttionDataGrid";
            this.collecttionDataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.stateRepositoryItemCheckEdit});
            this.collecttionDataGrid.Size = new System.Drawing.Size(869, 458);
            this.collecttionDataGrid.TabIndex = 2;
            this.collecttionDataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.collecttionDataGridView});
            // 
            // collecttionDataGridView
            // 
            this.collecttionDataGridView.GridControl = this.collecttionDataGrid;
            this.collecttionDataGridView.GroupFormat = "";
            this.collecttionDataGridView.Name = "collecttionDataGridView";
            this.collecttionDataGridView.OptionsCustomization.AllowFilter = false;
            this.collecttionDataGridView.OptionsCustomization.AllowSort = false;
            this.collecttionDataGridView.OptionsFind.AllowFindPanel = false;
            this.collecttionDataGridView.OptionsMenu.EnableColumnMenu = false;
            this.collecttionDataGridView.OptionsView.ShowGroupPanel = false;
            this.collecttionDataGridView.OptionsView.ShowIndicator = false;
            // 
            // stateRepositoryItemCheckEdit
            // 
            this.stateRepositoryItemCheckEdit.AutoHeight = false;
            this.stateRepositoryItemCheckEdit.Name = "stateRepositoryItemCheckEdit";
            this.stateRepositoryItemCheckEdit.ValueChecked = ((long)(1));
            this.stateRepositoryItemCheckEdit.ValueUnchecked = ((long)(0));
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(830, 516);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // DiagnosisDataCollectionStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 551);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.collecttionDataGrid);
            this.Controls.Add(this.notCollectedEdit);
            this.Controls.Add(this.collectedEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnosisDataCollectionStatus";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "診断元データ収集状況1";
            this.Load += new System.EventHandler(this.DiagnosisDataCollectionStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.collectedEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notCollectedEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collecttionDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collecttionDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateRepositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit collectedEdit;
        private DevExpress.XtraEditors.CheckEdit notCollectedEdit;
        private DevExpress.XtraGrid.GridControl collecttionDataGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView collecttionDataGridView;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit stateRepositoryItemCheckEdit;
    }
}

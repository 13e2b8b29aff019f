namespace EdgeApp
{
    partial class GraphPanelListDialog
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleIconSet formatConditionRuleIconSet1 = new DevExpress.XtraEditors.FormatConditionRuleIconSet();
            DevExpress.XtraEditors.FormatConditionIconSet formatConditionIconSet1 = new DevExpress.XtraEditors.FormatConditionIconSet();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon1 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon2 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphPanelListDialog));
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon3 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon4 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon5 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon6 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon7 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            DevExpress.XtraEditors.FormatConditionIconSetIcon formatConditionIconSetIcon8 = new DevExpress.XtraEditors.FormatConditionIconSetIcon();
            this.graphPanelListGridControl = new DevExpress.XtraGrid.GridControl();
            this.graphPanelListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.graphImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // graphPanelListGridControl
            // 
            this.graphPanelListGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.graphPanelListGridControl.Location = new System.Drawing.Point(12, 12);
            this.graphPanelListGridControl.MainView = this.graphPanelListGridView;
            this.graphPanelListGridControl.Name = "graphPanelListGridControl";
            this.graphPanelListGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit,
            this.repositoryItemImageEdit});
            this.graphPanelListGridControl.Size = new System.Drawing.Size(440, 478);
            this.graphPanelListGridControl.TabIndex = 0;
            this.graphPanelListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.graphPanelListGridView});
            // 
            // graphPanelListGridView
            // 
            this.graphPanelListGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.Name = "FormatGraphType";
            formatConditionIconSet1.CategoryName = "Type";
            formatConditionIconSetIcon1.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            formatConditionIconSetIcon1.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon2.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon2.Icon")));
            formatConditionIconSetIcon2.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon3.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon3.Icon")));
            formatConditionIconSetIcon3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            formatConditionIconSetIcon3.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon4.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon4.Icon")));
            formatConditionIconSetIcon4.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            formatConditionIconSetIcon4.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon5.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon5.Icon")));
            formatConditionIconSetIcon5.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            formatConditionIconSetIcon5.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon6.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon6.Icon")));
            formatConditionIconSetIcon6.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            formatConditionIconSetIcon6.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon7.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon7.Icon")));
            formatConditionIconSetIcon7.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            formatConditionIconSetIcon7.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSetIcon8.Icon = ((System.Drawing.Image)(resources.GetObject("formatConditionIconSetIcon8.Icon")));
            formatConditionIconSetIcon8.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            formatConditionIconSetIcon8.ValueComparison = DevExpress.XtraEditors.FormatConditionComparisonType.GreaterOrEqual;
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon1);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon2);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon3);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon4);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon5);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon6);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon7);
            formatConditionIconSet1.Icons.Add(formatConditionIconSetIcon8);
            formatConditionIconSet1.Name = "Graph";
            formatConditionIconSet1.ValueType = DevExpress.XtraEditors.FormatConditionValueType.Number;
            formatConditionRuleIconSet1.IconSet = formatConditionIconSet1;
            gridFormatRule1.Rule = formatConditionRuleIconSet1;
            this.graphPanelListGridView.FormatRules.Add(gridFormatRule1);
            this.graphPanelListGridView.GridControl = this.graphPanelListGridControl;
            this.graphPanelListGridView.Images = this.graphImageCollection;
            this.graphPanelListGridView.Name = "graphPanelListGridView";
            this.graphPanelListGridView.OptionsBehavior.Editable = false;
            this.graphPanelListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.graphPanelListGridView.OptionsFilter.AllowFilterEditor = false;
            this.graphPanelListGridView.OptionsFind.AllowFindPanel = false;
            this.graphPanelListGridView.OptionsMenu.EnableColumnMenu = false;
            this.graphPanelListGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.graphPanelListGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.graphPanelListGridView.OptionsView.ShowGroupPanel = false;
            this.graphPanelListGridView.OptionsView.ShowIndicator = false;
            this.graphPanelListGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.graphPanelListGridView_CustomDrawCell);
            this.graphPanelListGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graphPanelListGridView_MouseDown);
            // 
            // graphImageCollection
            // 
            this.graphImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("graphImageCollection.ImageStream")));
            this.graphImageCollection.Images.SetKeyName(0, "bar_16x16.png");
            this.graphImageCollection.Images.SetKeyName(1, "openhighlowclosecandlestick_16x16.png");
            this.graphImageCollection.Images.SetKeyName(2, "pie3_16x16.png");
            this.graphImageCollection.Images.SetKeyName(3, "bar2_16x16.png");
            this.graphImageCollection.Images.SetKeyName(4, "point_16x16.png");
            this.graphImageCollection.Images.SetKeyName(5, "steparea_16x16.png");
            this.graphImageCollection.Images.SetKeyName(6, "changechartseriestype_16x16.png");
            this.graphImageCollection.Images.SetKeyName(7, "bar_16x16.png");
            this.graphImageCollection.Images.SetKeyName(8, "line_16x16.png");
            this.graphImageCollection.Images.SetKeyName(9, "stackedbar_16x16.png");
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            // 
            // repositoryItemImageEdit
            // 
            this.repositoryItemImageEdit.AutoHeight = false;
            this.repositoryItemImageEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit.Images = this.graphImageCollection;
            this.repositoryItemImageEdit.Name = "repositoryItemImageEdit";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(335, 496);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(117, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(212, 496);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(117, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // GraphPanelListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 531);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.graphPanelListGridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphPanelListDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グラフパネル一覧";
            this.Load += new System.EventHandler(this.GraphPanelListDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPanelListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl graphPanelListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView graphPanelListGridView;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.Utils.ImageCollection graphImageCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit;
    }

}

namespace EdgeApp.Diagnosis
{
    partial class DiagnosisForEnergyLossFactor
    {
        private DevExpress.XtraGrid.Columns.GridColumn beBehindBand;

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EnergyLossGrid = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemRadioGroup = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.energyLossGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.noColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bandedGridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.improvementColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.perspectivePageGroupLbl = new DevExpress.XtraEditors.LabelControl();
            this.perspectivePageGroup = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisTargetNameLbl = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisTargetNameLabelEnergyLoss = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisPeriodLbl = new DevExpress.XtraEditors.LabelControl();
            this.diagnosisPeriodLabel = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dashboardRegisterButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.displayButton = new DevExpress.XtraEditors.ButtonEdit();
            this.adviceEdit = new DevExpress.XtraEditors.MemoEdit();
            this.evaluationBtn = new DevExpress.XtraEditors.SimpleButton();
            this.comparisonLabel = new DevExpress.XtraEditors.LabelControl();
            this.energylossLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.energylossGraph = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.noneLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.comparisonGraph = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.det = new DevExpress.XtraGrid.Columns.GridColumn();
            this.beBehindBand = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparisonGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.energylossGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.diagnosisTargetNameLabelEnergyLoss);
            this.layoutControl1.Controls.Add(this.diagnosisTargetNameLbl);
            this.layoutControl1.Controls.Add(this.diagnosisPeriodLabel);
            this.layoutControl1.Controls.Add(this.diagnosisPeriodLbl);
            this.layoutControl1.Controls.Add(this.perspectivePageGroup);
            this.layoutControl1.Controls.Add(this.perspectivePageGroupLbl);
            this.layoutControl1.Controls.Add(this.EnergyLossGrid);
            this.layoutControl1.Controls.Add(this.displayButton);
            this.layoutControl1.Controls.Add(this.adviceEdit);
            this.layoutControl1.Controls.Add(this.evaluationBtn);
            this.layoutControl1.Controls.Add(this.comparisonLabel);
            this.layoutControl1.Controls.Add(this.comparisonGraph);
            this.layoutControl1.Controls.Add(this.energylossLabel);
            this.layoutControl1.Controls.Add(this.energylossGraph);
            this.layoutControl1.Controls.Add(this.dashboardRegisterButton);
            this.layoutControl1.Controls.Add(this.closeButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(984, 761);
            this.diagnosisTargetNameLabelEnergyLoss.Location = new System.Drawing.Point(12, 12);
            this.diagnosisTargetNameLabelEnergyLoss.Size = new System.Drawing.Size(134, 20);
            this.diagnosisTargetNameLbl.Location = new System.Drawing.Point(150, 12);
            this.diagnosisTargetNameLbl.Size = new System.Drawing.Size(170, 20);
            this.diagnosisPeriodLabel.Location = new System.Drawing.Point(330, 12);
            this.diagnosisPeriodLabel.Size = new System.Drawing.Size(136, 20);
            this.diagnosisPeriodLbl.Location = new System.Drawing.Point(470, 12);
            this.diagnosisPeriodLbl.Size = new System.Drawing.Size(180, 20);
            this.perspectivePageGroup.Location = new System.Drawing.Point(660, 12);
            this.perspectivePageGroup.Size = new System.Drawing.Size(76, 20);
            this.perspectivePageGroupLbl.Location = new System.Drawing.Point(740, 12);
            this.perspectivePageGroupLbl.Size = new System.Drawing.Size(232, 20);
            // 
            // EnergyLossGrid
            // 
            this.EnergyLossGrid.Location = new System.Drawing.Point(12, 40);
            this.EnergyLossGrid.MainView = this.energyLossGridView;
            this.EnergyLossGrid.Name = "EnergyLossGrid";
            this.EnergyLossGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit4,
            this.repositoryItemRadioGroup});
            this.EnergyLossGrid.Size = new System.Drawing.Size(960, 160);
            this.energyLossGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.noColumn,
            this.bandedGridColumn20,
            this.categoryColumn,
            this.detailsColumn,
            this.improvementColumn,
            this.rateColumn,
            this.cat,
            this.det,
            this.beBehindBand});
            this.energyLossGridView.GridControl = this.EnergyLossGrid;
            this.energyLossGridView.Name = "energyLossGridView";
            this.noColumn.FieldName = "no";
            this.noColumn.Name = "noColumn";
            this.noColumn.OptionsColumn.AllowEdit = false;
            this.noColumn.Visible = true;
            this.noColumn.VisibleIndex = 0;
            this.noColumn.Width = 50;
            this.bandedGridColumn20.Name = "bandedGridColumn20";
            this.categoryColumn.FieldName = "category";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.OptionsColumn.AllowEdit = false;
            this.categoryColumn.Visible = true;
            this.categoryColumn.VisibleIndex = 1;
            this.categoryColumn.Width = 200;
            this.detailsColumn.FieldName = "details";
            this.detailsColumn.Name = "detailsColumn";
            this.detailsColumn.OptionsColumn.AllowEdit = false;
            this.detailsColumn.Visible = true;
            this.detailsColumn.VisibleIndex = 2;
            this.detailsColumn.Width = 300;
            this.improvementColumn.FieldName = "improvement";
            this.improvementColumn.Name = "improvementColumn";
            this.improvementColumn.OptionsColumn.AllowEdit = false;
            this.improvementColumn.Visible = true;
            this.improvementColumn.VisibleIndex = 3;
            this.improvementColumn.Width = 160;
            this.rateColumn.ColumnEdit = this.repositoryItemRadioGroup;
            this.rateColumn.FieldName = "rate";
            this.rateColumn.Name = "rateColumn";
            this.rateColumn.Visible = true;
            this.rateColumn.VisibleIndex = 4;
            this.rateColumn.Width = 200;
            this.cat.FieldName = "cat";
            this.cat.Name = "cat";
            this.det.FieldName = "det";
            this.det.Name = "det";
            this.beBehindBand.Name = "beBehindBand";
            this.repositoryItemRadioGroup.Columns = 2;
            this.repositoryItemRadioGroup.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "No")});
            this.repositoryItemRadioGroup.Name = "repositoryItemRadioGroup";
            this.repositoryItemRadioGroup.SelectedIndexChanged += new System.EventHandler(this.repositoryItemRadioGroup_SelectedIndexChanged);
            this.repositoryItemRadioGroup.Click += new System.EventHandler(this.repositoryItemRadioGroup_Click);
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            // 
            // displayButton（上位3件／全件の切替）
            // 
            this.displayButton.Location = new System.Drawing.Point(12, 204);
            this.displayButton.Name = "displayButton";
            this.displayButton.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.displayButton.Properties.Buttons[1].Visible = false;
            this.displayButton.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.displayButton.Size = new System.Drawing.Size(200, 22);
            this.displayButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.displayButton_Click);
            // 
            // adviceEdit / evaluationBtn
            // 
            this.adviceEdit.Location = new System.Drawing.Point(12, 232);
            this.adviceEdit.Name = "adviceEdit";
            this.adviceEdit.Properties.ReadOnly = true;
            this.adviceEdit.Size = new System.Drawing.Size(820, 60);
            this.evaluationBtn.Location = new System.Drawing.Point(842, 232);
            this.evaluationBtn.Name = "evaluationBtn";
            this.evaluationBtn.Size = new System.Drawing.Size(130, 60);
            this.evaluationBtn.Click += new System.EventHandler(this.evaluationBtn_Click);
            // 
            // comparisonGraph / energylossGraph
            // 
            this.comparisonLabel.Location = new System.Drawing.Point(12, 300);
            this.comparisonLabel.Size = new System.Drawing.Size(470, 20);
            this.comparisonGraph.Location = new System.Drawing.Point(12, 324);
            this.comparisonGraph.Name = "comparisonGraph";
            this.comparisonGraph.Size = new System.Drawing.Size(470, 380);
            this.comparisonGraph.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(this.comparisonGraph_CustomDrawCrosshair);
            this.comparisonGraph.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.comparisonGraph_CustomDrawSeriesPoint);
            this.energylossLabel.Location = new System.Drawing.Point(502, 300);
            this.energylossLabel.Size = new System.Drawing.Size(470, 20);
            this.energylossGraph.Location = new System.Drawing.Point(502, 324);
            this.energylossGraph.Name = "energylossGraph";
            this.energylossGraph.Size = new System.Drawing.Size(470, 380);
            this.energylossGraph.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(this.energylossGraph_CustomDrawCrosshair);
            // 
            // dashboardRegisterButton / closeButton
            // 
            this.dashboardRegisterButton.Location = new System.Drawing.Point(702, 720);
            this.dashboardRegisterButton.Name = "dashboardRegisterButton";
            this.dashboardRegisterButton.Size = new System.Drawing.Size(130, 28);
            this.dashboardRegisterButton.Click += new System.EventHandler(this.dashboardRegisterButton_Click);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(842, 720);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(130, 28);
            // 
            // Root
            // 
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.noneLabel,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.layoutControlItem1.Control = this.diagnosisTargetNameLabelEnergyLoss;
            this.layoutControlItem3.Control = this.diagnosisTargetNameLbl;
            this.layoutControlItem4.Control = this.diagnosisPeriodLabel;
            this.layoutControlItem6.Control = this.diagnosisPeriodLbl;
            this.layoutControlItem7.Control = this.perspectivePageGroup;
            this.layoutControlItem9.Control = this.perspectivePageGroupLbl;
            this.noneLabel.Location = new System.Drawing.Point(0, 40);
            this.noneLabel.Name = "noneLabel";
            this.noneLabel.Size = new System.Drawing.Size(960, 20);
            this.noneLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.layoutControlItem12.Control = this.EnergyLossGrid;
            this.layoutControlItem13.Control = this.displayButton;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.emptySpaceItem3});
            this.layoutControlItem2.Control = this.adviceEdit;
            this.layoutControlItem8.Control = this.evaluationBtn;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.layoutControlItem11,
            this.layoutControlItem16});
            this.layoutControlItem10.Control = this.comparisonLabel;
            this.layoutControlItem14.Control = this.comparisonGraph;
            this.layoutControlItem11.Control = this.energylossLabel;
            this.layoutControlItem16.Control = this.energylossGraph;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem5,
            this.emptySpaceItem4});
            this.layoutControlItem15.Control = this.dashboardRegisterButton;
            this.layoutControlItem5.Control = this.closeButton;
            // 
            // DiagnosisForEnergyLossFactor
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(984, 761);
            this.Controls.Add(this.layoutControl1);
            this.Name = "DiagnosisForEnergyLossFactor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DiagnosisForEnergyLossFactor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.energylossGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparisonGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

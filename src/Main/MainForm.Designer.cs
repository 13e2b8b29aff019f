
namespace EdgeApp.Main
{
    public partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;

        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionShowHide;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionGraph;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionDashboard;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionSettingGroup;

        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionSystemSetting;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionVersionInfo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionLowSystemSetting;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionReport;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionDataView;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionSystemManagement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionAutoExecute;
        private System.Windows.Forms.Panel border;


        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            //スプラッシュ画面
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(AppSplashScreen), true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionShowHide = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionGraph = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionDashboard = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionReport = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionDataView = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionAutoExecute = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionSettingGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionLowSystemSetting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionSystemSetting = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionSystemManagement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionVersionInfo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.border = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 3000;
            // 
            // accordionControl
            // 
            this.accordionControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionShowHide,
            this.accordionGraph,
            this.accordionDashboard,
            this.accordionReport,
            this.accordionDataView,
            this.accordionAutoExecute,
            this.accordionSettingGroup});
            this.accordionControl.Location = new System.Drawing.Point(0, 0);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
            this.accordionControl.ShowGroupExpandButtons = false;
            this.accordionControl.Size = new System.Drawing.Size(54, 661);
            this.accordionControl.TabIndex = 3;
            // 
            // accordionShowHide
            // 
            this.accordionShowHide.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Right)});
            this.accordionShowHide.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionShowHide.ImageOptions.Image")));
            this.accordionShowHide.Name = "accordionShowHide";
            this.accordionShowHide.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionShowHide.Click += new System.EventHandler(this.accordionOpenClose_Click);
            // 
            // accordionGraph
            // 
            this.accordionGraph.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionGraph.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionGraph.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionGraph.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionGraph.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionGraph.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionGraph.ImageOptions.Image")));
            this.accordionGraph.Name = "accordionGraph";
            this.accordionGraph.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionGraph.Text = "グラフ";
            this.accordionGraph.Click += new System.EventHandler(this.accordionGraph_Click);
            // 
            // accordionDashboard
            // 
            this.accordionDashboard.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionDashboard.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionDashboard.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionDashboard.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionDashboard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionDashboard.ImageOptions.Image")));
            this.accordionDashboard.Name = "accordionDashboard";
            this.accordionDashboard.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionDashboard.Text = "ダッシュボード";
            this.accordionDashboard.Click += new System.EventHandler(this.accordionDashboard_Click);
            // 
            // accordionReport
            // 
            this.accordionReport.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionReport.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionReport.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionReport.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionReport.ImageOptions.Image")));
            this.accordionReport.Name = "accordionReport";
            this.accordionReport.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionReport.Text = "帳票";
            this.accordionReport.Click += new System.EventHandler(this.accordionReport_Click);
            // 
            // accordionDataView
            // 
            this.accordionDataView.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionDataView.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionDataView.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionDataView.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionDataView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionDataView.ImageOptions.Image")));
            this.accordionDataView.Name = "accordionDataView";
            this.accordionDataView.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionDataView.Text = "データ";
            this.accordionDataView.Click += new System.EventHandler(this.accordionDataView_Click);
            // 
            // accordionAutoExecute
            // 
            this.accordionAutoExecute.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionAutoExecute.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionAutoExecute.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionAutoExecute.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionAutoExecute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionAutoExecute.ImageOptions.Image")));
            this.accordionAutoExecute.Name = "accordionAutoExecute";
            this.accordionAutoExecute.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionAutoExecute.Text = "自動実行";
            this.accordionAutoExecute.Click += new System.EventHandler(this.accordionAutoExecute_Click);
            // 
            // accordionSettingGroup
            // 
            this.accordionSettingGroup.Appearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.accordionSettingGroup.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionSettingGroup.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionSettingGroup.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionSettingGroup.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionLowSystemSetting,
            this.accordionSystemSetting,
            this.accordionSystemManagement,
            this.accordionVersionInfo});
            this.accordionSettingGroup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionSettingGroup.ImageOptions.Image")));
            this.accordionSettingGroup.Name = "accordionSettingGroup";
            this.accordionSettingGroup.Text = "設定";
            this.accordionSettingGroup.Click += new System.EventHandler(this.accordionSettingGroup_Click);
            // 
            // accordionLowSystemSetting
            // 
            this.accordionLowSystemSetting.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionLowSystemSetting.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionLowSystemSetting.Name = "accordionLowSystemSetting";
            this.accordionLowSystemSetting.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionLowSystemSetting.Text = "計測点設定";
            this.accordionLowSystemSetting.Click += new System.EventHandler(this.accordionLowSysytem_Click);
            // 
            // accordionSystemSetting
            // 
            this.accordionSystemSetting.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionSystemSetting.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionSystemSetting.Name = "accordionSystemSetting";
            this.accordionSystemSetting.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionSystemSetting.Text = "システム設定";
            this.accordionSystemSetting.Click += new System.EventHandler(this.accordionSystemSetting_Click);
            // 
            // accordionSystemManagement
            // 
            this.accordionSystemManagement.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionSystemManagement.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionSystemManagement.Name = "accordionSystemManagement";
            this.accordionSystemManagement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionSystemManagement.Text = "システムメンテナンス";
            this.accordionSystemManagement.Click += new System.EventHandler(this.accordionSystemManagement_Click);
            // 
            // accordionVersionInfo
            // 
            this.accordionVersionInfo.Appearance.Normal.Options.UseTextOptions = true;
            this.accordionVersionInfo.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionVersionInfo.Name = "accordionVersionInfo";
            this.accordionVersionInfo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionVersionInfo.Text = "バージョン情報";
            this.accordionVersionInfo.Click += new System.EventHandler(this.accordionVerionInfo_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mainPanel.Location = new System.Drawing.Point(60, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(925, 662);
            this.mainPanel.TabIndex = 4;
            // 
            // border
            // 
            this.border.Location = new System.Drawing.Point(392, 280);
            this.border.Name = "border";
            this.border.Size = new System.Drawing.Size(200, 100);
            this.border.TabIndex = 0;
            // 
            // MainForm
            // 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.border);
            this.Controls.Add(this.accordionControl);
            this.Controls.Add(this.mainPanel);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EdgeApp    グラフ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

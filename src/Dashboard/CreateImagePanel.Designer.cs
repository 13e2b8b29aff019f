namespace EdgeApp.Dashboard
{
    partial class CreateImagePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateImagePanel));
            this.headerPanel = new DevExpress.XtraEditors.PanelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.headerBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerRightPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerLeftPanel = new DevExpress.XtraEditors.PanelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.okButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.footerPanel = new DevExpress.XtraEditors.PanelControl();
            this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.previewPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.referenceButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.previewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imagePathLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.referenceButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.captionLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.backPanel = new DevExpress.XtraEditors.PanelControl();
            this.imageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerBottomPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControl)).BeginInit();
            this.buttonLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
            this.bodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePathLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerPanel.Appearance.Options.UseBackColor = true;
            this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.headerBottomPanel);
            this.headerPanel.Controls.Add(this.headerTopPanel);
            this.headerPanel.Controls.Add(this.headerRightPanel);
            this.headerPanel.Controls.Add(this.headerLeftPanel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(2, 2);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(813, 56);
            this.headerPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.titleLabel.Appearance.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Appearance.Options.UseBackColor = true;
            this.titleLabel.Appearance.Options.UseFont = true;
            this.titleLabel.Appearance.Options.UseForeColor = true;
            this.titleLabel.Appearance.Options.UseTextOptions = true;
            this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Location = new System.Drawing.Point(41, 13);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(731, 30);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = "画像選択";
            // 
            // headerBottomPanel
            // 
            this.headerBottomPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerBottomPanel.Appearance.Options.UseBackColor = true;
            this.headerBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headerBottomPanel.Location = new System.Drawing.Point(41, 43);
            this.headerBottomPanel.Name = "headerBottomPanel";
            this.headerBottomPanel.Size = new System.Drawing.Size(731, 13);
            this.headerBottomPanel.TabIndex = 3;
            // 
            // headerTopPanel
            // 
            this.headerTopPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerTopPanel.Appearance.Options.UseBackColor = true;
            this.headerTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTopPanel.Location = new System.Drawing.Point(41, 0);
            this.headerTopPanel.Name = "headerTopPanel";
            this.headerTopPanel.Size = new System.Drawing.Size(731, 13);
            this.headerTopPanel.TabIndex = 1;
            // 
            // headerRightPanel
            // 
            this.headerRightPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerRightPanel.Appearance.Options.UseBackColor = true;
            this.headerRightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.headerRightPanel.Location = new System.Drawing.Point(772, 0);
            this.headerRightPanel.Name = "headerRightPanel";
            this.headerRightPanel.Size = new System.Drawing.Size(41, 56);
            this.headerRightPanel.TabIndex = 4;
            // 
            // headerLeftPanel
            // 
            this.headerLeftPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.headerLeftPanel.Appearance.Options.UseBackColor = true;
            this.headerLeftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.headerLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.headerLeftPanel.Name = "headerLeftPanel";
            this.headerLeftPanel.Size = new System.Drawing.Size(41, 56);
            this.headerLeftPanel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(12, 22);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(117, 22);
            this.okButton.StyleController = this.buttonLayoutControl;
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // buttonLayoutControl
            // 
            this.buttonLayoutControl.Controls.Add(this.cancelButton);
            this.buttonLayoutControl.Controls.Add(this.okButton);
            this.buttonLayoutControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonLayoutControl.Location = new System.Drawing.Point(531, 0);
            this.buttonLayoutControl.Name = "buttonLayoutControl";
            this.buttonLayoutControl.Root = this.buttonLayoutControlGroup;
            this.buttonLayoutControl.Size = new System.Drawing.Size(282, 66);
            this.buttonLayoutControl.TabIndex = 0;
            this.buttonLayoutControl.Text = "layoutControl1";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(153, 22);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(117, 22);
            this.cancelButton.StyleController = this.buttonLayoutControl;
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonLayoutControlGroup
            // 
            this.buttonLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.buttonLayoutControlGroup.GroupBordersVisible = false;
            this.buttonLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.okButtonLayoutControlItem,
            this.cancelButtonLayoutControlItem,
            this.emptySpaceItemBottom,
            this.emptySpaceItemTop,
            this.emptySpaceItem1});
            this.buttonLayoutControlGroup.Name = "buttonLayoutControlGroup";
            this.buttonLayoutControlGroup.Size = new System.Drawing.Size(282, 66);
            this.buttonLayoutControlGroup.TextVisible = false;
            // 
            // okButtonLayoutControlItem
            // 
            this.okButtonLayoutControlItem.Control = this.okButton;
            this.okButtonLayoutControlItem.Location = new System.Drawing.Point(0, 10);
            this.okButtonLayoutControlItem.Name = "okButtonLayoutControlItem";
            this.okButtonLayoutControlItem.Size = new System.Drawing.Size(121, 26);
            this.okButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutControlItem.TextVisible = false;
            // 
            // cancelButtonLayoutControlItem
            // 
            this.cancelButtonLayoutControlItem.Control = this.cancelButton;
            this.cancelButtonLayoutControlItem.Location = new System.Drawing.Point(141, 10);
            this.cancelButtonLayoutControlItem.Name = "cancelButtonLayoutControlItem";
            this.cancelButtonLayoutControlItem.Size = new System.Drawing.Size(121, 26);
            this.cancelButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 36);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(262, 10);
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemTop
            // 
            this.emptySpaceItemTop.AllowHotTrack = false;
            this.emptySpaceItemTop.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItemTop.Name = "emptySpaceItemTop";
            this.emptySpaceItemTop.Size = new System.Drawing.Size(262, 10);
            this.emptySpaceItemTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(121, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(20, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // footerPanel
            // 
            this.footerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.footerPanel.Appearance.Options.UseBackColor = true;
            this.footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.footerPanel.Controls.Add(this.buttonLayoutControl);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(2, 557);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(813, 66);
            this.footerPanel.TabIndex = 0;
            // 
            // bodyPanel
            // 
            this.bodyPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bodyPanel.Appearance.Options.UseBackColor = true;
            this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bodyPanel.Controls.Add(this.mainLayoutControl);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(2, 58);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(813, 499);
            this.bodyPanel.TabIndex = 3;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomization = false;
            this.mainLayoutControl.Controls.Add(this.previewPictureEdit);
            this.mainLayoutControl.Controls.Add(this.referenceButton);
            this.mainLayoutControl.Controls.Add(this.filePathTextEdit);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(999, 278, 650, 400);
            this.mainLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(813, 499);
            this.mainLayoutControl.TabIndex = 0;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // previewPictureEdit
            // 
            this.previewPictureEdit.Location = new System.Drawing.Point(12, 79);
            this.previewPictureEdit.Name = "previewPictureEdit";
            this.previewPictureEdit.Properties.AllowFocused = false;
            this.previewPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.previewPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.previewPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewPictureEdit.Properties.NullText = "画像ファイルが選択されていません。";
            this.previewPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.previewPictureEdit.Properties.ShowMenu = false;
            this.previewPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.previewPictureEdit.Size = new System.Drawing.Size(789, 408);
            this.previewPictureEdit.StyleController = this.mainLayoutControl;
            this.previewPictureEdit.TabIndex = 2;
            // 
            // referenceButton
            // 
            this.referenceButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("referenceButton.ImageOptions.Image")));
            this.referenceButton.Location = new System.Drawing.Point(777, 31);
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(24, 22);
            this.referenceButton.StyleController = this.mainLayoutControl;
            this.referenceButton.TabIndex = 1;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // filePathTextEdit
            // 
            this.filePathTextEdit.Location = new System.Drawing.Point(12, 31);
            this.filePathTextEdit.Name = "filePathTextEdit";
            this.filePathTextEdit.Properties.ReadOnly = true;
            this.filePathTextEdit.Size = new System.Drawing.Size(761, 22);
            this.filePathTextEdit.StyleController = this.mainLayoutControl;
            this.filePathTextEdit.TabIndex = 0;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.previewLayoutControlItem,
            this.imagePathLayoutControlItem,
            this.referenceButtonLayoutControlItem,
            this.captionLabelItem,
            this.emptySpaceItem2});
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(813, 499);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // previewLayoutControlItem
            // 
            this.previewLayoutControlItem.Control = this.previewPictureEdit;
            this.previewLayoutControlItem.Location = new System.Drawing.Point(0, 67);
            this.previewLayoutControlItem.Name = "previewLayoutControlItem";
            this.previewLayoutControlItem.Size = new System.Drawing.Size(793, 412);
            this.previewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.previewLayoutControlItem.TextVisible = false;
            // 
            // imagePathLayoutControlItem
            // 
            this.imagePathLayoutControlItem.Control = this.filePathTextEdit;
            this.imagePathLayoutControlItem.Location = new System.Drawing.Point(0, 19);
            this.imagePathLayoutControlItem.Name = "imagePathLayoutControlItem";
            this.imagePathLayoutControlItem.Size = new System.Drawing.Size(765, 26);
            this.imagePathLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.imagePathLayoutControlItem.TextVisible = false;
            // 
            // referenceButtonLayoutControlItem
            // 
            this.referenceButtonLayoutControlItem.Control = this.referenceButton;
            this.referenceButtonLayoutControlItem.Location = new System.Drawing.Point(765, 19);
            this.referenceButtonLayoutControlItem.Name = "referenceButtonLayoutControlItem";
            this.referenceButtonLayoutControlItem.Size = new System.Drawing.Size(28, 26);
            this.referenceButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.referenceButtonLayoutControlItem.TextVisible = false;
            // 
            // captionLabelItem
            // 
            this.captionLabelItem.AllowHotTrack = false;
            this.captionLabelItem.Location = new System.Drawing.Point(0, 0);
            this.captionLabelItem.Name = "captionLabelItem";
            this.captionLabelItem.Size = new System.Drawing.Size(793, 19);
            this.captionLabelItem.Text = "画像ファイルを選択します。";
            this.captionLabelItem.TextSize = new System.Drawing.Size(127, 15);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 45);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(793, 22);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // backPanel
            // 
            this.backPanel.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.backPanel.Appearance.Options.UseBackColor = true;
            this.backPanel.Controls.Add(this.bodyPanel);
            this.backPanel.Controls.Add(this.footerPanel);
            this.backPanel.Controls.Add(this.headerPanel);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(817, 625);
            this.backPanel.TabIndex = 0;
            // 
            // imageOpenFileDialog
            // 
            this.imageOpenFileDialog.FileName = "openFileDialog1";
            // 
            // CreateImagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "CreateImagePanel";
            this.Size = new System.Drawing.Size(817, 625);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerBottomPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTopPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerRightPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeftPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControl)).EndInit();
            this.buttonLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPanel)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePathLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl headerPanel;
        private DevExpress.XtraEditors.PanelControl headerBottomPanel;
        private DevExpress.XtraEditors.PanelControl headerTopPanel;
        private DevExpress.XtraEditors.PanelControl headerRightPanel;
        private DevExpress.XtraEditors.PanelControl headerLeftPanel;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.PanelControl footerPanel;
        private DevExpress.XtraEditors.PanelControl bodyPanel;
        private DevExpress.XtraEditors.PanelControl backPanel;
        private DevExpress.XtraEditors.TextEdit filePathTextEdit;
        private DevExpress.XtraEditors.SimpleButton referenceButton;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.PictureEdit previewPictureEdit;
        private DevExpress.XtraLayout.LayoutControl buttonLayoutControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraLayout.LayoutControlGroup buttonLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTop;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem previewLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem imagePathLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem referenceButtonLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem captionLabelItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.OpenFileDialog imageOpenFileDialog;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}

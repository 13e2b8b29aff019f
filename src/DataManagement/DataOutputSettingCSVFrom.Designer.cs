namespace EdgeApp.DataManagement
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;

    /// <summary>
    /// DataOutputSettingCSVFrom
    /// </summary>
    public partial class DataOutputSettingCSVFrom : XtraForm
    {
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Methods

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataOutputSettingCSVFrom));
            this.cancleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditEncode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditDecimal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonFolder = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditQuote = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSplit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditTimeFormat = new DevExpress.XtraEditors.TextEdit();
            this.textEditDateName = new DevExpress.XtraEditors.TextEdit();
            this.textEditFolder = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.formatGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.csvformat = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItemEncode = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItemDecimal = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItemSplit = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItemTimeFormat = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItemQuote = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemEncode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDecimal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemQuote = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSplit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTimeFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDateName = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItemDateName = new DevExpress.XtraLayout.SimpleLabelItem();
            this.outputFolder = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItemFolder = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.outputFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEncode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDecimal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvformat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemEncode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemTimeFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEncode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemDateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // cancleButton
            // 
            this.cancleButton.DialogResult = DialogResult.Cancel;
            this.cancleButton.Location = new System.Drawing.Point(268, 517);
            this.cancleButton.Name = "cancleButton";
            this.cancleButton.Size = new System.Drawing.Size(123, 22);
            this.cancleButton.Click += new System.EventHandler(this.cancleButton_Click);
            this.cancleButton.StyleController = this.mainLayoutControl;
            this.cancleButton.TabIndex = 5;
            this.cancleButton.Text = "キャンセル";
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.okButton);
            this.mainLayoutControl.Controls.Add(this.cancleButton);
            this.mainLayoutControl.Controls.Add(this.comboBoxEditEncode);
            this.mainLayoutControl.Controls.Add(this.comboBoxEditDecimal);
            this.mainLayoutControl.Controls.Add(this.simpleButtonFolder);
            this.mainLayoutControl.Controls.Add(this.comboBoxEditQuote);
            this.mainLayoutControl.Controls.Add(this.comboBoxEditSplit);
            this.mainLayoutControl.Controls.Add(this.textEditTimeFormat);
            this.mainLayoutControl.Controls.Add(this.textEditDateName);
            this.mainLayoutControl.Controls.Add(this.textEditFolder);
            this.mainLayoutControl.Dock = DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(442, 89, 895, 746);
            this.mainLayoutControl.Root = this.layoutControlGroup2;
            this.mainLayoutControl.Size = new System.Drawing.Size(411, 551);
            this.mainLayoutControl.TabIndex = 1;
            this.mainLayoutControl.Text = "layoutControl3";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(128, 517);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 22);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.okButton.StyleController = this.mainLayoutControl;
            this.okButton.TabIndex = 4;
            this.okButton.Text = "登録";
            // 
            // comboBoxEditEncode
            // 
            this.comboBoxEditEncode.EditValue = "Shift_JIS";
            this.comboBoxEditEncode.Location = new System.Drawing.Point(54, 63);
            this.comboBoxEditEncode.Name = "comboBoxEditEncode";
            this.comboBoxEditEncode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEditEncode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEncode.Size = new System.Drawing.Size(333, 22);
            this.comboBoxEditEncode.StyleController = this.mainLayoutControl;
            this.comboBoxEditEncode.TabIndex = 6;
            // 
            // comboBoxEditDecimal
            // 
            this.comboBoxEditDecimal.EditValue = "ピリオド";
            this.comboBoxEditDecimal.Location = new System.Drawing.Point(54, 118);
            this.comboBoxEditDecimal.Name = "comboBoxEditDecimal";
            this.comboBoxEditDecimal.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEditDecimal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDecimal.Size = new System.Drawing.Size(333, 22);
            this.comboBoxEditDecimal.StyleController = this.mainLayoutControl;
            this.comboBoxEditDecimal.TabIndex = 7;
            // 
            // simpleButtonFolder
            // 
            this.simpleButtonFolder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonFolder.ImageOptions.Image")));
            this.simpleButtonFolder.Location = new System.Drawing.Point(365, 437);
            this.simpleButtonFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonFolder.MaximumSize = new System.Drawing.Size(22, 22);
            this.simpleButtonFolder.Name = "simpleButtonFolder";
            this.simpleButtonFolder.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonFolder.Click += new System.EventHandler(this.simpleButtonFolder_Click);
            this.simpleButtonFolder.StyleController = this.mainLayoutControl;
            this.simpleButtonFolder.TabIndex = 6;
            // 
            // comboBoxEditQuote
            // 
            this.comboBoxEditQuote.EditValue = "ダブルクォーテーション";
            this.comboBoxEditQuote.Location = new System.Drawing.Point(54, 283);
            this.comboBoxEditQuote.Name = "comboBoxEditQuote";
            this.comboBoxEditQuote.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEditQuote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditQuote.Size = new System.Drawing.Size(333, 22);
            this.comboBoxEditQuote.StyleController = this.mainLayoutControl;
            this.comboBoxEditQuote.TabIndex = 8;
            // 
            // comboBoxEditSplit
            // 
            this.comboBoxEditSplit.EditValue = "カンマ";
            this.comboBoxEditSplit.Location = new System.Drawing.Point(54, 173);
            this.comboBoxEditSplit.Name = "comboBoxEditSplit";
            this.comboBoxEditSplit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEditSplit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSplit.Size = new System.Drawing.Size(333, 22);
            this.comboBoxEditSplit.StyleController = this.mainLayoutControl;
            this.comboBoxEditSplit.TabIndex = 9;
            // 
            // textEditTimeFormat
            // 
            this.textEditTimeFormat.EditValue = "YYYY/MM/DD hh:mm";
            this.textEditTimeFormat.Location = new System.Drawing.Point(54, 228);
            this.textEditTimeFormat.Name = "textEditTimeFormat";
            this.textEditTimeFormat.Size = new System.Drawing.Size(333, 22);
            this.textEditTimeFormat.StyleController = this.mainLayoutControl;
            this.textEditTimeFormat.TabIndex = 10;
            // 
            // textEditDateName
            // 
            this.textEditDateName.EditValue = "DateTime";
            this.textEditDateName.Location = new System.Drawing.Point(54, 338);
            this.textEditDateName.Name = "textEditDateName";
            this.textEditDateName.Properties.MaxLength = 32;
            this.textEditDateName.Size = new System.Drawing.Size(333, 22);
            this.textEditDateName.StyleController = this.mainLayoutControl;
            this.textEditDateName.TabIndex = 11;
            // 
            // textEditFolder
            // 
            this.textEditFolder.Location = new System.Drawing.Point(54, 437);
            this.textEditFolder.Name = "textEditFolder";
            this.textEditFolder.Properties.ReadOnly = true;
            this.textEditFolder.Size = new System.Drawing.Size(307, 22);
            this.textEditFolder.StyleController = this.mainLayoutControl;
            this.textEditFolder.TabIndex = 12;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { this.formatGroup, this.emptySpaceItem5, this.layoutControlItem9, this.layoutControlItem10 });
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(411, 551);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // formatGroup
            // 
            this.formatGroup.GroupBordersVisible = false;
            this.formatGroup.Items.AddRange(new BaseLayoutItem[] { this.csvformat, this.outputFolder, this.emptySpaceItem1 });
            this.formatGroup.Location = new System.Drawing.Point(0, 0);
            this.formatGroup.Name = "formatGroup";
            this.formatGroup.Size = new System.Drawing.Size(391, 505);
            // 
            // csvformat
            // 
            this.csvformat.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.csvformat.Items.AddRange(new BaseLayoutItem[] {
            this.simpleLabelItemEncode,
            this.simpleLabelItemDecimal,
            this.simpleLabelItemSplit,
            this.simpleLabelItemTimeFormat,
            this.simpleLabelItemQuote,
            this.layoutControlItemEncode,
            this.layoutControlItemDecimal,
            this.layoutControlItemQuote,
            this.layoutControlItemSplit,
            this.layoutControlItemTimeFormat,
            this.layoutControlItemDateName,
            this.simpleLabelItemDateName});
            this.csvformat.Location = new System.Drawing.Point(0, 0);
            this.csvformat.Name = "csvformat";
            this.csvformat.Size = new System.Drawing.Size(391, 374);
            this.csvformat.Text = "データファイルCSV書式設定";
            // 
            // simpleLabelItemEncode
            // 
            this.simpleLabelItemEncode.AllowHotTrack = false;
            this.simpleLabelItemEncode.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItemEncode.Name = "simpleLabelItemEncode";
            this.simpleLabelItemEncode.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemEncode.Text = "ファイルエンコード：";
            this.simpleLabelItemEncode.TextSize = new System.Drawing.Size(110, 15);
            // 
            // simpleLabelItemDecimal
            // 
            this.simpleLabelItemDecimal.AllowHotTrack = false;
            this.simpleLabelItemDecimal.Location = new System.Drawing.Point(0, 55);
            this.simpleLabelItemDecimal.Name = "simpleLabelItemDecimal";
            this.simpleLabelItemDecimal.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemDecimal.Text = "小数点文字：";
            this.simpleLabelItemDecimal.TextSize = new System.Drawing.Size(110, 15);
            // 
            // simpleLabelItemSplit
            // 
            this.simpleLabelItemSplit.AllowHotTrack = false;
            this.simpleLabelItemSplit.Location = new System.Drawing.Point(0, 110);
            this.simpleLabelItemSplit.Name = "simpleLabelItemSplit";
            this.simpleLabelItemSplit.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemSplit.Text = "区切り文字：";
            this.simpleLabelItemSplit.TextSize = new System.Drawing.Size(110, 15);
            // 
            // simpleLabelItemTimeFormat
            // 
            this.simpleLabelItemTimeFormat.AllowHotTrack = false;
            this.simpleLabelItemTimeFormat.Location = new System.Drawing.Point(0, 165);
            this.simpleLabelItemTimeFormat.Name = "simpleLabelItemTimeFormat";
            this.simpleLabelItemTimeFormat.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemTimeFormat.Text = "日時フォーマット：";
            this.simpleLabelItemTimeFormat.TextSize = new System.Drawing.Size(110, 15);
            // 
            // simpleLabelItemQuote
            // 
            this.simpleLabelItemQuote.AllowHotTrack = false;
            this.simpleLabelItemQuote.Location = new System.Drawing.Point(0, 220);
            this.simpleLabelItemQuote.Name = "simpleLabelItemQuote";
            this.simpleLabelItemQuote.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemQuote.Text = "引用符：";
            this.simpleLabelItemQuote.TextSize = new System.Drawing.Size(110, 15);
            // 
            // layoutControlItemEncode
            // 
            this.layoutControlItemEncode.Control = this.comboBoxEditEncode;
            this.layoutControlItemEncode.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItemEncode.Name = "layoutControlItemEncode";
            this.layoutControlItemEncode.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemEncode.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemEncode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEncode.TextVisible = false;
            // 
            // layoutControlItemDecimal
            // 
            this.layoutControlItemDecimal.Control = this.comboBoxEditDecimal;
            this.layoutControlItemDecimal.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItemDecimal.Name = "layoutControlItemDecimal";
            this.layoutControlItemDecimal.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemDecimal.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemDecimal.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDecimal.TextVisible = false;
            // 
            // layoutControlItemQuote
            // 
            this.layoutControlItemQuote.Control = this.comboBoxEditQuote;
            this.layoutControlItemQuote.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItemQuote.Name = "layoutControlItemQuote";
            this.layoutControlItemQuote.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemQuote.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemQuote.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemQuote.TextVisible = false;
            // 
            // layoutControlItemSplit
            // 
            this.layoutControlItemSplit.Control = this.comboBoxEditSplit;
            this.layoutControlItemSplit.Location = new System.Drawing.Point(0, 129);
            this.layoutControlItemSplit.Name = "layoutControlItemSplit";
            this.layoutControlItemSplit.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemSplit.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemSplit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSplit.TextVisible = false;
            // 
            // layoutControlItemTimeFormat
            // 
            this.layoutControlItemTimeFormat.Control = this.textEditTimeFormat;
            this.layoutControlItemTimeFormat.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItemTimeFormat.Name = "layoutControlItemTimeFormat";
            this.layoutControlItemTimeFormat.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemTimeFormat.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemTimeFormat.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTimeFormat.TextVisible = false;
            // 
            // layoutControlItemDateName
            // 
            this.layoutControlItemDateName.Control = this.textEditDateName;
            this.layoutControlItemDateName.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItemDateName.Name = "layoutControlItemDateName";
            this.layoutControlItemDateName.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemDateName.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItemDateName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDateName.TextVisible = false;
            // 
            // simpleLabelItemDateName
            // 
            this.simpleLabelItemDateName.AllowHotTrack = false;
            this.simpleLabelItemDateName.Location = new System.Drawing.Point(0, 275);
            this.simpleLabelItemDateName.Name = "simpleLabelItemDateName";
            this.simpleLabelItemDateName.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemDateName.Text = "日時列名称：";
            this.simpleLabelItemDateName.TextSize = new System.Drawing.Size(110, 15);
            // 
            // outputFolder
            // 
            this.outputFolder.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.outputFolder.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItemFolder,
            this.simpleLabelItemFolder,
            this.layoutControlItem3});
            this.outputFolder.Location = new System.Drawing.Point(0, 374);
            this.outputFolder.Name = "outputFolder";
            this.outputFolder.Size = new System.Drawing.Size(391, 99);
            this.outputFolder.Text = "出力先設定";
            // 
            // layoutControlItemFolder
            // 
            this.layoutControlItemFolder.Control = this.textEditFolder;
            this.layoutControlItemFolder.Location = new System.Drawing.Point(0, 19);
            this.layoutControlItemFolder.Name = "layoutControlItemFolder";
            this.layoutControlItemFolder.Padding = new DevExpress.XtraLayout.Utils.Padding(32, 2, 2, 12);
            this.layoutControlItemFolder.Size = new System.Drawing.Size(341, 36);
            this.layoutControlItemFolder.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFolder.TextVisible = false;
            // 
            // simpleLabelItemFolder
            // 
            this.simpleLabelItemFolder.AllowHotTrack = false;
            this.simpleLabelItemFolder.CustomizationFormText = "データファイル出力先：";
            this.simpleLabelItemFolder.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItemFolder.Name = "simpleLabelItemFolder";
            this.simpleLabelItemFolder.Size = new System.Drawing.Size(367, 19);
            this.simpleLabelItemFolder.Text = "データファイル出力先：";
            this.simpleLabelItemFolder.TextSize = new System.Drawing.Size(110, 15);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonFolder;
            this.layoutControlItem3.Location = new System.Drawing.Point(341, 19);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(26, 36);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 473);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(391, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 505);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(108, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.okButton;
            this.layoutControlItem9.Location = new System.Drawing.Point(108, 505);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cancleButton;
            this.layoutControlItem10.Location = new System.Drawing.Point(248, 505);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem10.Size = new System.Drawing.Size(143, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(320, 19);
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(133, 15);
            // 
            // outputFolderDialog
            // 
            this.outputFolderDialog.ShowNewFolderButton = false;
            // 
            // DataOutputSettingCSVFrom
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancleButton;
            this.ClientSize = new System.Drawing.Size(411, 551);
            this.Controls.Add(this.mainLayoutControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataOutputSettingCSVFrom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "書式/出力先";
            this.FormClosing += new FormClosingEventHandler(this.DataOutputSettingCSVFrom_FormClosing);
            this.Load += new System.EventHandler(this.DataOutputSettingCSVFrom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEncode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDecimal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDateName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvformat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemEncode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemTimeFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEncode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemDateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods

        #region Variables

        private SimpleButton cancleButton;
        private LayoutControl mainLayoutControl;
        private SimpleButton okButton;
        private LayoutControlGroup layoutControlGroup2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlGroup csvformat;
        private SimpleLabelItem simpleLabelItemEncode;
        private SimpleLabelItem simpleLabelItemDateName;
        private SimpleLabelItem simpleLabelItemDecimal;
        private SimpleLabelItem simpleLabelItemSplit;
        private SimpleLabelItem simpleLabelItemTimeFormat;
        private SimpleLabelItem simpleLabelItemQuote;
        private SimpleLabelItem simpleLabelItem2;
        private ComboBoxEdit comboBoxEditEncode;
        private LayoutControlItem layoutControlItemEncode;
        private ComboBoxEdit comboBoxEditDecimal;
        private LayoutControlItem layoutControlItemDecimal;
        private ComboBoxEdit comboBoxEditQuote;
        private LayoutControlItem layoutControlItemQuote;
        private ComboBoxEdit comboBoxEditSplit;
        private LayoutControlItem layoutControlItemSplit;
        private TextEdit textEditTimeFormat;
        private LayoutControlItem layoutControlItemTimeFormat;
        private TextEdit textEditDateName;
        private LayoutControlItem layoutControlItemDateName;
        private TextEdit textEditFolder;
        private LayoutControlGroup outputFolder;
        private LayoutControlItem layoutControlItemFolder;
        private SimpleLabelItem simpleLabelItemFolder;
        private SimpleButton simpleButtonFolder;
        private LayoutControlItem layoutControlItem3;
        private FolderBrowserDialog outputFolderDialog;
        private LayoutControlGroup formatGroup;
        private EmptySpaceItem emptySpaceItem5;

        #endregion Variables
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace EdgeApp
{
    public partial class ReportSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の部品を作る
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroupAll = new LayoutControlGroup();
            layoutControlGroup7 = new LayoutControlGroup();
            layoutControlGroupDay = new LayoutControlGroup();
            layoutControlGroupMonth = new LayoutControlGroup();
            layoutControlGroupYear = new LayoutControlGroup();
            behaviorManager1 = new BehaviorManager(components);
            dragDropEvents1 = new DragDropEvents(components);
            dragDropEvents2 = new DragDropEvents(components);
            dragDropEvents3 = new DragDropEvents(components);
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            panelControl1 = new PanelControl();
            layoutControl2 = new LayoutControl();
            layoutControlGroup2 = new LayoutControlGroup();
            acceptButton = new SimpleButton();
            simpleButton1 = new SimpleButton();
            layoutControlItem35 = new LayoutControlItem();
            layoutControlItem36 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem5 = new EmptySpaceItem();
            emptySpaceItem8 = new EmptySpaceItem();
            emptySpaceItem9 = new EmptySpaceItem();
            emptySpaceItem10 = new EmptySpaceItem();
            emptySpaceItem11 = new EmptySpaceItem();
            emptySpaceItem12 = new EmptySpaceItem();
            emptySpaceItem13 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();

            layoutControl1.Name = "layoutControl1";
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Size = new Size(984, 661);
            layoutControl1.Root = layoutControlGroup1;
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Size = new Size(984, 661);

            // 帳票設定全体
            var all = Group(layoutControlGroup1, Point.Empty, layoutControlGroupAll, "layoutControlGroupAll", 0, 0, 960, 260);
            simpleLabelItemSettingName = Label(layoutControlGroupAll, "simpleLabelItemSettingName", 0, 0);
            textEditSettingName = Edit(layoutControlGroupAll, all, ref layoutControlItem2, new TextEdit(), "textEditSettingName", 170, 0, 300);
            textEditSettingName.Properties.MaxLength = 50;
            labelControlMessage = Edit(layoutControlGroupAll, all, ref layoutControlItem3, new LabelControl(), "labelControlMessage", 0, 26, 430);
            simpleLabelItem1 = Label(layoutControlGroupAll, "simpleLabelItem1", 0, 52);
            textEditCompanyName = Edit(layoutControlGroupAll, all, ref layoutControlItem8, new TextEdit(), "textEditCompanyName", 170, 52, 300);
            simpleLabelItem3 = Label(layoutControlGroupAll, "simpleLabelItem3", 0, 78);
            comboBoxEditHeaderTime = Edit(layoutControlGroupAll, all, ref layoutControlItem14, Combo(), "comboBoxEditHeaderTime", 170, 78, 200);
            simpleLabelItem4 = Label(layoutControlGroupAll, "simpleLabelItem4", 0, 104);
            comboBoxEditAnalog = Edit(layoutControlGroupAll, all, ref layoutControlItem16, Combo(), "comboBoxEditAnalog", 170, 104, 200);
            simpleLabelItem5 = Label(layoutControlGroupAll, "simpleLabelItem5", 0, 130);
            comboBoxEditPower = Edit(layoutControlGroupAll, all, ref layoutControlItem17, Combo(), "comboBoxEditPower", 170, 130, 200);
            simpleLabelItem6 = Label(layoutControlGroupAll, "simpleLabelItem6", 0, 156);
            comboBoxEditComp = Edit(layoutControlGroupAll, all, ref layoutControlItem22, Combo(), "comboBoxEditComp", 170, 156, 200);
            simpleLabelItem7 = Label(layoutControlGroupAll, "simpleLabelItem7", 0, 182);
            comboBoxEditDemand = Edit(layoutControlGroupAll, all, ref layoutControlItem27, Combo(), "comboBoxEditDemand", 170, 182, 200);

            // 置印
            var stamp = Group(layoutControlGroupAll, all, layoutControlGroup7, "layoutControlGroup7", 450, 0, 480, 150);
            checkEditStamp1 = Edit(layoutControlGroup7, stamp, ref layoutControlItem9, new CheckEdit(), "checkEditStamp1", 424, 0, 30);
            textEditStamp1 = Edit(layoutControlGroup7, stamp, ref layoutControlItem4, new TextEdit(), "textEditStamp1", 0, 0, 420, textWidth: 140);
            checkEditStamp2 = Edit(layoutControlGroup7, stamp, ref layoutControlItem10, new CheckEdit(), "checkEditStamp2", 424, 26, 30);
            textEditStamp2 = Edit(layoutControlGroup7, stamp, ref layoutControlItem5, new TextEdit(), "textEditStamp2", 0, 26, 420, textWidth: 140);
            checkEditStamp3 = Edit(layoutControlGroup7, stamp, ref layoutControlItem11, new CheckEdit(), "checkEditStamp3", 424, 52, 30);
            textEditStamp3 = Edit(layoutControlGroup7, stamp, ref layoutControlItem6, new TextEdit(), "textEditStamp3", 0, 52, 420, textWidth: 140);
            checkEditStamp4 = Edit(layoutControlGroup7, stamp, ref layoutControlItem13, new CheckEdit(), "checkEditStamp4", 424, 78, 30);
            textEditStamp4 = Edit(layoutControlGroup7, stamp, ref layoutControlItem7, new TextEdit(), "textEditStamp4", 0, 78, 420, textWidth: 140);
            foreach (var text in new[] { textEditStamp1, textEditStamp2, textEditStamp3, textEditStamp4 })
            {
                text.Enabled = false;
                text.Properties.MaxLength = 10;
            }
            checkEditStamp1.CheckedChanged += checkEditStamp1_CheckedChanged;
            checkEditStamp2.CheckedChanged += checkEditStamp2_CheckedChanged;
            checkEditStamp3.CheckedChanged += checkEditStamp3_CheckedChanged;
            checkEditStamp4.CheckedChanged += checkEditStamp4_CheckedChanged;

            // 日報・月報・年報の頁
            var day = Group(layoutControlGroup1, Point.Empty, layoutControlGroupDay, "layoutControlGroupDay", 0, 264, 320, 330);
            gridControlDay = Edit(layoutControlGroupDay, day, ref layoutControlItem23, new GridControl(), "gridControlDay", 0, 0, 296, 214);
            PageGrid(gridControlDay, gridViewDay = new GridView(), "gridViewDay", gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(), repositoryItemTextEdit1);
            dayUpButton = Edit(layoutControlGroupDay, day, ref layoutControlItem25, new SimpleButton(), "dayUpButton", 0, 218, 70);
            dayDownButton = Edit(layoutControlGroupDay, day, ref layoutControlItem24, new SimpleButton(), "dayDownButton", 74, 218, 70);
            dayEditButton = Edit(layoutControlGroupDay, day, ref layoutControlItem38, new SimpleButton(), "dayEditButton", 148, 218, 70);
            dayDeleteButton = Edit(layoutControlGroupDay, day, ref layoutControlItem39, new SimpleButton(), "dayDeleteButton", 222, 218, 74);
            dayFormatButton = Edit(layoutControlGroupDay, day, ref layoutControlItem26, new SimpleButton(), "dayFormatButton", 0, 246, 144);
            checkEditAutoDay = Edit(layoutControlGroupDay, day, ref layoutControlItem18, new CheckEdit(), "checkEditAutoDay", 148, 246, 148);
            emptySpaceItem2 = new EmptySpaceItem() { Name = "emptySpaceItem2" };
            gridControlDay.DragOver += gridControlDay_DragOver;
            gridControlDay.DragDrop += gridControlDay_DragDrop;
            gridViewDay.MouseMove += gridViewDay_MouseMove;
            gridViewDay.ValidateRow += gridViewDay_ValidateRow;
            dayUpButton.Click += dayUpButton_Click;
            dayDownButton.Click += dayDownButton_Click;
            dayEditButton.Click += dayEditButton_Click;
            dayDeleteButton.Click += dayDeleteButton_Click;
            dayFormatButton.Click += dayFormatButton_Click;

            var month = Group(layoutControlGroup1, Point.Empty, layoutControlGroupMonth, "layoutControlGroupMonth", 320, 264, 320, 330);
            gridControlMonth = Edit(layoutControlGroupMonth, month, ref layoutControlItem28, new GridControl(), "gridControlMonth", 0, 0, 296, 214);
            PageGrid(gridControlMonth, gridViewMonth = new GridView(), "gridViewMonth", gridColumn3 = new GridColumn(), gridColumn4 = new GridColumn(), repositoryItemTextEdit2);
            monthUpButton = Edit(layoutControlGroupMonth, month, ref layoutControlItem30, new SimpleButton(), "monthUpButton", 0, 218, 70);
            monthDownButton = Edit(layoutControlGroupMonth, month, ref layoutControlItem31, new SimpleButton(), "monthDownButton", 74, 218, 70);
            monthEditButton = Edit(layoutControlGroupMonth, month, ref layoutControlItem40, new SimpleButton(), "monthEditButton", 148, 218, 70);
            monthDeleteButton = Edit(layoutControlGroupMonth, month, ref layoutControlItem41, new SimpleButton(), "monthDeleteButton", 222, 218, 74);
            monthFormatButton = Edit(layoutControlGroupMonth, month, ref layoutControlItem34, new SimpleButton(), "monthFormatButton", 0, 246, 144);
            checkEditAutoMonth = Edit(layoutControlGroupMonth, month, ref layoutControlItem19, new CheckEdit(), "checkEditAutoMonth", 148, 246, 148);
            emptySpaceItem6 = new EmptySpaceItem() { Name = "emptySpaceItem6" };
            gridControlMonth.DragOver += gridControlMonth_DragOver;
            gridControlMonth.DragDrop += gridControlMonth_DragDrop;
            gridViewMonth.MouseMove += gridViewMonth_MouseMove;
            gridViewMonth.ValidateRow += gridViewMonth_ValidateRow;
            monthUpButton.Click += monthUpButton_Click;
            monthDownButton.Click += MonthDownButton_Click;
            monthEditButton.Click += monthEditButton_Click;
            monthDeleteButton.Click += monthDeleteButton_Click;
            monthFormatButton.Click += monthFormatButton_Click;

            var year = Group(layoutControlGroup1, Point.Empty, layoutControlGroupYear, "layoutControlGroupYear", 640, 264, 320, 330);
            gridControlYear = Edit(layoutControlGroupYear, year, ref layoutControlItem29, new GridControl(), "gridControlYear", 0, 0, 296, 214);
            PageGrid(gridControlYear, gridViewYear = new GridView(), "gridViewYear", gridColumn5 = new GridColumn(), gridColumn6 = new GridColumn(), repositoryItemTextEdit3);
            yearUpButton = Edit(layoutControlGroupYear, year, ref layoutControlItem33, new SimpleButton(), "yearUpButton", 0, 218, 70);
            yearDownButton = Edit(layoutControlGroupYear, year, ref layoutControlItem32, new SimpleButton(), "yearDownButton", 74, 218, 70);
            yearEditButton = Edit(layoutControlGroupYear, year, ref layoutControlItem42, new SimpleButton(), "yearEditButton", 148, 218, 70);
            yearDeleteButton = Edit(layoutControlGroupYear, year, ref layoutControlItem43, new SimpleButton(), "yearDeleteButton", 222, 218, 74);
            yearFormatButton = Edit(layoutControlGroupYear, year, ref layoutControlItem20, new SimpleButton(), "yearFormatButton", 0, 246, 144);
            checkEditAutoYear = Edit(layoutControlGroupYear, year, ref layoutControlItem21, new CheckEdit(), "checkEditAutoYear", 148, 246, 148);
            emptySpaceItem7 = new EmptySpaceItem() { Name = "emptySpaceItem7" };
            gridControlYear.DragOver += gridControlYear_DragOver;
            gridControlYear.DragDrop += gridControlYear_DragDrop;
            gridViewYear.MouseMove += gridViewYear_MouseMove;
            gridViewYear.ValidateRow += gridViewYear_ValidateRow;
            yearUpButton.Click += yearUpButton_Click;
            yearDownButton.Click += yearDownButton_Click;
            yearEditButton.Click += yearEditButton_Click;
            yearDeleteButton.Click += yearDeleteButton_Click;
            yearFormatButton.Click += yearFormatButton_Click;
            foreach (var button in new[] { dayUpButton, monthUpButton, yearUpButton })
            {
                button.Text = "▲";
            }
            foreach (var button in new[] { dayDownButton, monthDownButton, yearDownButton })
            {
                button.Text = "▼";
            }

            // OK・閉じる
            okButton = Edit(layoutControlGroup1, Point.Empty, ref layoutControlItem12, new SimpleButton(), "okButton", 656, 600, 150);
            cancelButton = Edit(layoutControlGroup1, Point.Empty, ref layoutControlItem15, new SimpleButton(), "cancelButton", 810, 600, 150);
            okButton.Click += okButton_Click;
            cancelButton.Click += CancelButton_Click;

            // 下部パネル（使用しない）
            panelControl1.Name = "panelControl1";
            panelControl1.Controls.Add(layoutControl2);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            acceptButton.Name = "acceptButton";
            simpleButton1.Name = "simpleButton1";
            layoutControlItem35.Control = acceptButton;
            layoutControlItem36.Control = simpleButton1;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem35, layoutControlItem36 });

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(984, 661);
            Controls.Add(layoutControl1);
            layoutControl1.Dock = DockStyle.Fill;
            MinimizeBox = false;
            Name = "ReportSettingDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += ReportSettingDialog_Load;
            FormClosing += ReportSettingDialog_FormClosing;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>枠付きグループを親グループの内側 (x, y) に置き、その内側の原点を返す</summary>
        private Point Group(LayoutControlGroup parent, Point origin, LayoutControlGroup group, string name, int x, int y, int width, int height)
        {
            group.Name = name;
            group.Location = new Point(x, y);
            group.Size = new Size(width, height);
            parent.Items.Add(group);
            return new Point(origin.X + x + 12, origin.Y + y + 33);
        }

        /// <summary>見出しの項目をグループの内側 (x, y) に置く</summary>
        private SimpleLabelItem Label(LayoutControlGroup group, string name, int x, int y)
        {
            var item = new SimpleLabelItem() { Name = name, Location = new Point(x, y), Size = new Size(126, 24) };
            group.Items.Add(item);
            return item;
        }

        /// <summary>部品を項目に載せてグループの内側 (x, y) に置く（textWidth は項目の見出し幅）</summary>
        private T Edit<T>(LayoutControlGroup group, Point origin, ref LayoutControlItem item, T control, string name, int x, int y, int width, int height = 24, int textWidth = 0) where T : Control
        {
            item = new LayoutControlItem() { Name = "layoutControlItem" + name, Location = new Point(x, y), Size = new Size(width, height + 4), TextVisible = textWidth > 0, TextSize = new Size(textWidth, 14), Padding = new DevExpress.XtraLayout.Utils.Padding(2) };
            control.Name = name;
            control.Bounds = new Rectangle(origin.X + x + 2 + (textWidth > 0 ? textWidth + 5 : 0), origin.Y + y + 2, width - 4 - (textWidth > 0 ? textWidth + 5 : 0), height);
            layoutControl1.Controls.Add(control);
            item.Control = control;
            group.Items.Add(item);
            return control;
        }

        private static ComboBoxEdit Combo()
        {
            var combo = new ComboBoxEdit();
            combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return combo;
        }

        /// <summary>頁一覧グリッド（頁番号と編集できるタイトル）</summary>
        private void PageGrid(GridControl grid, GridView view, string viewName, GridColumn pageColumn, GridColumn titleColumn, RepositoryItemTextEdit titleEdit)
        {
            grid.MainView = view;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view });
            grid.RepositoryItems.Add(titleEdit);
            grid.AllowDrop = true;
            view.GridControl = grid;
            view.Name = viewName;
            view.OptionsSelection.MultiSelect = true;
            view.OptionsView.ShowGroupPanel = false;
            pageColumn.FieldName = "PageNumber";
            pageColumn.Name = viewName + "PageNumber";
            pageColumn.OptionsColumn.AllowEdit = false;
            pageColumn.Visible = true;
            pageColumn.VisibleIndex = 0;
            pageColumn.Width = 60;
            titleEdit.MaxLength = 30;
            titleColumn.FieldName = "Title";
            titleColumn.Name = viewName + "Title";
            titleColumn.ColumnEdit = titleEdit;
            titleColumn.Visible = true;
            titleColumn.VisibleIndex = 1;
            titleColumn.Width = 220;
            view.Columns.AddRange(new[] { pageColumn, titleColumn });
            view.MouseDown += gridView_MouseDown;
            view.CellValueChanging += PageTitle_CellValueChanging;
        }

        /// <summary>
        /// 設定情報表示
        /// </summary>
        private void SetSettingValue()
        {
            // 帳票設定名
            this.textEditSettingName.Text = Setting.SettingName;

            // 会社名
            this.textEditCompanyName.Text = Setting.CompanyName;

            // スタンプ１チェック状態
            if (Setting.Stamp1)
            {
                this.checkEditStamp1.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ１編集欄
            this.textEditStamp1.Text = Setting.StampString1;

            // スタンプ２チェック状態
            if (Setting.Stamp2)
            {
                this.checkEditStamp2.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ２編集欄
            this.textEditStamp2.Text = Setting.StampString2;

            // スタンプ３チェック状態
            if (Setting.Stamp3)
            {
                this.checkEditStamp3.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ３編集欄
            this.textEditStamp3.Text = Setting.StampString3;

            // スタンプ４チェック状態
            if (Setting.Stamp4)
            {
                this.checkEditStamp4.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.checkEditStamp4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            // スタンプ４編集欄
            this.textEditStamp4.Text = Setting.StampString4;

            // ヘッダ開始時刻
            if(Setting.HeaderTime == 0)
            {
                this.comboBoxEditHeaderTime.EditValue = Common.Constant.REPORT_STTINGMAIN_COMBOBOX_STARTTIME;
            }
            else
            {
                this.comboBoxEditHeaderTime.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_ENDTIME;
            }
            comboBoxEditHeaderTime.SelectedIndex = comboBoxEditHeaderTime.Properties.Items.IndexOf(comboBoxEditHeaderTime.EditValue);

            // アナログ
            if (Setting.Analog == 0)
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE;
            }
            else if(Setting.Analog == 1)
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditAnalog.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditAnalog.SelectedIndex = comboBoxEditAnalog.Properties.Items.IndexOf(comboBoxEditAnalog.EditValue);

            // 電力消費量
            if (Setting.Power == 0)
            {
                this.comboBoxEditPower.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditPower.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditPower.SelectedIndex = comboBoxEditPower.Properties.Items.IndexOf(comboBoxEditPower.EditValue);

            // 電力原単位
            if (Setting.PowerComp == 0)
            {
                this.comboBoxEditComp.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_COMPABSOLUTE;
            }
            else
            {
                this.comboBoxEditComp.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_COMP;
            }
            comboBoxEditComp.SelectedIndex = comboBoxEditComp.Properties.Items.IndexOf(comboBoxEditComp.EditValue);

            // デマンド
            if (Setting.Demand == 0)
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_AVE;
            }
            else if(Setting.Demand == 1)
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MAX;
            }
            else
            {
                this.comboBoxEditDemand.EditValue = Common.Constant.REPORT_SETTINGMAIN_COMBOBOX_MIN;
            }
            comboBoxEditDemand.SelectedIndex = comboBoxEditDemand.Properties.Items.IndexOf(comboBoxEditDemand.EditValue);

            // 日報自動出力
            if (Setting.AutoOutputDay)
            {
                this.checkEditAutoDay.CheckState = System.Windows.Forms.CheckState.Checked;
            }

            // 月報自動出力
            if (Setting.AutoOutputMonth)
            {
                this.checkEditAutoMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            }

            // 年報自動出力
            if (Setting.AutoOutputYear)
            {
                this.checkEditAutoYear.CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }
    }
}

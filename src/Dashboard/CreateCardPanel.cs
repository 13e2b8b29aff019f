/*
 * Lets the user build one dashboard card. A point is dragged from a point tree or a group tree
 * into a single-slot target list, then a difference period and a now-or-past display period are
 * chosen. The load handler fills the source tree through the two tree models, and the radio and
 * combo handlers reshape the date editor and swap the tree's data source. On OK, SetData copies
 * the target node's point into the caller-supplied CardData and derives its interval and date
 * range, through SetKindData for type-1 points or a recent-data query for others. It then fixes
 * layout and style values, loads the displayed value through CardDataModel, and hands the card to
 * the parent CreatePanelForm before it closes.
 */
using DevExpress.XtraCharts;
using EdgeApp.Common;
using EdgeApp.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EdgeApp.Dashboard
{
    public partial class CreateCardPanel : XtraUserControl
    {
        /// <summary>
        /// Backs the source tree while the combo is at index 0, and builds the PointInfo for drops
        /// made in that mode.
        /// </summary>
        private PointTreeModel _treeModel;
        /// <summary>
        /// Backs the source tree at combo index 1; its IsPointNode decides which of its nodes may
        /// be dropped on the target list.
        /// </summary>
        private GroupTreeModel _groupTreeModel;
        /// <summary>
        /// Capacity of the target list. With a value of 1, a drop is accepted only while the list
        /// is empty, and SetData reads only PointList[0] for the card's type, title and unit.
        /// </summary>
        private const int MAX_TARGET_COUNT = 1;
        /// <summary>
        /// Truncates to the hour: a time of 14:37 formats as that day followed by 14:00.
        /// SetKindData and the card labels rely on this to drop the minutes.
        /// </summary>
        private const string DATETIME_FORMAT_YYYYMMDDHH00 = "yyyy/MM/dd HH:00";
        private const string DATETIME_FORMAT_YYYYMMDD = "yyyy/MM/dd";
        private const string DATETIME_FORMAT_YYYYMM = "yyyy/MM";
        private const string DATETIME_FORMAT_YYYY = "yyyy";
        /// <summary>
        /// These three formats pin a time to the start of its day, month or year. SetData passes
        /// them to SetKindData, which parses the formatted text back into a DateTime.
        /// </summary>
        private const string DATETIME_FORMAT_YYYYMMDD0000 = "yyyy/MM/dd 00:00";
        private const string DATETIME_FORMAT_YYYYMM010000 = "yyyy/MM/01 00:00";
        private const string DATETIME_FORMAT_YYYY01010000 = "yyyy/01/01 00:00";
        private const string DATETIME_FORMAT_YYYYMMddHHmm = "yyyy/MM/dd HH:mm";
        /// <summary>
        /// Suffixes that SetKindData appends to the date editor's text in past mode, so that a day,
        /// month or year text becomes a full date and time before DateTime.Parse.
        /// </summary>
        private const string DATETIME_FORMAT_0000 = " 00:00";
        private const string DATETIME_FORMAT_010000 = "/01 00:00";
        private const string DATETIME_FORMAT_01010000 = "/01/01 00:00";

        /// <summary>
        /// 作成カード情報.
        /// </summary>
        public PanelData CardData { get; set; }

        /// <summary>
        /// InitializeComponent must run first because it creates the controls whose text
        /// InitializeText replaces. The two models are only constructed here; their data is loaded
        /// later from the Load handler.
        /// </summary>
        public CreateCardPanel()
        {
            InitializeComponent();

            _treeModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();

            InitializeText();
        }

        /// <summary>
        /// Replaces the designer's literal texts with Constant strings. Radio items are addressed
        /// by index (0 to 3 and 0 to 1), so the designer's item order must stay as it is.
        /// </summary>
        private void InitializeText()
        {
            // タイトルは太字.
            this.titleLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, this.titleLabel.Appearance.Font.Size, this.titleLabel.Appearance.Font.Style);

            this.titleLabel.Text = Constant.DASHBOARD_CARD_FORM_TITLE;

            this.captionLabel.Text = Constant.DASHBOARD_CARD_FORM_CAPTION_TEXT;

            this.pointListGroupControl.Text = Constant.DASHBOARD_CARD_FORM_MEASUREMENTPOINTLIST_TEXT;
            this.nameColumn.Caption = Constant.DASHBOARD_CARD_FORM_MEASUREMENTPOINT_COLUMN_TEXT;
            this.typeColumn.Caption = Constant.DASHBOARD_CARD_FORM_POINTTYPE_COLUMN_TEXT;
            this.unitColumn.Caption = Constant.DASHBOARD_CARD_FORM_POINTUNIT_COLUMN_TEXT;
            this.cancelButton.Text = Constant.DASHBOARD_CARD_FORM_CANCEL_BUTTON_TEXT;
            this.okButton.Text = Constant.DASHBOARD_CARD_FORM_OK_BUTTON_TEXT;
            // The order of these two entries fixes what combo indexes 0 (point tree) and 1 (group
            // tree) mean to DragEnter, DragDrop and measurePointComboBox_SelectedIndexChanged.
            this.measurePointComboBox.Properties.Items.AddRange(new object[] {
                Constant.DASHBOARD_CARD_FORM_ALLPOINTS_COMBOBOX_TEXT,
                Constant.DASHBOARD_CARD_FORM_POINTMODEL_COMBOBOX_TEXT
            });

            this.groupControlRange.Text = Constant.DASHBOARD_CARD_FORM_RANGE_GROUP_TEXT;
            this.differencePeriodLayoutControlItem.Text = Constant.DASHBOARD_CARD_FORM_DIFFERENCE_PERIOD_TEXT;
            this.differencePeriodRadioGroup.Properties.Items[0].Description = Constant.DASHBOARD_CARD_FORM_TIME_DIFFERENCE_RADIO_ITEM_TEXT;
            this.differencePeriodRadioGroup.Properties.Items[1].Description = Constant.DASHBOARD_CARD_FORM_DAY_DIFFERENCE_RADIO_ITEM_TEXT;
            this.differencePeriodRadioGroup.Properties.Items[2].Description = Constant.DASHBOARD_CARD_FORM_MONTHLY_DIFFERENCE_RADIO_ITEM_TEXT;
            this.differencePeriodRadioGroup.Properties.Items[3].Description = Constant.DASHBOARD_CARD_FORM_YEAR_DIFFERENCE_RADIO_ITEM_TEXT;
            this.dataDisplayPeriodLayoutControlItem.Text = Constant.DASHBOARD_CARD_FORM_DATA_DISPLAY_PERIOD_TEXT;
            this.dataDisplayPeriodRadioGroup.Properties.Items[0].Description = Constant.DASHBOARD_CARD_FORM_NOW_DATA_PERIOD_RADIO_ITEM_TEXT;
            this.dataDisplayPeriodRadioGroup.Properties.Items[1].Description = Constant.DASHBOARD_CARD_FORM_PAST_DATA_PERIOD_RADIO_ITEM_TEXT;
            this.periodDesignationLayoutControlItem.Text = Constant.DASHBOARD_CARD_FORM_PERIOD_DESIGNATION_TEXT;
            
            this.groupControlTarget.Text = Constant.DASHBOARD_CARD_FORM_TARGET_TEXT;
            this.targetCaptionLabelItem.Text = Constant.DASHBOARD_CARD_FORM_TARGET_CAPTION_TEXT;

            this.toolStripMenuItemDelete.Text = Constant.DASHBOARD_CARD_FORM_DELETE_MENU_TEXT;
        }

        /// <summary>
        /// InitializePointTreeList is async void, so the rest of this handler runs before the point
        /// data has loaded. Changing the difference index raises its handler, which sets the date
        /// editor up for day picking. Changing the combo to index 0 binds _treeModel.DataSource,
        /// which may still be empty at that point.
        /// </summary>
        private void CreateCardPanel_Load(object sender, EventArgs e)
        {
            InitializePointTreeList(this.measurementPointTreeList);

            this.differencePeriodRadioGroup.SelectedIndex = 1;
            this.measurePointComboBox.SelectedIndex = 0;

            // Capping at the current time keeps a past-mode date from lying in the future. The
            // text is cleared so past mode starts empty, which the OK handler rejects until a date
            // is picked.
            this.periodDesignationDateEdit.Properties.MaxValue = DateTime.Now;
            this.periodDesignationDateEdit.Text = "";
        }

        /// <summary>
        /// Because this is async void, the caller cannot await it. BestFitColumns runs only after
        /// UpdatePointTreeList completes, so the column widths fit the loaded rows. The captions
        /// set here override the ones InitializeText assigned.
        /// </summary>
        private async void InitializePointTreeList(TreeList treeList)
        {
            // 状態列をフォーマットメソッドを使用して表示.
            typeColumn.Format.Format = new PointTypeFormatter();
            // The Custom format type is what makes the column route its values through the
            // PointTypeFormatter set just above.
            typeColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;

            nameColumn.Caption = Constant.POINT_NAME;
            typeColumn.Caption = Constant.POINT_TYPE;
            // フィルターは表示テキストで行う.
            typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            unitColumn.Caption = Constant.POINT_UNIT;

            await UpdatePointTreeList(treeList);
            // 自動サイズ変更.
            treeList.BestFitColumns();
        }

        /// <summary>
        /// Loads the point list with the two excluded kinds, shows or hides the type and unit
        /// columns depending on the load result, and also loads the group list so that switching
        /// the combo to index 1 finds data ready. The tree is bound to the point model only after
        /// both loads have finished.
        /// </summary>
        private async Task UpdatePointTreeList(TreeList treeList)
        {
            bool ret = await _treeModel.LoadPointList(
                loadLinePoint: false, // 読み込み専用割り当て計刷点→除外.
                loadDOperationPoint: false      // データなし計刷点→除外.
                );

            // データポイントで表示する場合.
            if (ret)
            {
                // The type and unit columns are shown only when LoadPointList returns true;
                // otherwise only the name column remains visible.
                typeColumn.Visible = true;
                unitColumn.Visible = true;
            }
            else
            {
                typeColumn.Visible = false;
                unitColumn.Visible = false;
            }

            // The group list is not bound here; measurePointComboBox_SelectedIndexChanged binds it
            // when the combo moves to index 1.
            await _groupTreeModel.LoadGroupList();

            treeList.DataSource = _treeModel.DataSource;
        }

        private void measurementPointTreeList_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            // ドラッグカーソルをデフォルトの状態にする.
            e.ImageIndex = -1;
        }

        /// <summary>
        /// Because this tree is the drag source, refusing drops stops nodes from being dropped back
        /// onto it.
        /// </summary>
        private void measurementPointTreeList_DragOver(object sender, DragEventArgs e)
        {
            // ドロップを許可しない.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Turns a dropped node into the target list's single entry and enables the range controls
        /// to suit that point's type.
        /// </summary>
        private void targetItemTreeList_DragDrop(object sender, DragEventArgs e)
        {
            TreeList tlist = (TreeList)sender;

            // With a cap of 1, this branch runs only when the list is empty; a second drop shows
            // the maximum-count message instead.
            if (tlist.Nodes.Count < MAX_TARGET_COUNT)
            {
                PointInfo info;
                switch (this.measurePointComboBox.SelectedIndex)
                {
                    case 0:
                        // The point comes from the first selected node of the source tree. Which
                        // model builds the PointInfo follows the combo index, and any other index,
                        // such as -1, throws.
                        info = PointTreeModel.CreatePointInfoWithNode(this.measurementPointTreeList.Selection[0]);

                        break;
                    case 1:
                        info = GroupTreeModel.CreatePointInfoWithNode(this.measurementPointTreeList.Selection[0]);

                        break;
                    default:
                        throw new InvalidOperationException();
                }

                PanelData.PointData pointData = new PanelData.PointData(info);

                this.groupControlRange.Enabled = true;
                this.dataDisplayPeriodLayoutControlItem.Enabled = true;
                // Only type-1 points may choose a difference period. Any other type disables that
                // choice and locks the date editor into hourly picking, matching case 0 of the
                // difference handler; SetData also gives such points interval value 3 whatever the
                // radio shows.
                if (pointData.Type == 1)
                {
                    this.differencePeriodLayoutControlItem.Enabled = true;
                }
                else
                {
                    this.differencePeriodLayoutControlItem.Enabled = false;
                    this.periodDesignationDateEdit.Text = "";
                    this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
                    this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.MonthView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
                    this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMMDDHH00;
                    this.periodDesignationDateEdit.Properties.EditFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMMDDHH00;
                    this.periodDesignationDateEdit.Properties.CalendarTimeProperties.EditMask = Constant.DATETIME_FORMAT_HH00;
                    this.periodDesignationDateEdit.Properties.EditMask = Constant.DATETIME_FORMAT_YYYYMMDDHH00;
                }

                // The first column shows pointData.ToString(), and pointData is stored as the
                // node's Tag. SetData casts the Tag back to PanelData.PointData, so the Tag must
                // keep that type.
                TreeListNode node = tlist.AppendNode(new object[] { pointData.ToString() }, null, pointData);
                node.ImageIndex = 0;
                node.CheckState = CheckState.Checked;
            }
            else
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_CARD_FORM_SERECTED_POINT_MAX_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// Accepts a drag only when it carries a TreeListNode that can become a target under the
        /// current combo mode; every other case falls through to None.
        /// </summary>
        private void targetItemTreeList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                var dragEventArgs = ((TreeList)sender).GetDXDragEventArgs(e);
                switch (this.measurePointComboBox.SelectedIndex)
                {
                    case 0:
                        // In point-tree mode, root nodes (level 0) are rejected, so only nodes
                        // below a root can be dropped.
                        if (dragEventArgs.Node.Level > 0)
                        {
                            dragEventArgs.Effect = DragDropEffects.Copy;
                            // The effect is set on the DevExpress drag args, and the early return
                            // keeps the trailing line from overwriting it with None.
                            return;
                        }
                        break;
                    case 1:
                        if (GroupTreeModel.IsPointNode(dragEventArgs.Node))
                        {
                            dragEventArgs.Effect = DragDropEffects.Copy;
                            return;
                        }
                        break;
                }
            }

            // ドロップを許可しない.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// 右クリックメニュー[削除]クリック時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Resets the difference radio to day, configures the date editor exactly like the day
            // case, and puts the display radio back to now. Index changes raise their own
            // handlers. The node is removed last, and the NodeChanged handler disables the range
            // controls once the list is empty.
            this.differencePeriodRadioGroup.SelectedIndex = 1;
            this.periodDesignationDateEdit.Text = "";
            this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.MonthView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
            this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
            this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = "d";
            this.periodDesignationDateEdit.Properties.EditFormat.FormatString = "d";
            this.periodDesignationDateEdit.Properties.EditMask = "d";
            this.dataDisplayPeriodRadioGroup.SelectedIndex = 0;

            // The menu is opened from the row's button or a right click, and the list never holds
            // more than one node, so the focused node is the entry to remove.
            this.targetItemTreeList.FocusedNode.Remove();
        }

        /// <summary>
        /// Once the target list has no nodes, this locks the range controls again, returning them
        /// to their state before the first drop.
        /// </summary>
        private void targetItemTreeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.targetItemTreeList.Nodes.Count == 0)
            {
                this.groupControlRange.Enabled = false;
                this.dataDisplayPeriodLayoutControlItem.Enabled = false;
                this.differencePeriodLayoutControlItem.Enabled = false;
            }
        }

        private void repositoryItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the delete menu at the cursor, not at the button's own bounds.
            this.targetPointContextMenuStrip.Show(Control.MousePosition);
        }

        private void targetItemTreeList_RowClick(object sender, DevExpress.XtraTreeList.RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only right clicks open the menu; left clicks leave the row as it is.
                this.targetPointContextMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Validates the target and the date, fills CardData, hands it to the parent form and
        /// closes that form with OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.targetItemTreeList.Nodes.Count == 0)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_CREATE_CARD_ERROR_MESSAGE);
                return;
            }
            else if(this.dataDisplayPeriodRadioGroup.SelectedIndex == 1 && this.periodDesignationDateEdit.Text.Length == 0)
            {
                // In past mode a date is required, because SetData parses the editor's text.
                AppUtils.ShowMessageOK(Constant.DASHBOARD_CARD_FORM_SPECIFY_PERIOD_ERROR_TEXT);
                return;
            }

            // SetData adds to CardData.PointList and sets its fields, so the caller must assign
            // CardData before OK is clicked. The parent must also be a CreatePanelForm, or the
            // cast that follows throws.
            SetData();

            ((CreatePanelForm)this.ParentForm).PanelData = CardData;
            // The result is set before Close, so the caller that opened the dialog sees OK
            // together with the PanelData assigned just above.
            this.ParentForm.DialogResult = DialogResult.OK;
            this.ParentForm.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without touching CardData or setting DialogResult.
            this.ParentForm.Close();
        }

        /// <summary>
        /// Reshapes the date editor to suit the chosen difference period. Each case clears the text
        /// first, so a value entered under the previous mask is not carried into the new one.
        /// </summary>
        private void differencePeriodRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.differencePeriodRadioGroup.SelectedIndex)
            {
                case 0: // 時間差分.
                    this.periodDesignationDateEdit.Text = "";
                    // Hourly picking enables time editing with an hour-only time mask, so a day
                    // and an hour are chosen together.
                    this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
                    this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.MonthView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
                    this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMMDDHH00;
                    this.periodDesignationDateEdit.Properties.EditFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMMDDHH00;
                    this.periodDesignationDateEdit.Properties.CalendarTimeProperties.EditMask = Constant.DATETIME_FORMAT_HH00;
                    this.periodDesignationDateEdit.Properties.EditMask = Constant.DATETIME_FORMAT_YYYYMMDDHH00;

                    break;
                case 1: // 日差分.
                    this.periodDesignationDateEdit.Text = "";
                    this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
                    this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.MonthView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.MonthView;
                    // "d" is the current culture's short date pattern, so the day text SetKindData
                    // later appends " 00:00" to depends on the culture.
                    this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = "d";
                    this.periodDesignationDateEdit.Properties.EditFormat.FormatString = "d";
                    this.periodDesignationDateEdit.Properties.EditMask = "d";

                    break;
                case 2: // 月差分.
                    this.periodDesignationDateEdit.Text = "";
                    this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
                    // Leaving out the month view makes the calendar stop at month selection; it
                    // also opens on the year view.
                    this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView | DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearView;
                    this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMM;
                    this.periodDesignationDateEdit.Properties.EditFormat.FormatString = Constant.DATETIME_FORMAT_YYYYMM;
                    this.periodDesignationDateEdit.Properties.EditMask = Constant.DATETIME_FORMAT_YYYYMM;

                    break;
                case 3: // 年差分.
                    this.periodDesignationDateEdit.Text = "";
                    this.periodDesignationDateEdit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
                    // Only the years-group view remains, so picking ends at a whole year, shown as
                    // four digits.
                    this.periodDesignationDateEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
                    this.periodDesignationDateEdit.Properties.DisplayFormat.FormatString = DATETIME_FORMAT_YYYY;
                    this.periodDesignationDateEdit.Properties.EditFormat.FormatString = DATETIME_FORMAT_YYYY;
                    this.periodDesignationDateEdit.Properties.EditMask = DATETIME_FORMAT_YYYY;

                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// Past mode enables the date editor and now mode disables it. A date already entered stays
        /// in the editor either way.
        /// </summary>
        private void displayPeriodRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(this.dataDisplayPeriodRadioGroup.SelectedIndex)
            {
                case 0: // 現在
                    this.periodDesignationLayoutControlItem.Enabled = false;

                    break;
                case 1: // 過去
                    this.periodDesignationLayoutControlItem.Enabled = true;

                    break;
            }
        }

        /// <summary>
        /// The layout controls have EnableAutoTabOrder turned off, so focus movement out of this
        /// tree is routed by hand.
        /// </summary>
        private void targetItemTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && e.Shift == true)
            {
                ActiveControl = cancelButton;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // When the difference radio is disabled, as it is for points that are not type 1,
                // Tab goes straight to the display-period radio.
                if (this.differencePeriodRadioGroup.Enabled)
                {
                    ActiveControl = this.differencePeriodRadioGroup;
                }
                else
                {
                    ActiveControl = this.dataDisplayPeriodRadioGroup;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tab jumps from the source tree to OK, and Shift+Tab goes back to the combo.
        /// </summary>
        private void measurementPointTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && e.Shift == true)
            {
                ActiveControl = this.measurePointComboBox;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab)
            {
                ActiveControl = okButton;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only rebinds the tree; both data sources were already loaded by UpdatePointTreeList.
        /// </summary>
        private void measurePointComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(this.measurePointComboBox.SelectedIndex)
            {
                case 0:
                    this.measurementPointTreeList.DataSource = _treeModel.DataSource;

                    break;
                case 1:
                    this.measurementPointTreeList.DataSource = _groupTreeModel.DataSource;

                    break;
            }
            
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any quote inside it, so a column named a"b
        /// becomes "a""b" and null becomes an empty quoted name. SetData needs this because a
        /// column name cannot be passed as a ? parameter.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Copies the target point into CardData and decides the interval and dates, then sets the
        /// fixed size, position, fonts and skin colours. Finally it asks CardDataModel for the
        /// value and builds the value and kind texts.
        /// </summary>
        private void SetData()
        {
            bool isDataExist = true;
            
            // Each target node's Tag is appended to PointList; with a cap of 1 this adds exactly
            // one point.
            foreach (TreeListNode pointNode in targetItemTreeList.Nodes)
            {
                CardData.PointList.Add((PanelData.PointData)pointNode.Tag);
            }

            //カードの種類.
            CardData.PanelType = 1;

            // データポイントとグループポイントで変更.
            if (CardData.PointList[0].Type == 1)
            {
                // 差分期間.
                switch (this.differencePeriodRadioGroup.SelectedIndex)
                {
                    // The integer stored differs from the radio index: index 0 stores 3, index 1
                    // stores 0, index 2 stores 1 and index 3 stores 2.
                    case 0: // 時間差分.
                        CardData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), 3);
                        // SetKindData receives the radio index as kind, plus a format that pins
                        // the from-date to the start of the period.
                        SetKindData(this.differencePeriodRadioGroup.SelectedIndex, DATETIME_FORMAT_YYYYMMDDHH00);

                        break;
                    case 1: // 日差分.
                        CardData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), 0);
                        SetKindData(this.differencePeriodRadioGroup.SelectedIndex, DATETIME_FORMAT_YYYYMMDD0000);

                        break;
                    case 2: // 月差分.
                        CardData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), 1);
                        SetKindData(this.differencePeriodRadioGroup.SelectedIndex, DATETIME_FORMAT_YYYYMM010000);

                        break;
                    case 3: // 年差分.
                        CardData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), 2);
                        SetKindData(this.differencePeriodRadioGroup.SelectedIndex, DATETIME_FORMAT_YYYY01010000);

                        break;
                    default:

                        break;
                }
            }
            else
            {
                // Points that are not type 1 always use interval 3, the value the hourly case also
                // stores.
                CardData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), 3);

                DateTime date;

                switch(this.dataDisplayPeriodRadioGroup.SelectedIndex)
                {
                    case 0: // 現在

                        // ParentId selects the table: values below 1000 read collection_data
                        // filtered by low_system_id, while 1000 to 1003 each read their own table.
                        // Any other value runs no query.
                        int lowSystemId = CardData.PointList[0].ParentId;
                        string columnName = CardData.PointList[0].DBColumnName;
                        string quotedColumnName = QuoteIdentifier(columnName);
                        DataTable resultDataTable = null;

                        date = System.DateTime.Now;
                        // Both bounds use the fixed-width yyyy-MM-dd HH:mm text, so they sort the
                        // same way as the times they stand for. At 14:37 the upper bound is that
                        // minute, and the lower bound comes from RoundDown applied to 12:37 with a
                        // 60-minute span.
                        string toAppointDate = date.ToString("yyyy-MM-dd HH:mm");

                        date = System.DateTime.Now;
                        DateTime fromAppointDate = AppUtils.RoundDown(date.AddHours(-2), new TimeSpan(0, 60, 0));
                        string fromAppointDateString = fromAppointDate.ToString("yyyy-MM-dd HH:mm");

                        if (lowSystemId < 1000)
                        {
                            // Only the column name is placed into the SQL text, quoted; the id and
                            // both time bounds are bound as parameters.
                            resultDataTable = SQLiteDBAccess.Instance.ExecuteQuery(string.Format(
                                @"SELECT date_time
                                       ,{0}
                                   FROM collection_data
                                  WHERE low_system_id = ?
                                    AND (date_time <= ? AND date_time >= ?)
                               ORDER BY date_time ASC", quotedColumnName),
                                new object[] {
                                    lowSystemId,
                                    toAppointDate,
                                    fromAppointDateString
                                });
                        }
                        else if (lowSystemId == 1000)
                        {
                            resultDataTable = SQLiteDBAccess.Instance.ExecuteQuery(string.Format(
                                @"SELECT date_time
                                     ,{0}
                                 FROM manual_data
                                WHERE (date_time <= ? AND date_time >= ?)
                             ORDER BY date_time ASC", quotedColumnName),
                                new object[]
                                {
                                    toAppointDate,
                                    fromAppointDateString
                                });
                        }
                        else if (lowSystemId == 1002) // 運転計測.
                        {
                            resultDataTable = SQLiteDBAccess.Instance.ExecuteQuery(string.Format(
                                @"SELECT date_time
                                        ,{0}
                                   FROM operation_data
                                  WHERE (date_time <= ? AND date_time >= ?)
                               ORDER BY date_time ASC", quotedColumnName),
                                new object[]
                                {
                                    toAppointDate,
                                    fromAppointDateString
                                });
                        }
                        else if (lowSystemId == 1001) // タイムゾーン.
                        {
                            resultDataTable = SQLiteDBAccess.Instance.ExecuteQuery(string.Format(
                                @"SELECT date_time
                                        ,{0}
                                    FROM timezone_data
                                   WHERE (date_time <= ? AND date_time >= ?)
                                ORDER BY date_time ASC", quotedColumnName),
                                new object[]
                                {
                                    toAppointDate,
                                    fromAppointDateString
                                });
                        }
                        else if (lowSystemId == 1003) // SPCONS.
                        {
                            resultDataTable = SQLiteDBAccess.Instance.ExecuteQuery(string.Format(
                                @"SELECT date_time
                                      ,{0}
                                  FROM spcons_data
                                 WHERE (date_time <= ? AND date_time >= ?)
                              ORDER BY date_time ASC", quotedColumnName),
                                new object[]
                                {
                                    toAppointDate,
                                    fromAppointDateString
                                });
                        }

                        // A missing table, which happens when ParentId matches no branch, or an
                        // empty result leaves the card with no kind text and skips the value
                        // lookup.
                        if(resultDataTable == null || resultDataTable.Rows.Count == 0)
                        {
                            CardData.CardKind = "";
                            isDataExist = false;
                        }
                        else
                        {
                            // The flag starts false and turns true on any non-null reading. The
                            // loop keeps overwriting the dates, and the rows are in ascending
                            // time, so the latest non-null row wins: with a value at 13:00 and
                            // null at 14:00, FromDate1 becomes 13:00.
                            isDataExist = false;
                            foreach (DataRow row in resultDataTable.Rows)
                            {
                                if (!(row[columnName] is DBNull))
                                {
                                    // date_time is read as a string and converted, so the row's
                                    // text must be a form that Convert.ToDateTime accepts.
                                    DateTime time = Convert.ToDateTime(row.Field<string>("date_time"));

                                    CardData.FromDate1 = time;
                                    CardData.ToDate1 = time;
                                    CardData.CardKind = " (" + CardData.FromDate1.ToString("g") + ")";
                                    isDataExist = true;
                                }
                            }
                        }

                        if (resultDataTable != null)
                        {
                            // The table is released here because it is not used after the loop.
                            resultDataTable.Dispose();
                        }

                        break;
                    case 1: // 過去
                        
                        // The editor is in hourly format for these points, as set at drop time.
                        // The kind label passes the date through the HH:00 format before "g", so a
                        // time of 14:37 is labelled as 14:00.
                        DateTime appointDate = DateTime.Parse(this.periodDesignationDateEdit.Text);
                        CardData.FromDate1 = appointDate;
                        CardData.ToDate1 = appointDate;
                        CardData.CardKind = " (" +
                            Convert.ToDateTime(CardData.FromDate1.ToString(DATETIME_FORMAT_YYYYMMDDHH00)).ToString("g") + ")";

                        break;
                }
            }
            //カードの幅.
            CardData.PanelWidth = 300;
            //カードの高さ.
            CardData.PanelHeight = 200;
            //パネルの開始位置X.
            CardData.PanelPositionX = 0;
            //パネルの開始位置Y.
            CardData.PanelPositionY = 40;
            //カードのタイトルの幅.
            CardData.PanelTitleWidth = 265;
            //カードのタイトル有無状態.
            CardData.PanelTitleVisible = true;
            //カードのタイトルの表示・非表示-[ON/OFF].
            CardData.PanelTitleOn = true;
            // Each On/Off pair holds opposite values; this card starts with the title shown.
            CardData.PanelTitleOff = false;
            //カードの種別の表示・非表示-[ON/OFF].
            CardData.CardKindVisible = true;
            // The kind line is likewise shown, with its On and Off flags set as a pair.
            CardData.CardKindOn = true;
            CardData.CardKindOff = false;
            //カードの値の位置-[左寄/中央/右寄].
            CardData.CardValuePosition = DevExpress.Utils.HorzAlignment.Near;
            // The three position flags mirror the Near alignment set above: left is true and the
            // other two are false.
            CardData.CardValuePositionLeft = true;
            CardData.CardValuePositionCenter = false;
            CardData.CardValuePositionRight = false;

            // データ表示期間、現在/過去.
            switch (this.dataDisplayPeriodRadioGroup.SelectedIndex)
            {
                // Radio index 0 maps to NOW and index 1 to PAST; any other index leaves
                // DataDisplayPeriod unchanged.
                case 0:
                    CardData.DataDisplayPeriod = PanelData.DataPeriod.NOW;
                    break;
                case 1:
                    CardData.DataDisplayPeriod = PanelData.DataPeriod.PAST;
                    break;
                default:
                    break;
            }

            //カードのタイトル.
            CardData.PanelTitle = CardData.PointList[0].Name;
            //タイトルのフォント.
            CardData.PanelTitleFont = new Font(Constant.FONT_NAME, 12);
            //種別のフォント.
            CardData.CardKindFont = new Font(Constant.FONT_NAME, 12);
            //計測値のフォント.
            CardData.CardValueFont = new Font(Constant.FONT_NAME, 24);
            //外枠線表示非表示.
            CardData.PanelBorderColor = (Pen)Pens.Transparent;
            //背景の色.
            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
            // The colours are taken from the active skin, so the card matches the theme in use at
            // the moment it is created.
            Color cardBackColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.Control);
            CardData.CardBackColor = cardBackColor;
            //テキストの色
            Color textColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.WindowText);
            CardData.PanelTitleColor = textColor;
            CardData.CardValueColor = textColor;
            CardData.CardKindColor = textColor;

            // Type-1 points always reach this branch; it is skipped only when the now-mode query
            // found no non-null reading.
            if (isDataExist)
            {
                CardData.CardValue = " ";

                // クエリ実行.
                CardDataModel model = new CardDataModel();
                // A return of 0 is taken as success, and the value is then read as text from the
                // "value" column of the first row.
                if(model.LoadData(CardData, null) == 0)
                {
                    string DATE_TIME = ((DataTable)model.DataSource).Rows[0].Field<string>("value");

                    if (CardData.PointList[0].Type == 1)
                    {
                        // An empty value clears the kind label, so the card shows only the value
                        // and unit.
                        if (string.IsNullOrEmpty(DATE_TIME))
                        {
                            CardData.CardKind = "";
                        }
                        else
                        {
                            switch (CardData.DisplayInterval)
                            {
                                case PanelData.Interval.HOUR: // 時間差分.
                                    // With FromDate1 at 13:00 and ToDate1 at 14:00, the label
                                    // reads the hourly text, then the 13:00 start in "g" format,
                                    // then "～14:00" in "t" format.
                                    CardData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_TIME_DIFFERENCE_RADIO_ITEM_TEXT +
                                        " (" + Convert.ToDateTime(CardData.FromDate1.ToString(DATETIME_FORMAT_YYYYMMDDHH00)).ToString("g") +
                                        "～" + CardData.ToDate1.ToString("t") + ")";
                                    break;
                                case PanelData.Interval.DAY: // 日差分.
                                    CardData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_DAY_DIFFERENCE_RADIO_ITEM_TEXT +
                                        " (" + CardData.FromDate1.ToString("d") +
                                        ")";
                                    break;
                                case PanelData.Interval.MONTH: // 月差分.
                                    CardData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_MONTHLY_DIFFERENCE_RADIO_ITEM_TEXT +
                                        " (" + CardData.FromDate1.ToString(Constant.DATETIME_FORMAT_YYYYMM) +
                                        ")";
                                    break;
                                case PanelData.Interval.YEAR: // 年差分.
                                    CardData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_YEAR_DIFFERENCE_RADIO_ITEM_TEXT +
                                        " (" + CardData.FromDate1.ToString(DATETIME_FORMAT_YYYY) +
                                        ")";
                                    break;
                                default:

                                    break;
                            }
                        }
                        // CardValue began as " ", so a value of 12.5 gives " 12.5".
                        CardData.CardValue += DATE_TIME;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(DATE_TIME))
                        {
                            CardData.CardKind = "";
                        }
                        else
                        {
                            CardData.CardKind = " (" + CardData.FromDate1.ToString("g") + ")";
                        }

                        // Same as the type-1 path, but the label shows only FromDate1 in "g"
                        // format with no period text.
                        CardData.CardValue += DATE_TIME;
                    }
                }

                // 計測単位が存在する場合.
                if (!string.IsNullOrEmpty(CardData.PointList[0].Unit))
                {
                    // The unit is appended in brackets, so 12.5 with unit kWh ends up as "
                    // 12.5[kWh]".
                    CardData.CardValue += "[" + CardData.PointList[0].Unit + "]";
                }
            }
            else
            {
                //カードの値.
                CardData.CardValue = " ";

                // 計測単位が存在する場合.
                if (!string.IsNullOrEmpty(CardData.PointList[0].Unit))
                {
                    // With no data, the card shows just the leading space and, when there is one,
                    // the bracketed unit.
                    CardData.CardValue += "[" + CardData.PointList[0].Unit + "]";
                }
            }
        }

        /// <summary>
        /// kind is the difference radio index (0 hour, 1 day, 2 month, 3 year). The method builds
        /// from and to strings from the current time, then sets FromDate1 and ToDate1 according to
        /// the display-period radio.
        /// </summary>
        private void SetKindData(int kind, string fromDateFormat)
        {
            DateTime date;
            string fromDate = "";
            string toDate = "";

            if (kind == 0)
            {
                // Hourly: at 14:37 the from-text is that day's 13:00 and the to-text is 14:00,
                // giving a one-hour window.
                date = System.DateTime.Now;
                date = date.AddHours(-1);
                fromDate = date.ToString(fromDateFormat);
                date = System.DateTime.Now;
                toDate = date.ToString(fromDateFormat);
            }
            else
            {
                // For day, month and year, both texts are the current time pinned by
                // fromDateFormat: midnight today, the 1st of this month, or January 1 of this
                // year.
                date = System.DateTime.Now;
                fromDate = date.ToString(fromDateFormat);
                date = System.DateTime.Now;
                toDate = date.ToString(fromDateFormat);
            }
                // 表示期間、現在/過去.
                switch (this.dataDisplayPeriodRadioGroup.SelectedIndex)
                {
                    case 0:
                        if (kind == 1) // 日差分.
                        {
                            DateTime appointDate = DateTime.Parse(fromDate);
                            date = System.DateTime.Now;
                            // The day starts at DayStart, not at midnight. With DayStart 8 and a
                            // current time of 06:30, today's 08:00 lies in the future, so
                            // FromDate1 becomes midnight of the previous day.
                            DateTime nowDayStart = new DateTime(date.Year, date.Month, date.Day, SystemSettings.Instance.DayStart, 0, 0);
                            if (nowDayStart.CompareTo(System.DateTime.Now) == 1)
                            {
                                appointDate = appointDate.AddDays(-1);
                            }
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }
                        else if (kind == 2) // 月差分.
                        {
                            DateTime appointDate = DateTime.Parse(fromDate);
                            date = System.DateTime.Now;
                            DateTime nowMonthStart;
                            // When the current month has fewer days than MonthStart (a MonthStart
                            // of 31 in a 30-day month), the boundary becomes the 1st of the next
                            // month at DayStart.
                            if (DateTime.DaysInMonth(date.Year, date.Month) < SystemSettings.Instance.MonthStart)
                            {
                                date = System.DateTime.Now;
                                date = new DateTime(date.Year, date.Month, 1, SystemSettings.Instance.DayStart, 0, 0);
                                nowMonthStart = date.AddMonths(1);
                            }
                            else
                            {
                                date = System.DateTime.Now;
                                nowMonthStart = new DateTime(date.Year, date.Month, SystemSettings.Instance.MonthStart, SystemSettings.Instance.DayStart, 0, 0);
                            }
                            // With MonthStart 10, DayStart 0 and today being the 3rd, the boundary
                            // (the 10th) is still ahead, so FromDate1 steps back to the 1st of
                            // last month.
                            if (nowMonthStart.CompareTo(System.DateTime.Now) == 1)
                            {
                                appointDate = appointDate.AddMonths(-1);
                            }
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }
                        else if (kind == 3) // 年差分.
                        {
                            DateTime appointDate = DateTime.Parse(fromDate);
                            date = System.DateTime.Now;
                            DateTime nowYearStart;
                            // YearStart is used as a month number, and the same shortness test is
                            // applied to that month of the current year.
                            if(DateTime.DaysInMonth(date.Year, SystemSettings.Instance.YearStart) < SystemSettings.Instance.MonthStart)
                            {
                                date = System.DateTime.Now;
                                date = new DateTime(date.Year, SystemSettings.Instance.YearStart, 1, SystemSettings.Instance.DayStart, 0, 0);
                                nowYearStart = date.AddMonths(1);
                            }
                            else
                            {
                                date = System.DateTime.Now;
                                nowYearStart = new DateTime(date.Year, SystemSettings.Instance.YearStart, SystemSettings.Instance.MonthStart, SystemSettings.Instance.DayStart, 0, 0);
                            }
                            // With YearStart 4, MonthStart 1 and a current time in February, April
                            // 1 is still ahead, so FromDate1 steps back to January 1 of the
                            // previous year.
                            if (nowYearStart.CompareTo(System.DateTime.Now) == 1)
                            {
                                appointDate = appointDate.AddYears(-1);
                            }
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }
                        else // 時間差分.
                        {
                            // Now-mode hourly parses back the two hour-truncated texts built
                            // above.
                            DateTime appointDateFrom = DateTime.Parse(fromDate);
                            CardData.FromDate1 = appointDateFrom;
                            DateTime appointDateTo = DateTime.Parse(toDate);
                            CardData.ToDate1 = appointDateTo;
                        }
                        break;
                    case 1:
                    {

                        // The suffix turns the editor's day, month or year text into a full time;
                        // hourly text is already complete, so it gets none.
                        string dayStartString = "";
                        if(kind == 1) // 日差分.
                        {
                            dayStartString = DATETIME_FORMAT_0000;
                        }
                        else if (kind == 2) // 月差分.
                        {
                            dayStartString = DATETIME_FORMAT_010000;
                        }
                        else if (kind == 3) // 年差分.
                        {
                            dayStartString = DATETIME_FORMAT_01010000;
                        }
                        
                        // A year text of four digits gets "/01/01 00:00" appended, which parses as
                        // January 1 of that year at midnight.
                        DateTime appointDate = DateTime.Parse(this.periodDesignationDateEdit.Text + dayStartString);

                        if (kind == 0) // 時間差分.
                        {
                            // Past hourly covers the hour that ends at the picked time: picking
                            // 14:00 gives 13:00 to 14:00.
                            CardData.FromDate1 = appointDate.AddHours(-1);
                            CardData.ToDate1 = appointDate;
                        }
                        else if (kind == 1) // 日差分.
                        {
                            // For day, month and year, from and to are the same instant, the start
                            // of the picked period.
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }
                        else if (kind == 2) // 月差分.
                        {
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }
                        else if (kind == 3) // 年差分.
                        {
                            CardData.FromDate1 = appointDate;
                            CardData.ToDate1 = appointDate;
                        }

                        break;
                    }
                    default:
                        break;
                }
        }
    }
}

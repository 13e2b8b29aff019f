/*
 * Partial class of the dashboard user control that sets the ribbon and menu captions, prepares the
 * control on load, and builds and runs the tab strip that holds one page per dashboard.
 * CreateTabControl sets up the tab control and a hidden rename text box once, then places the tab
 * control in the split container's second panel. Mouse-down remembers the press point and the
 * pressed page in `_mouseDownPoint` and `_targetTabPage`, mouse-move starts a drag from them, and
 * drag-over reorders both the tab pages and `_viewModel` while the drag is in progress. The copy
 * handler copies the selected tab through `_viewModel`, switches to the new last page and resizes
 * the spacer panel to match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using EdgeApp.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using EdgeApp._Demo;
using EdgeApp.Dashboard;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.Utils.Svg;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード
    /// </summary>
    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        #region　旧
        /// <summary>
        /// Text初期化
        /// </summary>
        private void InitializeText()
        {
            // ラベルの文字設定
            graphPanelTitleLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, graphPanelTitleLabel.Appearance.Font.Size, graphPanelTitleLabel.Appearance.Font.Style);

            // リボンボタンテキスト
            diagnosisPanelButton.Caption = ConstantAI.DASHBOARD_RIBBON_DIAGNOSISPANEL_BUTTON_TEXT;
            // Captions come from string constants, so text changes belong in `Constant`, or in
            // `ConstantAI` for the diagnosis items, and not here.
            graphPanelButton.Caption = Constant.DASHBOARD_RIBBON_GRAPHPANEL_BUTTON_TEXT;
            cardPanelButton.Caption = Constant.DASHBOARD_RIBOON_CARD_BUTTON_TEXT;
            imagePanelButton.Caption = Constant.DASHBOARD_RIBBON_IMAGE_BUTTON_TEXT;
            saveButton.Caption = Constant.DASHBOARD_RIBBON_SAVE_BUTTON_TEXT;

            // The two save choices get their own captions, separate from the main save button
            // above them.
            orverwriteSaveBarButtonItem.Caption = Constant.DASHBOARD_OVERWRITE_SAVE_BUTTON_TEXT;
            saveAsBarButtonItem.Caption = Constant.DASHBOARD_SAVEAS_BUTTON_TEXT;

            openButton.Caption = Constant.DASHBOARD_RIBBON_OPEN_BUTTON_TEXT;
            displayModeButton.Caption = Constant.DASHBOARD_RIBBON_DISPLAY_BUTTON_TEXT;
            fullScreenChangeCheckbox.Caption = Constant.DASHBOARD_RIBBON_FULLSCREEN_CHECKBOX_TEXT;
            sizeChangeComboBox.Caption = Constant.DASHBOARD_RIBBON_SIZE_COMBOBOX_TEXT;
            backGroundColorButton.Caption = Constant.DASHBOARD_RIBBON_BACKCOLOR_BUTTON_TEXT;
            backGroundImageButton.Caption = Constant.DASHBOARD_RIBBON_BACKIMAGE_BUTTON_TEXT;
            meshVisibleChangeChackBox.Caption = Constant.DASHBOARD_RIBBON_GRID_CHECKBOX_TEXT;
            titleFormatButton.Caption = Constant.DASHBOARD_TITLE_FORMAT_BUTTON_TEXT;
            timeStampFormatButton.Caption = Constant.DASHBOARD_TIMESTAMP_FORMT_BUTTON_TEXT;
            tabVisibleCheckBox.Caption = Constant.DASHBOARD_RIBBON_TAB_CHECKBOX_TEXT;
            automaticSwitchingCheckBox.Caption = Constant.DASHBOARD_RIBBON_AUTOSWITCH_CHECKBOX_TEXT;
            titleVisibleChangeCheckBox.Caption = Constant.DASHBOARD_RIBBON_TITLE_CHECKBOX_TEXT;
            moveBackButton.Caption = Constant.DASHBOARD_MOVE_BACK_TEXT;
            // The ribbon button and its bar item share one constant, so both always show the same
            // text.
            moveBackBarButtonItem.Caption = Constant.DASHBOARD_MOVE_BACK_TEXT;
            moveSendToBackBarButtonItem.Caption = Constant.DASHBOARD_MOVE_SENDTOBACK_TEXT;
            arrangementButton.Caption = Constant.DASHBOARD_RIBBON_ARRANGEMENT_BUTTON_TEXT;
            leftAlignBarButtonItem.Caption = Constant.DASHBOARD_LEFT_ALIGN_TEXT;
            centerRightAndLeftAlignBarButtonItem.Caption = Constant.DASHBOARD_CENTER_RIGHT_AND_LEFT_TEXT;
            rightAlignBarButtonItem.Caption = Constant.DASHBOARD_RIGHT_ALIGN_TEXT;
            topAlignBarButtonItem.Caption = Constant.DASHBOARD_ALIGN_TOP_BAR_BUTTON_ITEM_TEXT;
            centerVerticallyAlignedBarButtonItem.Caption = Constant.DASHBOARD_CENTER_VERTICALLY_ALIGNED_BAR_BUTTON_ITEM_TEXT;
            bottomAlignBarButtonItem.Caption = Constant.DASHBOARD_BOTTOM_ALIGN_BAR_BUTTON_ITEM_TEXT;
            alignHorizontallyBarButtonItem.Caption = Constant.DASHBOARD_ALIGN_HORIZONTALLY_BAR_BUTTON_ITEM_TEXT;
            alignUpAndDownBarButtonItem.Caption = Constant.DASHBOARD_ALIGN_UP_AND_DOWN_BAR_BUTTON_ITEM_TEXT;
            moveFrontButton.Caption = Constant.DASHBOARD_MOVE_FRONT_TEXT;
            moveFrontBarButtonItem.Caption = Constant.DASHBOARD_MOVE_FRONT_TEXT;
            moveFrontMostBarButtonItem.Caption = Constant.DASHBOARD_MOVE_FRONTMOST_TEXT;
            clearButton.Caption = Constant.DASHBOARD_RIBBON_CLEAR_BUTTON_TEXT;
            dashboardSettingButton.Caption = Constant.DASHBOARD_RIBBON_SETTING_BUTTON_TEXT;
            htmlExportButton.Caption = Constant.DASHBOARD_RIBBON_EXPORT_BUTTON_TEXT;
            deleteButton.Caption = Constant.DASHBOARD_RIBBON_DELETE_BUTTON_TEXT;
            timestampChangeCheckBox.Caption = Constant.DASHBOARD_RIBBON_TIMESTAMP_DISPLAY_CHECKBOX_TEXT;
            fitSizeButtonItem.Caption = Constant.DASHBOARD_RIBBON_FITSIZE_BUTTON_TEXT;
            autoUpdateCheckEdit.Caption = Constant.DASHBOARD_RIBBON_AUTOMATIC_UPDATE_CHECKBOX_TEXT;

            newButton.Caption = Constant.DASHBOARD_RIBBON_NEW_BUTTON_TEXT;
            closeButton.Caption = Constant.DASHBOARD_RIBBON_CLOSE_BUTTON_TEXT;

            // Apart from the one font change above, the method only writes text and never changes
            // layout, images or state, so it can safely run again after the constants change.
            intervalComboBoxItem.Caption = Constant.DASHBOARD_RIBBON_INTERVAL_COMBOBOX_TEXT;

            // リボンタブテキスト
            fileRibbonPage.Text = Constant.DASHBOARD_RIBBONPAGE_FILE_TEXT;
            // Ribbon page and group titles are set apart from the button captions but come from
            // the same constant class.
            fileRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_FILE_TEXT;
            exportRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_EXPORT_BUTTON_TEXT;
            exportSettingRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_SETTING_BUTTON_TEXT;
            layoutRibbonPage.Text = Constant.DASHBOARD_RIBBONPAGE_LAYOUT_TEXT;
            addPanelRbbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_ADD_PANEL_TEXT;
            dashboardRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_DASHBOARD_TEXT;
            formattingRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPANGEGROUP_FORMAT_TEXT;
            arrangementRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_ARRANGEMENT_TEXT;
            displayRibbonPage.Text = Constant.DASHBOARD_RIBBONPAGE_DISPLAY_TEXT;
            displayRibbonPageGroup.Text = Constant.DASHBOARD_RIBBONPAGEGROUP_DISPLAY_TEXT;

            // カードパネルメニュー
            cardTitleDisplayChangeSubItem.Caption = Constant.DASHBOARD_PANEL_TITLE_DISPLAY_TEXT;
            // The yes and no texts are shared by every on/off pair in the panel menus below (card,
            // graph and diagnosis), so changing one constant changes all of them.
            cardTitleOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            cardTitleOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            cardTitleFormatButton.Caption = Constant.DASHBOARD_PANEL_TITLE_FORMAT_TEXT;

            //// カードパネル測定点情報
            measuringPointInfoDisplayChangeSubItem.Caption = Constant.DASHBOARD_CARD_PANEL_POINT_INFO_DISPLAY_TEXT;
            measuringPointInfoOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            measuringPointInfoOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            measuringPointInfoFormatButton.Caption = Constant.DASHBOARD_CARD_PANEL_POINT_INFO_FORMAT_TEXT;

            // カードパネル値表示位置
            cardValuePositionChangeSubItem.Caption = Constant.DASHBOARD_CARD_PANEL_VALUE_POSITION_TEXT;
            // The card value alignment items reuse the ribbon alignment captions instead of having
            // their own constants.
            cardValueLeftAlignmentButton.Caption = Constant.DASHBOARD_LEFT_ALIGN_TEXT;
            cardValueCenterAlignmentButton.Caption = Constant.DASHBOARD_CENTER_RIGHT_AND_LEFT_TEXT;
            cardValueRightAlignmentButton.Caption = Constant.DASHBOARD_RIGHT_ALIGN_TEXT;
            cardValueFormatButton.Caption = Constant.DASHBOARD_CARD_PANEL_VALUE_FORMAT_TEXT;

            // カードパネル背景色変更
            cardPanelBackColorChangeButton.Caption = Constant.DASHBOARD_CARD_PANEL_BAKCOLOR_CHANGE_TEXT;

            //// グラフパネル
            //// タイトル表示
            graphTitleChangeSubItem.Caption = Constant.DASHBOARD_PANEL_TITLE_DISPLAY_TEXT;
            graphTitleOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            graphTitleOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            graphTitleFormatTButton.Caption = Constant.DASHBOARD_PANEL_TITLE_FORMAT_TEXT;
            //// 凡例表示
            legendOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            legendOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            legendTopButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TOP_TEXT;
            legendBottomButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_BOTTOM_TEXT;
            legendLeftButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_LEFT_TEXT;
            legendRightButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_RIGHT_TEXT;
            //// 再配置
            orderSubItem.Caption = Constant.DASHBOARD_REORDER_TEXT;
            panelMoveFrontButton.Caption = Constant.DASHBOARD_MOVE_FRONT_TEXT;
            panelMoveFrontMostButton.Caption = Constant.DASHBOARD_MOVE_FRONTMOST_TEXT;
            panelBackButton.Caption = Constant.DASHBOARD_MOVE_BACK_TEXT;
            panelMoveSendToBackButton.Caption = Constant.DASHBOARD_MOVE_SENDTOBACK_TEXT;
            //// データ表示期間
            dataDisplayPeriodSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_TEXT;
            pastButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_PAST_TEXT;
            nowButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_TEXT;
            nowFixedButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_FIXED_TEXT;

            // 公開ボタン
            releaseDisplayModeButton.Caption = Constant.DASHBOARD_DISPLAYMODE_RELEASE_TEXT;

            // ダッシュボードタブ改名
            changeGraphPanelListTitle();

            //診断パネル
            diagnosisTitleChangeSubItem.Caption = Constant.DASHBOARD_PANEL_TITLE_DISPLAY_TEXT;
            diagnosisTitleOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            diagnosisTitleOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            diagnosisTitleFormatTButton.Caption = Constant.DASHBOARD_PANEL_TITLE_FORMAT_TEXT;

            // The wrap submenu title comes from `ConstantAI`, while its yes and no items use the
            // shared `Constant` texts.
            diagnosisWrapSubItem.Caption = ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_DISPLAY_WRAP_TEXT;
            diagnosisWrapOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            diagnosisWrapOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;

            //// 凡例表示
            diagnosisLegendDisplayChangeSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_DISPLAY_TEXT;
            diagnosisLegendOnButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT;
            diagnosisLegendOffButton.Caption = Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT;
            diagnosisLegendDisplayPositionSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TEXT;
            diagnosisLegendTopButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TOP_TEXT;
            diagnosisLegendBottomButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_BOTTOM_TEXT;
            diagnosisLegendLeftButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_LEFT_TEXT;
            diagnosisLegendRightButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_RIGHT_TEXT;
            //// 再配置
            diagnosisOrderSubItem.Caption = Constant.DASHBOARD_REORDER_TEXT;
            diagnosisPanelMoveFrontButton.Caption = Constant.DASHBOARD_MOVE_FRONT_TEXT;
            diagnosisPanelMoveFrontMostButton.Caption = Constant.DASHBOARD_MOVE_FRONTMOST_TEXT;
            diagnosisPanelBackButton.Caption = Constant.DASHBOARD_MOVE_BACK_TEXT;
            diagnosisPanelMoveSendToBackButton.Caption = Constant.DASHBOARD_MOVE_SENDTOBACK_TEXT;
            //// データ表示期間
            diagnosisDataDisplayPeriodSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_TEXT;
            diagnosisPastButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_PAST_TEXT;
            // The diagnosis period menu sets only past and now captions, with no fixed-now item
            // like the graph panel menu has.
            diagnosisNowButton.Caption = Constant.DASHBOARD_GRAPH_PANEL_DATA_DISPLAY_PERIOD_NOW_TEXT;

            //タブメニュー
            copyTabButton.Caption = Constant.DASHBOARD_TAB_COPY_TEXT;
        }

        #endregion

        /// <summary>
        /// ダッシュボードロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dashboard_Load(object sender, EventArgs e)
        {

            // Fills the panel list grid, passing the key "panel_data" to the grid loader before
            // anything else runs.
            graphPanelListGridView_Load("panel_data");
            // Focus is switched off on the panel list grid through the shared helper, right after
            // the grid is loaded.
            DashboardCommon.SetAllowFocus(false, graphPanelListGridView);

            // `ShowFlg` is cleared on every load, so it always starts as false.
            ShowFlg = false;

            // Auto-update always starts unchecked, so no periodic refresh runs until the user
            // turns it on.
            autoUpdateCheckEdit.EditValue = false;
            // In demo mode the checkbox is also disabled, so auto-update stays off for the whole
            // session.
            if (ClsDemo.IsDemo())
            {
                autoUpdateCheckEdit.Enabled = false;
            }
        }

        #region タブ関連
        /// <summary>
        /// タブ作成
        /// </summary>
        private void CreateTabControl()
        {
            // The editor and tab settings and all event subscriptions run only on the first call.
            // Running them again would attach every handler a second time, so each drag or click
            // would be handled twice.
            if (_firstCreate)
            {
                // The rename editor is a borderless white text box, hidden by default and limited
                // to 32 characters, that sits over the tab control and is shown when a tab is
                // renamed.
                RenameEditor.Location = new System.Drawing.Point(35, 53);
                RenameEditor.Name = "renameEditor";
                RenameEditor.Properties.MaxLength = 32;
                RenameEditor.Properties.Appearance.BackColor = System.Drawing.Color.White;
                RenameEditor.Properties.Appearance.Options.UseBackColor = true;
                RenameEditor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                RenameEditor.Size = new System.Drawing.Size(100, 20);
                RenameEditor.TabIndex = 0;
                RenameEditor.Visible = false;
                // Key handling for the rename editor lives in `OnRenameEditorKeyDown` and
                // `OnRenameEditorPreviewKeyDown`.
                RenameEditor.KeyDown += new KeyEventHandler(OnRenameEditorKeyDown);
                RenameEditor.PreviewKeyDown += new PreviewKeyDownEventHandler(OnRenameEditorPreviewKeyDown);

                //新しいタブ追加マークを表示しない
                EditorButtonImageOptions iOption = new EditorButtonImageOptions();
                SerializableAppearanceObject appearance = new SerializableAppearanceObject();

                _dashboardTab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                _dashboardTab.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                // Two header buttons are added, Plus and Close. Close gets explicit extra
                // arguments, including the empty option objects made above, while Plus uses the
                // defaults. Clicks on either go to `dashboardTab_CustomHeaderButtonClick`.
                _dashboardTab.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
                new DevExpress.XtraTab.Buttons.CustomHeaderButton(ButtonPredefines.Plus),
                new DevExpress.XtraTab.Buttons.CustomHeaderButton(ButtonPredefines.Close,"",-1,false,true,iOption,appearance,"",null,null)});

                // Tab headers sit on the right side of the control, not along the top.
                _dashboardTab.HeaderLocation = TabHeaderLocation.Right;
                _dashboardTab.Name = "dashboardTab";

                _dashboardTab.Dock = DockStyle.Fill;

                _dashboardTab.ShowTabHeader = DefaultBoolean.True;
                _dashboardTab.TabIndex = 0;

                // AllowDrop must be true, or the control would get no DragOver events and drag
                // reordering would never happen.
                _dashboardTab.AllowDrop = true;

                // Both the changing and changed page events are wired, so selecting a page in
                // code, as the copy handler does, also runs these handlers.
                _dashboardTab.SelectedPageChanging += new TabPageChangingEventHandler(dashboardTab_SelectedPageChanging);
                _dashboardTab.SelectedPageChanged += new TabPageChangedEventHandler(dashboardTab_SelectedPageChanged);
                _dashboardTab.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(dashboardTab_CustomHeaderButtonClick);

                _dashboardTab.MouseDown += new MouseEventHandler(dashboardTab_MouseDown);
                _dashboardTab.MouseMove += new MouseEventHandler(dashboardTab_MouseMove);
                _dashboardTab.DragOver += new DragEventHandler(dashboardTab_DragOver);
                // The rename editor is added to the tab control's own children, so its position is
                // relative to the tab control.
                _dashboardTab.Controls.Add(RenameEditor);
            }


            // This runs on every call, not only the first, so the same tab control is placed in
            // Panel2 each time and then brought in front of the panel's other children.
            splitContainerControl.Panel2.Controls.Add(_dashboardTab);
            _dashboardTab.BringToFront();

            // The flag is cleared only after the first full setup, so later calls skip straight to
            // placing the control.
            _firstCreate = false;

        }

        /// <summary>
        /// ダッシュボードタブのタブ上でのマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardTab_MouseDown(object sender, MouseEventArgs e)
        {
            // `sender` is taken to be the tab control, since this handler is only attached to
            // `_dashboardTab`.
            var ctrl = sender as XtraTabControl;
            // マウスの位置情報を取得（ドラッグの開始判定に使用）
            _mouseDownPoint = new Point(e.X, e.Y);

            // 押下イベントが発生したコントロール上のTab情報を取得
            DevExpress.XtraTab.ViewInfo.XtraTabHitInfo info = ctrl.CalcHitInfo(_mouseDownPoint);

            // A press that hits no page clears the saved point, so mouse-move will not start a
            // drag. It also runs `CheckTabRenameText` to deal with any rename in progress.
            if (info.Page == null)
            {
                _mouseDownPoint = Point.Empty;
                CheckTabRenameText();
                return;
            }

            // ドラッグ先回転時用にホールドしておく
            _targetTabPage = info.Page;

            // TabPageHeaderのコンテキストメニューを表示
            if (info.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader && e.Button == MouseButtons.Right)
            {
                // A right-click on a header opens the tab copy menu at the screen cursor and stops
                // there. The pressed page is already saved in `_targetTabPage` by this point.
                tabCopyPopupMenu.ShowPopup(MousePosition);
                return;
            }

            // A left double-click on a header starts renaming. Hit info is worked out again from
            // `e.Location`, and the rename goes to the currently selected page, not to the page
            // returned by the first hit test.
            if (info.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader && e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                XtraTabControl tabControl = sender as XtraTabControl;
                DevExpress.XtraTab.ViewInfo.XtraTabHitInfo tabInfo = tabControl.CalcHitInfo(e.Location);

                XtraTabPage selectedPage = tabControl.SelectedTabPage;

                if (tabInfo.HitTest.Equals(DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader))
                {
                    SetUpRenameEditor(selectedPage);
                }
            }

        }

        /// <summary>
        /// ダッシュボードタブのタブ上でのマウスムーブイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardTab_MouseMove(object sender, MouseEventArgs e)
        {
            // Any move with the left button held after a press on a page starts the drag at once,
            // with no distance threshold. `DoDragDrop` does not return until the drag ends.
            if (e.Button == MouseButtons.Left && _mouseDownPoint != Point.Empty)
            {
                // The drag payload is the tab control itself. The page being dragged is tracked in
                // `_targetTabPage`, not in the drag data.
                _dashboardTab.DoDragDrop(sender, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// ダッシュボードタブのタブ上でのDragOverイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dashboardTab_DragOver(object sender, DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are turned into client coordinates
            // before the hit test.
            var ctrl = sender as XtraTabControl;

            // タブのどこかドラッグされているときは、そのタブを中心にして回転させる
            DevExpress.XtraTab.ViewInfo.XtraTabHitInfo info = ctrl.CalcHitInfo(ctrl.PointToClient(new Point(e.X, e.Y)));
            // Pages are moved only while the cursor is over a page other than the one being
            // dragged. Hovering over the dragged page changes nothing.
            if (info.Page != null)
            {
                // Each move is applied at once to both the tab pages and `_viewModel`, which keeps
                // the page order and the view model's dashboard order in step during the drag.
                if (info.Page != _targetTabPage)
                {
                    // ダッシュボードタブ順変更時
                    if (ctrl.TabPages.IndexOf(info.Page) < ctrl.TabPages.IndexOf(_targetTabPage))
                    {
                        // Hovered page to the left: the dragged page takes the hovered page's
                        // index. Example: with pages A, B, C, dragging C over A moves C to index
                        // 0, giving C, A, B, and `MoveLeftTab` receives 0 + 1 = 1.
                        ctrl.TabPages.Move(ctrl.TabPages.IndexOf(info.Page), _targetTabPage);
                        _viewModel.MoveLeftTab(ctrl.TabPages.IndexOf(_targetTabPage) + 1);
                    }
                    else
                    {
                        // Hovered page to the right: the dragged page is asked to move to one past
                        // the hovered page's index. `MoveRightTab` then gets the dragged page's
                        // new index plus one, the same offset the left branch uses.
                        ctrl.TabPages.Move(ctrl.TabPages.IndexOf(info.Page) + 1, _targetTabPage);
                        _viewModel.MoveRightTab(ctrl.TabPages.IndexOf(_targetTabPage) + 1);
                    }
                }
                // The move cursor shows only over a page. Anywhere else the effect is None, which
                // shows the no-drop cursor.
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// タブ複製
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyTabButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 回数制限
            if (_viewModel.Dashboards.Count < MAX_RETENTION_PERIOD)
            {
                // 画面に表示されているパネルを全て「_viewModel.Panels」へ移す
                _viewModel.ReleasePanel();

                // The selection is cleared before the copy, so no control from the old page stays
                // selected.
                _selectedControl = null;

                // 選択中のタブのデータをコピー
                _viewModel.CopyTab();
                // The copy is taken to be appended as the last page. With 3 pages after the copy,
                // index 2 is selected.
                _dashboardTab.SelectedTabPageIndex = (_dashboardTab.TabPages.Count) - 1;

                // The view model is told about the new index explicitly, in addition to the page
                // change events the selection above raises.
                _viewModel.ChangeTab(_dashboardTab.SelectedTabPageIndex);

                // The spacer panel is made 50 pixels larger than the board in each direction. For
                // example, a 1920×1080 board gives a 1970×1130 panel.
                _emptySpacePanel.Size = new Size(_viewModel.CurrentTab.BoardWidth + 50, _viewModel.CurrentTab.BoardHeight + 50);
                // On success the method returns here, so the warning below shows only when the
                // dashboard count has reached `MAX_RETENTION_PERIOD`, and in that case nothing is
                // released or copied.
                return;
            }

            // 警告メッセージ表示
            AppUtils.ShowMessageOK(Constant.DASHBOARD_SHEET_COPY_ERROR_MESSAGE);
        }
        #endregion
    }
}

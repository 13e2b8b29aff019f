/*
 * Builds the dashboard's panel controls and handles their selection, title editing, menus,
 * drop-to-create and drag-to-move events. Each Create*Panel method wraps a PanelData in a
 * CustomPanel. Unless _autoExportFlg is set, it also hooks the title editor, adds the close,
 * resize and menu buttons through CreateButtins, and hooks each child's MouseDown so the panel can
 * be selected. Selection is shared through _viewModel.SelectedPanel and _selectedControl, which
 * CloseClick and the menu handlers read later, so a panel must be selected before its buttons act.
 * _titleEditFlg is set when a title gains focus and cleared on Return or Leave, and it blocks
 * dragging in EdgePanel_MouseMove.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EdgeApp.Common;
using EdgeApp.Properties;

namespace EdgeApp.Dashboard
{
    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Builds a graph panel. The menu-item visibility flags are written onto panelData before
        /// the CustomPanel is constructed from it. Scatter and histogram hide the fixed item, and
        /// box and histogram hide both legend items. So a histogram hides all three items, a
        /// scatter hides only the fixed item, a box hides only the legend items, and other graph
        /// types show all three.
        /// </summary>
        DevExpress.XtraEditors.PanelControl CreateGraphPanel(PanelData panelData)
        {
            //ヒストグラムと散布図を表示する場合は固定を非表示とする
            if (panelData.Graph == PanelData.GraphType.SCATTER || panelData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                panelData.NowFixedToolStripMenuItemVisibleStatus = BarItemVisibility.Never;
            }
            else
            {
                panelData.NowFixedToolStripMenuItemVisibleStatus = BarItemVisibility.Always;
            }
            //箱ひげ、ヒストグラムを表示する場合、凡例欄を非表示とする。
            if (panelData.Graph == PanelData.GraphType.BOX || panelData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                panelData.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Never;
                panelData.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Never;
            }
            else
            {
                panelData.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Always;
                panelData.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Always;
            }

            // Runs before the CustomPanel constructor, so anything it writes onto panelData is
            // already in place when the panel is built.
            SetGraphTitle(panelData);
            var panelControl = new CustomPanel(panelData);
            // With _autoExportFlg set, the panel is returned bare: no title handlers, no buttons
            // and no selection hooks, so nothing on it can be edited or selected.
            if (!_autoExportFlg)
            {
                // Indexing [0] requires at least one control named graphTitle inside the panel,
                // and the cast requires it to be a ButtonEdit. EditValueChanged copies each edit
                // into the view model's selected panel.
                Control[] title = AppUtils.GetAllControls(panelControl, "graphTitle");
                (title[0] as DevExpress.XtraEditors.ButtonEdit).EditValueChanged += Title_EditValueChanged;
                (title[0] as Control).KeyDown += Title_KeyDown;

                // Buttons are added before the MouseDown loop below, so the close, resize and menu
                // buttons also select their panel on a left press. CloseClick and the menu
                // handlers depend on that selection having happened.
                CreateButtins(panelControl);

                Control[] panelTitle = AppUtils.GetAllControls(panelControl, "graphTitle");
                panelTitle[0].Enter += PanelTitle_Enter;
                panelTitle[0].Leave += PanelTitle_Leave;
                panelTitle[0].Click += PanelTitle_Click;

                if (!_autoExportFlg)
                {
                    // Only direct children are hooked, because SelectedPanel_MouseDown reads
                    // sender.Parent.Tag and needs that parent to be the CustomPanel itself.
                    foreach (Control childControl in panelControl.Controls)
                    {
                        childControl.MouseDown += SelectedPanel_MouseDown;
                    }
                }
            }
            return panelControl;
        }

        /// <summary>
        /// Image panels get no title hooks, only the buttons and the selection hooks, and during
        /// auto export they get neither.
        /// </summary>
        DevExpress.XtraEditors.PanelControl CreateImagePanel(PanelData panelData)
        {
            var panelControl = new CustomPanel(panelData);

            if (!_autoExportFlg)
            {
                CreateButtins(panelControl);

                foreach (Control childControl in panelControl.Controls)
                {
                    childControl.MouseDown += SelectedPanel_MouseDown;
                }
            }
            return panelControl;
        }

        /// <summary>
        /// Wired the same way as a graph panel but keyed on a control named cardTitle, and no menu
        /// visibility flags are set.
        /// </summary>
        DevExpress.XtraEditors.PanelControl CreateCardPanel(PanelData panelData)
        {
            var panelControl = new CustomPanel(panelData);

            if (!_autoExportFlg)
            {
                Control[] title = AppUtils.GetAllControls(panelControl, "cardTitle");
                (title[0] as DevExpress.XtraEditors.ButtonEdit).EditValueChanged += Title_EditValueChanged;
                (title[0] as Control).KeyDown += Title_KeyDown;

                CreateButtins(panelControl);

                Control[] panelTitle = AppUtils.GetAllControls(panelControl, "cardTitle");
                panelTitle[0].Enter += PanelTitle_Enter;
                panelTitle[0].Leave += PanelTitle_Leave;
                panelTitle[0].Click += PanelTitle_Click;

                foreach (Control childControl in panelControl.Controls)
                {
                    childControl.MouseDown += SelectedPanel_MouseDown;
                }
            }
            return panelControl;
        }

        DevExpress.XtraEditors.PanelControl CreateDiagnosisPanel(PanelData panelData)
        {
            // PanelType 10 to 12 hides both legend items, and 14 and 15 show them. Any other type
            // leaves the values already on panelData unchanged.
            switch (panelData.PanelType)
            {
                case 10:
                case 11:
                case 12:
                    panelData.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Never;
                    panelData.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Never;
                    break;
                case 14:
                case 15:
                    panelData.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Always;
                    panelData.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Always;
                    break;
            }

            var panelControl = new CustomPanel(panelData);

            if (!_autoExportFlg)
            {
                // The same title wiring as graph panels, looked up under the name diagnosisTitle.
                Control[] title = AppUtils.GetAllControls(panelControl, "diagnosisTitle");
                (title[0] as DevExpress.XtraEditors.ButtonEdit).EditValueChanged += Title_EditValueChanged;
                (title[0] as Control).KeyDown += Title_KeyDown;

                CreateButtins(panelControl);

                Control[] panelTitle = AppUtils.GetAllControls(panelControl, "diagnosisTitle");
                panelTitle[0].Enter += PanelTitle_Enter;
                panelTitle[0].Leave += PanelTitle_Leave;
                panelTitle[0].Click += PanelTitle_Click;

                foreach (Control childControl in panelControl.Controls)
                {
                    childControl.MouseDown += SelectedPanel_MouseDown;
                }
            }
            return panelControl;
        }

        /// <summary>
        /// Writes to _viewModel.SelectedPanel rather than to the panel that owns sender. This
        /// relies on PanelTitle_Enter or PanelTitle_Click having made that panel the selected one
        /// before typing starts.
        /// </summary>
        private void Title_EditValueChanged(object sender, EventArgs e)
        {
            _viewModel.SelectedPanel.PanelTitle = (sender as Control).Text;
        }

        private void Title_KeyDown(object sender, KeyEventArgs e)
        {
            // Return clears focus, which ends the edit, and clears _titleEditFlg so panels can be
            // dragged again. Every other key passes through untouched.
            if(e.KeyData == Keys.Return)
            {
                ActiveControl = null;
                _titleEditFlg = false;
            }
        }

        /// <summary>
        /// Selects the panel whose child was pressed. ShowFlg skips everything while the dashboard
        /// drawing tab is being switched to. A left press then takes one of three paths: a member
        /// of a multi-selection pressed without Ctrl, a press with Ctrl, or a plain press.
        /// </summary>
        private void SelectedPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // ダッシュボード描画タブに移動中
            if (ShowFlg)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // 描画タブ移動時にタイトル編集フォーカスを抜く
                ActiveControl = null;

                Control parent = (sender as Control).Parent;
                // The PanelData sits on the parent's Tag, since sender is a child of the
                // CustomPanel.
                PanelData pd = (PanelData)(sender as Control).Parent.Tag;

                // リネーム中のタブがある場合はタブリネームをキャンセルする
                CheckTabRenameText();

                bool multSelFlg = false;
                var multSelList = _viewModel.MultipleSelectedPanels;
                // Membership is tested by reference equality against each entry of the
                // multi-selection list.
                foreach (PanelData item in multSelList)
                {
                    if (item==pd)
                    {
                        multSelFlg = true;
                    }
                }

                // Pressing one of several already-selected panels without Ctrl only moves the
                // focus to it. The group is kept, because running the plain-press path would
                // release the other panels.
                if (multSelList.Count > 1 && multSelFlg && (ModifierKeys & Keys.Control) == 0)
                {
                    _selectedControl = parent;
                    _viewModel.SelectedPanel = pd;
                    return;
                }

                // Cntrolキー押下時は複数選択
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    // Passing true adds the panel to the existing selection. The control is then
                    // looked up by matching its Tag with whatever the view model now reports as
                    // SelectedPanel, among controls named EdgePanel, and [0] requires one match.
                    _viewModel.SelectPanel(pd, true);
                    var control = AppUtils.GetAllControls(_dashboardPanel, "EdgePanel").Where(c => (PanelData)c.Tag == _viewModel.SelectedPanel).ToArray();
                    _selectedControl = control[0];
                    // Button enabled states are recomputed after every selection change so they
                    // follow the new selection.
                    _viewModel.ChangeMoveFrontBackButtonEnabled();
                    _viewModel.ChangeArrangementButtonEnable();
                    _viewModel.ChangeSameSizeButtonEnabled();
                    return;
                }

                // A plain press releases any previous selection first, so afterwards exactly this
                // panel is selected.
                _viewModel.ReleasePanel();

                _selectedControl = parent;

                _viewModel.SelectPanel(pd, false);

                _viewModel.ChangeMoveFrontBackButtonEnabled();
                _viewModel.ChangeArrangementButtonEnable();
                _viewModel.ChangeSameSizeButtonEnabled();
            }
        }

        // パネルタイトルフォーカス取得イベント
        private void PanelTitle_Enter(object sender, EventArgs e)
        {
            // ダッシュボード描画タブに移動中
            if (ShowFlg)
                return;

            // The title sits two levels down, inside a container within the panel, so
            // Parent.Parent is the CustomPanel that carries the PanelData.
            Control parent = (sender as Control).Parent.Parent;
            PanelData pd = (PanelData)(sender as Control).Parent.Parent.Tag;

            // Works like a plain press in SelectedPanel_MouseDown: focusing a title replaces any
            // multi-selection with this one panel.
            _viewModel.ReleasePanel();

            _selectedControl = parent;

            // Setting _titleEditFlg below stops EdgePanel_MouseMove from moving panels while the
            // title has focus.
            _viewModel.SelectPanel(pd, false);

            _viewModel.ChangeMoveFrontBackButtonEnabled();
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();

            // タイトル編集フラグON
            _titleEditFlg = true;
        }

        // パネルタイトルフォーカス喪失イベント
        private void PanelTitle_Leave(object sender, EventArgs e)
        {
            // タイトル編集中の場合はフォーカスを外す
            if(ActiveControl is DevExpress.XtraEditors.ButtonEdit)
            {
                // Drops focus whenever the active control is any ButtonEdit, not only this title,
                // and then ends title-edit mode.
                ActiveControl = null;
            }

            // タイトル編集フラグOFF
            _titleEditFlg = false;
        }

        // パネルタイトルクリックイベント
        private void PanelTitle_Click(object sender, EventArgs e)
        {
            // ダッシュボード描画タブに移動中
            if (ShowFlg)
                return;

            // Selects the panel the same way PanelTitle_Enter does, then puts focus on the title
            // so it can be edited.
            Control title = sender as Control;
            Control parent = (sender as Control).Parent.Parent;
            PanelData pd = (PanelData)(sender as Control).Parent.Parent.Tag;

            _viewModel.ReleasePanel();

            _selectedControl = parent;

            _viewModel.SelectPanel(pd, false);

            _viewModel.ChangeMoveFrontBackButtonEnabled();
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();

            // Enterイベントを一時的に解除する
            title.Enter -= PanelTitle_Enter;
            // タイトルにフォーカスを設定する
            this.ActiveControl = title;
            // Enter was detached while ActiveControl was set so that focusing the title does not
            // run the selection again. It is reattached so the next keyboard focus still selects
            // the panel.
            title.Enter += PanelTitle_Enter;

            // タイトル編集フラグON
            _titleEditFlg = true;
        }

        // 操作ボタン生成
        private void CreateButtins(CustomPanel panel)
        {
            // ①閉じるボタン生成
            Control close =  CreateCloseButton(panel);
            // Each button is added and then brought to the front so it draws over the panel
            // content. The order is close, then resize, then the operation menu.
            panel.Controls.Add(close);
            close.BringToFront();

            // ②パネルサイズ変更ボタン
            Control panelSizeChanege = CreatePanelSizeChangeButton(panel);
            panel.Controls.Add(panelSizeChanege);
            panelSizeChanege.BringToFront();

            // ③パネル操作ボタン
            Control panelOperation = CreatePanelOperationMenu(panel);
            panel.Controls.Add(panelOperation);
            panelOperation.BringToFront();
        }

        // 閉じるボタン
        private SimpleButton CreateCloseButton(Control ctrl)
        {
            SimpleButton closeButton = new SimpleButton();
            closeButton.ImageOptions.Image = EdgeApp.Properties.Resources.Delete_16x16;
            closeButton.Name = "closebtn";
            closeButton.ButtonStyle = BorderStyles.NoBorder;
            // With AllowFocus off, clicking the button does not move focus away from the current
            // control.
            closeButton.AllowFocus = false;
            closeButton.Size = new Size(EdgeApp.Properties.Resources.Delete_16x16.Width, EdgeApp.Properties.Resources.Delete_16x16.Height);
            // Placed 3px in from the top and right. The Top|Right anchor keeps that gap when the
            // panel is resized. For example, a 16px-wide image on a 600px panel gives X = 600 − 19
            // = 581.
            closeButton.Location = new Point(ctrl.Width - (closeButton.Width + 3), 3);
            closeButton.Appearance.BackColor = Color.Transparent;
            closeButton.Appearance.Options.UseBackColor = true;
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.Click += CloseClick;
            closeButton.BringToFront();

            return closeButton;
        }

        /// <summary>
        /// Asks for confirmation with the second (No) button as the default. It acts on
        /// _viewModel.SelectedPanel, which the button's own MouseDown hook selected. For an image
        /// panel (PanelType 2), the picture's Image is disposed before the panel is removed.
        /// </summary>
        private void CloseClick(object sender, EventArgs e)
        {
            if (AppUtils.ShowAlertMessageYesNo(Constant.DASHBOARD_PANEL_DELETE_MESSAGE, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // 画像パネルが削除されたらイメージをDisposeする
                if (_viewModel.SelectedPanel.PanelType == 2 && (((sender as SimpleButton).Parent as CustomPanel).Picture.Image != null))
                {
                    ((sender as SimpleButton).Parent as CustomPanel).Picture.Image.Dispose();
                }

                // View(Panel)からViewModelを辿って削除
                _viewModel.RemovePanel();

                // After removal, the selection and _selectedControl are cleared so no later
                // handler reaches the removed panel, and the button states are then refreshed.
                _viewModel.ReleasePanel();
                _selectedControl = null;

                _viewModel.ChangeMoveFrontBackButtonEnabled();

                _viewModel.ChangeArrangementButtonEnable();
                _viewModel.ChangeSameSizeButtonEnabled();
            }
        }

        // パネルサイズ変更ボタン
        private SimpleButton CreatePanelSizeChangeButton(Control ctrl)
        {
            // ボタン
            SimpleButton sizeButton = new SimpleButton();
            // Positioned 1px in from the panel's bottom-right corner and anchored Bottom|Right, so
            // it follows that corner when the panel is resized.
            sizeButton.ImageOptions.Image = EdgeApp.Properties.Resources.PanelSizeChange;
            sizeButton.ButtonStyle = BorderStyles.NoBorder;
            sizeButton.AllowFocus = false;
            // サイズ
            sizeButton.Size = new Size(EdgeApp.Properties.Resources.PanelSizeChange.Width, EdgeApp.Properties.Resources.PanelSizeChange.Height);
            // 位置
            sizeButton.Location = new Point(ctrl.Width - (sizeButton.Width + 1), ctrl.Height - (sizeButton.Height + 1));
            sizeButton.Appearance.Options.UseBackColor = true;
            sizeButton.Appearance.BackColor = Color.Transparent;
            // 三角
            Point[] points = { new Point(sizeButton.Width, sizeButton.Height), new Point(0, sizeButton.Height), new Point(sizeButton.Width, 0) };
            // The three points with point type 1 (a line segment) trace the lower-right triangle
            // of the button. Setting Region to that shape clips the button, so only the triangle
            // paints and receives the mouse.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath(points, new byte[] { 1, 1, 1 });
            sizeButton.Region = new Region(path);
            // カーソル
            sizeButton.Cursor = Cursors.SizeNWSE;
            sizeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // イベント
            sizeButton.MouseDown += PanelSizeChange_MouseDown;
            sizeButton.MouseMove += PanelSizeChange_MouseMove;
            sizeButton.MouseUp += PanelSizeChange_MouseUp;

            return sizeButton;
        }

        // パネル操作メニュー生成
        private SimpleButton CreatePanelOperationMenu(Control ctrl)
        {
            SimpleButton panelOperation = new SimpleButton();
            panelOperation.ImageOptions.Image = EdgeApp.Properties.Resources.ListBullets_16x16;
            panelOperation.ButtonStyle = BorderStyles.NoBorder;
            panelOperation.AllowFocus = false;
            panelOperation.Size = new Size(EdgeApp.Properties.Resources.ListBullets_16x16.Width, EdgeApp.Properties.Resources.ListBullets_16x16.Height);
            // Offset by twice its own width plus 3, so it sits left of the close button's slot.
            // For example, a 16px image on a 600px panel gives X = 600 − 35 = 565.
            panelOperation.Location = new Point(ctrl.Width - ( panelOperation.Width  * 2 + 3), 3);
            panelOperation.Appearance.Options.UseBackColor = true;
            panelOperation.Appearance.BackColor = Color.Transparent;
            panelOperation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The click handler is chosen by PanelType: 0 opens the graph menu, 1 the card menu, 2
            // the image menu, and diagnosis types the diagnosis menu. Any other type gets a button
            // with no click handler.
            if (((PanelData)ctrl.Tag).PanelType == 0)
            {
                panelOperation.Click += GraphPanelOperationClick;
            }
            else if ((((PanelData)ctrl.Tag).PanelType == 1))
            {
                panelOperation.Click += CardPanelOperationClick;
            }
            else if ((((PanelData)ctrl.Tag).PanelType == 2))
            {
                panelOperation.Click += ImagePanelOperationClick;
            }
            else if(((PanelData)ctrl.Tag).IsDiagnosisType())
            {
                panelOperation.Click += DiagnosisPanelOperationClick;
            }
            return panelOperation;
        }

        // グラフパネル操作メニュー表示
        private void GraphPanelOperationClick(object sender, EventArgs e)
        {
            // 描画タブ移動時にタイトル編集フォーカスを抜く
            ActiveControl = null;
            //散布図の時だけ凡例を相関係数にしてそれ以外を凡例に戻す
            if (((PanelData)_selectedControl.Tag).Graph == PanelData.GraphType.SCATTER)
            {
                legendDisplayChangeSubItem.Caption = Constant.GRAPH_MENU_CORRELATION_COEFFICIENT_DISPLAY;
                legendDisplayPositionSubItem.Caption = Constant.GRAPH_MENU_CORRELATION_COEFFICIENT_POSITION;

            }
            else
            {
                legendDisplayChangeSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_DISPLAY_TEXT;
                legendDisplayPositionSubItem.Caption = Constant.DASHBOARD_GRAPH_PANEL_LEGEND_POSITION_TEXT;
            }

            // The popup opens at the cursor's screen position.
            graphOperationPopupMenu.ShowPopup(Control.MousePosition);

        }

        // カードパネル操作メニュー表示
        private void CardPanelOperationClick(object sender, EventArgs e)
        {
            // 描画タブ移動時にタイトル編集フォーカスを抜く
            ActiveControl = null;

            cardOperationPopupMenu.ShowPopup(Control.MousePosition);
        }

        // 画像パネル操作メニュー表示
        private void ImagePanelOperationClick(object sender, EventArgs e)
        {
            // 描画タブ移動時にタイトル編集フォーカスを抜く
            ActiveControl = null;

            imageOperationPopupMenu.ShowPopup(Control.MousePosition);
        }

        // 診断図パネル操作メニュー表示
        private void DiagnosisPanelOperationClick(object sender, EventArgs e)
        {
            // 描画タブ移動時にタイトル編集フォーカスを抜く
            ActiveControl = null;

            // Sets the visibility of the shared diagnosis menu items for the selected panel. Types
            // 10 to 12 show the wrap item and hide the legend items, and 14 and 15 do the reverse.
            // Other types keep whatever visibility the previous opening left.
            switch (((PanelData)_selectedControl.Tag).PanelType)
            {
                case 10:
                case 11:
                case 12:
                    diagnosisWrapSubItem.Visibility = BarItemVisibility.Always;
                    diagnosisLegendDisplayChangeSubItem.Visibility = BarItemVisibility.Never;
                    diagnosisLegendDisplayPositionSubItem.Visibility = BarItemVisibility.Never;
                    break;
                case 14:
                case 15:
                    diagnosisWrapSubItem.Visibility = BarItemVisibility.Never;
                    diagnosisLegendDisplayChangeSubItem.Visibility = BarItemVisibility.Always;
                    diagnosisLegendDisplayPositionSubItem.Visibility = BarItemVisibility.Always;
                    break;
            }
            diagnosisOperationPopupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Creates a new panel where a list row is dropped. The drop is refused with a message if
        /// other processing is running, if the current tab already holds MaxNumDashboardAllPanel
        /// panels, or if GraphPanelCount has reached MaxNumDashboardGraphPanel. Nothing is cloned
        /// when the drop is refused.
        /// </summary>
        private void dashboardPanel_DragDrop(object sender, DragEventArgs e)
        {
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }

            // 既設のパネル数+追加予定数がMAX値を超えそうならやらない
            if (_viewModel.CurrentTab.PanelCount >= SystemSettings.Instance.MaxNumDashboardAllPanel)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ADD_PANEL_ERROR_MESSAGE);
                return;
            }
            if (_viewModel.GraphPanelCount() >= SystemSettings.Instance.MaxNumDashboardGraphPanel)
            {
                AppUtils.ShowMessageOK(string.Format(ConstantAI.DASHBOARD_ADD_GRAPH_AND_DIAGNOSIS_PANEL_ERROR_MESSAGE, SystemSettings.Instance.MaxNumDashboardGraphPanel));
                return;
            }

            // グラフをドロップした場所（コントロール上のドロップ位置）
            Point p = (sender as Control).PointToClient(new Point(e.X, e.Y));
            // The drag payload is not read. The new panel is cloned from the grid's focused row,
            // so the template in GraphPanelList is not modified.
            int selectIndex = graphPanelListGridView.GetFocusedDataSourceRowIndex();
            PanelData pd = _viewModel.GraphPanelList[selectIndex].Clone();

            // Diagnosis clones are reset to 400×400 with the title 35px narrower than the panel
            // (400 − 365). They also get the NOW period, a visible title, wrapping on and a
            // transparent border.
            if (pd.IsDiagnosisType())
            {
                // 診断図のクローンなので、経過時間用のプロパティを初期化する
                pd.PanelTitle = "Panel";
                pd.PanelWidth = 400;
                pd.PanelHeight = 400;
                pd.PanelTitleWidth = 365;
                pd.PanelTitleFont = new Font(Constant.FONT_NAME, 12);
                pd.DiagnosisInfoFont = new Font(Constant.FONT_NAME, 9);
                pd.DataDisplayPeriod = PanelData.DataPeriod.NOW;
                pd.PanelTitleVisible = true;
                pd.PanelTitleOn = true;
                pd.PanelTitleOff = false;
                pd.WraptextVisible = PanelData.Visible.VISIBLE;
                pd.WrapOn = true;
                pd.WrapOff = false;
                pd.PastToolStripMenuItemCheckStatus = false;
                pd.NowToolStripMenuItemCheckStatus = true;
                pd.PanelTitleColor = _nowTextColor;
                pd.PanelBorderColor = Pens.Transparent;
            }
            else
            {
                // プロパティを拡張した場合はここに追加
                pd.PanelWidth = 600;
                // Graph clones are reset to 600×400 with the title again 35px narrower than the
                // panel (600 − 565). The fixed and legend visibility rules below repeat those in
                // CreateGraphPanel.
                pd.PanelHeight = 400;
                pd.PanelTitleWidth = 565;
                pd.PanelTitleFont = new Font(Constant.FONT_NAME, 12);

                pd.DataDisplayPeriod = PanelData.DataPeriod.NOW;
                pd.PastToolStripMenuItemCheckStatus = false;
                pd.NowToolStripMenuItemCheckStatus = true;
                pd.NowFixedToolStripMenuItemCheckStatus = false;

                pd.PanelTitleColor = _nowTextColor;
                pd.PanelBorderColor = Pens.Transparent;

                //ヒストグラムと散布図を表示する場合は固定を非表示とする
                if (pd.Graph == PanelData.GraphType.SCATTER || pd.Graph == PanelData.GraphType.HISTOGRAM)
                {
                    pd.NowFixedToolStripMenuItemVisibleStatus = BarItemVisibility.Never;
                }
                else
                {
                    pd.NowFixedToolStripMenuItemVisibleStatus = BarItemVisibility.Always;
                }
                //箱ひげ、ヒストグラムを表示する場合、凡例欄を非表示とする。
                if (pd.Graph == PanelData.GraphType.BOX || pd.Graph == PanelData.GraphType.HISTOGRAM)
                {
                    pd.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Never;
                    pd.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Never;
                }
                else
                {
                    pd.LegendDisplayChangeSubItemVisibleStatus = BarItemVisibility.Always;
                    pd.LegendDisplayPositionSubItemVisibleStatus = BarItemVisibility.Always;
                }


            }

            // マス目設定ONなら配置を線に合わせる
            if (_viewModel.CurrentTab.MeshFlg)
            {
                // With the grid on, the drop point is floored to a multiple of C_DRAWLINE_WIDTH.
                // For example, if the width were 20, a drop at (47, 63) would place the panel at
                // (40, 60).
                double drawX = p.X / C_DRAWLINE_WIDTH;
                double drawY = p.Y / C_DRAWLINE_WIDTH;

                pd.PanelPositionX = (int)Math.Floor(drawX) * C_DRAWLINE_WIDTH;
                pd.PanelPositionY = (int)Math.Floor(drawY) * C_DRAWLINE_WIDTH;
            }
            else
            {
                // With the grid off, the raw drop point becomes the panel's top-left corner.
                pd.PanelPositionX = p.X;
                pd.PanelPositionY = p.Y;
            }

            // View(Panel)からViewModelを辿って追加
            _viewModel.AddPanel(pd);

        }

        private void dashboardPanel_DragOrver(object sender, DragEventArgs e)
        {
            // Only data carrying a DataRow is accepted, as a move. Anything else shows the no-drop
            // cursor, and DragDrop is then not raised.
            if (e.Data.GetDataPresent(typeof(System.Data.DataRow)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Starts a drag. The child of _dashboardPanel under the cursor becomes _moveControl.
        /// GetChildAtPoint returns null over an empty area, and MouseMove then does nothing.
        /// </summary>
        private void EdgePanel_MouseDown(object sender, MouseEventArgs e)
        {
            //左ボタンを押した場合のみ処理を行う
            if (e.Button == MouseButtons.Left)
            {
                //クリックされたコントロールの取得する
                Control ctrl = (Control)sender;
                Panel parent = _dashboardPanel;
                Point p1 = Control.MousePosition;
                Point p2 = parent.PointToClient(p1);
                Console.WriteLine($"point:{p2.X},{p2.Y}" + $" item:{sender}");
                Control item = parent.GetChildAtPoint(p2);
                // The press offset in sender coordinates. MouseMove subtracts it from each later
                // position to get the movement.
                _diffPoint = e.Location;
                _moveControl= item;
            }
        }

        /// <summary>
        /// Moves _moveControl while a drag is active, unless ShowFlg is set or a title is being
        /// edited. The move is applied only if the view model's leftmost, topmost, rightmost and
        /// bottommost panel extents, shifted by the move, stay at or above 0. The right and bottom
        /// extents must also stay more than MAX_RETENTION_PERIOD inside the dashboard's width and
        /// height. The view model's location is then updated on every move event, even when the
        /// position did not change.
        /// </summary>
        private void EdgePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // 描画タブ移動していないＯＫ＆パネル操作ＯＫ
            if (!ShowFlg && _moveControl != null)
            {
                // タイトル編集中はパネル移動させない
                if (_titleEditFlg)
                {
                    return;
                }

                // 動かしたときに再描画
                _dashboardPanel.Update();

                // コントロール移動量
                int moveX = e.X - _diffPoint.Value.X;
                int moveY = e.Y - _diffPoint.Value.Y;

                // グリッド描画配置でドラッグすると +5px 動くため、移動量を補正する
                // スナップ有効時の場合、補正する
                if (_viewModel.CurrentTab.MeshFlg)
                {
                    // With the grid on, X is compensated by 5 before snapping, per the existing
                    // note. Each movement is turned into a multiple of C_DRAWLINE_WIDTH via Floor.
                    double drawLineX = (moveX + 5) / C_DRAWLINE_WIDTH;
                    double drawLineY = (moveY) / C_DRAWLINE_WIDTH;

                    int adjustX = (int)Math.Floor(drawLineX) * C_DRAWLINE_WIDTH;
                    int adjustY = (int)Math.Floor(drawLineY) * C_DRAWLINE_WIDTH;


                    // はみ出てなければ移動
                    if (_viewModel.GetMostLeftPanelLocationX() + adjustX >= 0 && _viewModel.GetMostTopPanelLocationY() + adjustY >= 0
                        && _viewModel.GetMostRightPanelLocationX() + adjustX < _dashboardPanel.Width - MAX_RETENTION_PERIOD
                        && _viewModel.GetMostBottomPanelLocationY() + adjustY < _dashboardPanel.Height - MAX_RETENTION_PERIOD)
                    {
                        // 左上以外に移動した場合は線に合わせる
                        int posX;
                        int posY;
                        if(moveX < 0)
                        {
                            // The current location is rounded down when moving left or up, and up
                            // otherwise, before the snapped movement is added. For example, a
                            // Location.X of 47 gives index 2 when moving left and 3 when moving
                            // right.
                            posX = (int)Math.Floor(_moveControl.Location.X/20.0) * C_DRAWLINE_WIDTH + adjustX;
                        }
                        else
                        {
                            posX = (int)Math.Ceiling(_moveControl.Location.X / 20.0) * C_DRAWLINE_WIDTH + adjustX;
                        }

                        if (moveY < 0)
                        {
                            posY = (int)Math.Floor(_moveControl.Location.Y / 20.0) * C_DRAWLINE_WIDTH + adjustY;
                        }
                        else
                        {
                            posY = (int)Math.Ceiling(_moveControl.Location.Y / 20.0) * C_DRAWLINE_WIDTH + adjustY;
                        }
                        _moveControl.Location = new Point(posX, posY);
                    }
                }
                else
                {
                    // Without the grid, the same edge limits are checked using the raw movement.
                    if (_viewModel.GetMostLeftPanelLocationX() + moveX >= 0 && _viewModel.GetMostTopPanelLocationY() + moveY >= 0
                        && _viewModel.GetMostRightPanelLocationX() + moveX < _dashboardPanel.Width - MAX_RETENTION_PERIOD
                        && _viewModel.GetMostBottomPanelLocationY() + moveY < _dashboardPanel.Height - MAX_RETENTION_PERIOD)
                    {
                        _moveControl.Location = new Point(_moveControl.Location.X + moveX, _moveControl.Location.Y + moveY);
                    }
                }

                // View(Panel)からViewModelを辿って位置変更
                _viewModel.ChangePanelLocation(_moveControl.Tag as PanelData, _moveControl.Location.X, _moveControl.Location.Y);
            }
        }

        /// <summary>
        /// Releasing the button ends the drag, so further MouseMove events move nothing.
        /// </summary>
        private void EdgePanel_MouseUp(object sender, MouseEventArgs e)
        {
            _moveControl = null;
        }

        /// <summary>
        /// Starts a resize from the triangular button. sizebtn.Parent is the panel, and
        /// panel.Parent is the container in which the control under the cursor is looked up.
        /// </summary>
        private void PanelSizeChange_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control sizebtn = sender as Control;
                Control panel = sizebtn.Parent;
                Control parent = panel.Parent;

                // パネル右下が基準点となる
                Point p1 = Control.MousePosition;
                Point p2 = parent.PointToClient(p1);
                Control item = parent.GetChildAtPoint(p2);
                _moveSizeChangeControl = item;
                // The reference point is the panel's bottom-right corner in its parent's
                // coordinates. For example, a panel at (100, 50) sized 600×400 gives (700, 450).
                _referencePoint = new Point(panel.Location.X + panel.Width, panel.Location.Y + panel.Height);
            }
        }
    }
}

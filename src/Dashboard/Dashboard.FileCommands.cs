/*
 * Implements the dashboard editor's tab renaming, title editing, surface construction, focus
 * handling and the file commands (new, open, save, close, delete and HTML export) of the Dashboard
 * control. The file commands work through the shared _viewModel, whose Book.Id tells the states
 * apart: 0 or a null Book means nothing is loaded, -1 means an unsaved new board, and any other
 * value is a stored board. CreateDashboard builds the nested panels for one tab, and NewDashboard
 * and OpenDashboard later resize the "emptySpacePanel" they find by name. Several handlers share
 * one focus-out sequence that releases the selected panel, refreshes the ribbon buttons and clears
 * ActiveControl. htmlExport captures each tab in turn, writes its HTML pages and undoes a partly
 * written export from a "tmp" folder when a step fails.
 */
namespace EdgeApp.Dashboard {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Reflection;
    using System.Timers;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraSpreadsheet;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;
    using EdgeApp.Common;
    using EdgeApp.Main;

    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// RenameEditorの設定
        /// </summary>
        /// <param name="tabPage">TabPage</param>
        private void SetUpRenameEditor(XtraTabPage tabPage)
        {
            // The editor must be visible before it is placed over the tab header. It is filled
            // with the current tab caption, and Select followed by SelectAll makes the first
            // keystroke replace the whole caption.
            RenameEditor.Visible = true;
            RenameEditor.Bounds = GetRenameEditorBounds(tabPage);

            RenameEditor.Text = tabPage.Text;
            RenameEditor.Select();
            RenameEditor.SelectAll();
        }

        /// <summary>
        /// RenameEditorのサイズを計算する
        /// </summary>
        /// <param name="tabPage">TabPage</param>
        /// <returns>バウンドサイズ</returns>
        private Rectangle GetRenameEditorBounds(XtraTabPage tabPage)
        {
            // PageViewInfo is not public on XtraTabPage, so it is read through reflection to get
            // the on-screen rectangle of this page's tab header.
            Rectangle pageViewInfoBounds = (tabPage.GetType().GetProperty("PageViewInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabPage, null) as BaseTabPageViewInfo).Bounds;
            // Insets the editor inside the header: 2 px from the left and top, 4 px narrower and 2
            // px shorter. For example, header bounds (10, 5, 80, 20) give (12, 7, 76, 18).
            return new Rectangle(pageViewInfoBounds.X + 2, pageViewInfoBounds.Y + 2, pageViewInfoBounds.Width - 4, pageViewInfoBounds.Height - 2);
        }

        /// <summary>
        /// RenameEditorのキーダウンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e param</param>
        private void OnRenameEditorKeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the new name through the same path as Tab and focus-out clicks.
            if (e.KeyData == Keys.Return)
            {
                CheckTabRenameText();
            }
        }

        /// <summary>
        /// RenameEditorのキーダウンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e param</param>
        private void OnRenameEditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab is handled here rather than in KeyDown because WinForms normally takes Tab for
            // focus navigation before KeyDown sees it.
            if (e.KeyCode == Keys.Tab)
            {
                CheckTabRenameText();
            }
        }

        /// <summary>
        /// タブ名テキスト設定と枠を非表示にする
        /// </summary>
        private void CheckTabRenameText()
        {
            // Empty text leaves the tab name unchanged. Clearing the text after a commit means
            // later calls, for example from FocusOut_MouseClick, find it empty and only hide the
            // editor.
            if (!RenameEditor.Text.Equals(""))
            {
                _viewModel.CurrentTab.Name = RenameEditor.Text;
                RenameEditor.Text = "";
            }
            // The editor is hidden whether or not a rename happened.
            RenameEditor.Visible = false;
        }

        /// <summary>
        /// ダッシュボードを作成する
        /// </summary>
        /// <returns>ダッシュボードパネル</returns>
        private Control CreateDashboard() {
            // ダッシュボードタイトルをエディタにする
            DevExpress.XtraEditors.ButtonEdit dashboardTitle = new DevExpress.XtraEditors.ButtonEdit();
            // Builds one tab's surface as dbParentPanel (scrollable, fills the tab) containing
            // emptySpacePanel containing dashboardPanel, which holds the title and timestamp.
            // Every visual setting is copied from _viewModel.CurrentTab, so CurrentTab must
            // already be the tab being built.
            dashboardTitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            dashboardTitle.Location = new System.Drawing.Point(0, 0);
            dashboardTitle.Name = "dashboardTitle";
            // Titles are limited to 32 characters.
            dashboardTitle.Properties.MaxLength = 32;
            dashboardTitle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            dashboardTitle.Properties.Appearance.Options.UseTextOptions = true;
            dashboardTitle.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            dashboardTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            dashboardTitle.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // HideTextEditor makes the title paint like a label until it gets focus.
            // dashboardTitle_Enter switches it to Standard for editing, and dashboardTitle_Leave
            // switches it back.
            dashboardTitle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The ButtonEdit's default button is hidden, so only the title text shows.
            dashboardTitle.Properties.Buttons[0].Visible = false;
            dashboardTitle.Text = _viewModel.CurrentTab.BoardTitle;
            dashboardTitle.Visible = _viewModel.CurrentTab.TitleVisibleFlg;
            dashboardTitle.Font = _viewModel.CurrentTab.TitleFont;
            dashboardTitle.ForeColor = _viewModel.CurrentTab.TitleColor;
            dashboardTitle.Size = _viewModel.CurrentTab.TitleSize;

            // ダッシュボードタイムスタンプの取得
            DevExpress.XtraEditors.LabelControl dashboardTimestamp = new DevExpress.XtraEditors.LabelControl();
            dashboardTimestamp.Appearance.Font = new System.Drawing.Font(Constant.FONT_NAME, 15.75F);
            dashboardTimestamp.Appearance.Options.UseFont = true;
            dashboardTimestamp.Dock = System.Windows.Forms.DockStyle.Right;
            dashboardTimestamp.Name = "dashboardTimestamp";
            dashboardTimestamp.Size = new System.Drawing.Size(122, 52);
            dashboardTimestamp.Text = _viewModel.CurrentTab.TimestampText;
            dashboardTimestamp.Visible = _viewModel.CurrentTab.TimestampVisibleFlg;
            dashboardTimestamp.Location = _viewModel.CurrentTab.TimestampLocation;
            dashboardTimestamp.Font = _viewModel.CurrentTab.TimestampFont;
            dashboardTimestamp.ForeColor = _viewModel.CurrentTab.TimestampColor;

            // ダッシュボード本体画面
            System.Windows.Forms.Panel dashboardPanel = new System.Windows.Forms.Panel();
            dashboardPanel.Name = "dashboardPanel";
            dashboardPanel.Controls.Add(dashboardTimestamp);
            dashboardPanel.Controls.Add(dashboardTitle);
            dashboardPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dashboardPanel.AllowDrop = true;
            // The board is offset by DASHBOARD_EMPTY_SPACE inside emptySpacePanel, which leaves a
            // margin at the top and left.
            dashboardPanel.Location = new System.Drawing.Point(DASHBOARD_EMPTY_SPACE, DASHBOARD_EMPTY_SPACE);
            dashboardPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            dashboardPanel.BackgroundImage = _viewModel.CurrentTab.BackImage;
            dashboardPanel.BackColor = _viewModel.CurrentTab.BackColor;
            dashboardPanel.Height = _viewModel.CurrentTab.BoardHeight;
            dashboardPanel.Width = _viewModel.CurrentTab.BoardWidth;

            // Double buffering cuts flicker when dashboardPanel repaints during drags and resizes.
            EnableDoubleBuffering(dashboardPanel);

            // パネル本体と下、右の余白を合わせたパネル
            var emptySpacePanel = new System.Windows.Forms.Panel();
            emptySpacePanel.Name = "emptySpacePanel";
            emptySpacePanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // emptySpacePanel is given no size here. NewDashboard and OpenDashboard set it to the
            // board size plus 50, so the scroll area runs past the board on the right and bottom.
            emptySpacePanel.BackColor = System.Drawing.Color.Transparent;
            emptySpacePanel.Controls.Add(dashboardPanel);

            // スクロールバー付きパネル
            DevExpress.XtraEditors.XtraScrollableControl dbParentPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            dbParentPanel.AlwaysScrollActiveControlIntoView = false;
            dbParentPanel.AutoScroll = true;
            dbParentPanel.Controls.Add(emptySpacePanel);
            dbParentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            dbParentPanel.Name = "dbParentPanel";

            dashboardTitle.TabIndex = 2;
            dashboardTimestamp.TabIndex = 3;
            dashboardPanel.TabIndex = 1;
            dbParentPanel.TabIndex = 0;

            // In auto-export mode no editing, drag-drop, paint or click handlers are attached, so
            // the surface only renders for capture.
            if (!_autoExportFlg) {
                dashboardTitle.EditValueChanged += new System.EventHandler(this.dashboardTitle_EditValueChanged);
                dashboardTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DashboardTitleKeyDown);
                dashboardTitle.Enter += new System.EventHandler(this.dashboardTitle_Enter);
                dashboardTitle.Leave += new System.EventHandler(this.dashboardTitle_Leave);
                dashboardTitle.Resize += new System.EventHandler(this.DashboardTitleAndTimestamp_Resize);
                dashboardTitle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FocusOut_MouseClick);

                dashboardTimestamp.Resize += new System.EventHandler(this.DashboardTitleAndTimestamp_Resize);
                dashboardTimestamp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FocusOut_MouseClick);

                // The handler for dragging over the panel is referenced by its existing name,
                // dashboardPanel_DragOrver.
                dashboardPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.dashboardPanel_DragOrver);
                dashboardPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.dashboardPanel_DragDrop);
                dashboardPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dashboardPanel_Paint);
                dashboardPanel.Resize += new System.EventHandler(this.DashboardTitleAndTimestamp_Resize);
                dashboardPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FocusOut_MouseClick);

                dbParentPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FocusOut_MouseClick);
            }

            return dbParentPanel;
        }

        /// <summary>
        /// ダッシュボード名編集
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dashboardTitle_EditValueChanged(object sender, EventArgs e)
        {
            if (_viewModel.CurrentTab != null)
            {
                // Changes are dropped when no tab is current. Otherwise each edit is written
                // straight to the model, so nothing extra is needed to commit on leave.
                _viewModel.CurrentTab.BoardTitle = (sender as Control).Text;
            }
        }

        /// <summary>
        /// ダッシュボード名エディタでEnterを押したときに入力を終了する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void DashboardTitleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Clearing ActiveControl removes focus from the title. That raises Leave, which
                // hides the text editor again.
                ActiveControl = null;
            }
        }

        /// <summary>
        /// TextBoxイベント(フォーカス)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dashboardTitle_Enter(object sender, EventArgs e) {
            // Focusing the title first drops any panel selection and refreshes the ribbon buttons
            // that depend on a selection. Only after that does it switch to edit mode and select
            // all of the text.
            _viewModel.ReleasePanel();
            _selectedControl = null;
            _viewModel.ChangeMoveFrontBackButtonEnabled();
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();

            (sender as DevExpress.XtraEditors.ButtonEdit).Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            (sender as DevExpress.XtraEditors.ButtonEdit).SelectAll();
        }

        /// <summary>
        /// TextBoxイベント(フォーカスアウト)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dashboardTitle_Leave(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.ButtonEdit).Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ActiveControl = null;
        }

        /// <summary>
        /// ダブルバッファリング
        /// </summary>
        /// <param name="control">コンポーネントコントロール</param>
        private static void EnableDoubleBuffering(System.Windows.Forms.Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // on the control's runtime type.
            control.GetType().InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, control, new object[] { true });
        }

        /// <summary>
        /// マウスイベントを設定する
        /// </summary>
        /// <param name="objControl">イベントを設定したいコントロール</param>
        private void SetEventHandler(Control objControl) {
            // Each control gets anonymous handlers, so they cannot be removed later by reference.
            // The sender passed to the EdgePanel handlers is the control that was actually hit,
            // which may be a child.
            objControl.MouseDown += (sender, e) => EdgePanel_MouseDown(sender, e);
            objControl.MouseMove += (sender, e) => EdgePanel_MouseMove(sender, e);
            objControl.MouseUp += (sender, e) => EdgePanel_MouseUp(sender, e);

            // Recurses through all descendants, so a mouse action on any nested child reaches the
            // same move and resize logic as one on the panel itself.
            if (objControl.Controls.Count > 0) {
                foreach (Control childControl in objControl.Controls) {
                    this.SetEventHandler(childControl);
                }
            }
        }

        /// <summary>
        /// マウスクリックイベント(フォーカスアウト)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void FocusOut_MouseClick(object sender, MouseEventArgs e) {
            // Clicking empty space ends everything in progress: the panel selection, the
            // selection-dependent ribbon buttons, a pending tab rename, keyboard focus and title
            // editing.
            _viewModel.ReleasePanel();
            _selectedControl = null;
            _viewModel.ChangeMoveFrontBackButtonEnabled();
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();

            CheckTabRenameText();
            this.ActiveControl = null;
            _titleEditFlg = false;
        }

        /// <summary>
        /// マウスクリックイベント(ファイルとかリボンの時のフォーカスアウト用)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void RibbonFocusOut_MouseClick(object sender, MouseEventArgs e) {
            // Ribbon and file-menu clicks commit a pending rename and drop focus, but unlike
            // FocusOut_MouseClick they keep the current panel selection.
            CheckTabRenameText();
            this.ActiveControl = null;
            _titleEditFlg = false;
        }

        /// <summary>
        /// パネルサイズ文字列化
        /// </summary>
        /// <param name="size">サイズ</param>
        /// <returns>Sizeで作成した文字列</returns>
        private string PanelSizeString(Size size)
        {
            // For example, a size of 800 by 600 gives "800x600".
            return string.Format("{0}x{1}", size.Width, size.Height);
        }

        /// <summary>
        /// 他の機能が動いてる場合
        /// </summary>
        /// <returns>true:動いてる/false:動いてない</returns>
        private static bool IsExecuteOther()
        {
            // Returns true when the scheduler is running any of the listed tasks, so callers can
            // tell whether background work is in progress.
            return Scheduler.Instance.IsExecutingTask(new string[] { "CollectionEcoServer", "CollectionEdgecross", "AutoCollection", "ReportDaily", "ReportMonthly", "ReportYearly", "DataOutput", "DashboardHTML" });
        }
        
        /// <summary>
        /// ウィンドウを閉じる
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void graphPanelDeleteButton_Click(object sender, EventArgs e)
        {
            // Showing only Panel2 hides the graph panel list and leaves the dashboard area.
            _viewModel.ChangeGraphPanelListVisible(DevExpress.XtraEditors.SplitPanelVisibility.Panel2);
        }

        /// <summary>
        /// 新規作成クリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private async void newButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // resultRet becomes 0 only when the current board was saved. Any other value keeps the
            // current board open.
            int resultRet = -1;

            //既存のダッシュボードが読み込まれているか
            if (_viewModel.Book != null && _viewModel.Book.Id != 0)
            {
                // Yes saves first, No discards changes and starts a new board, and any other
                // answer leaves things as they are.
                DialogResult ret = AppUtils.ShowAlertMessage(Constant.DASHBOARD_SAVE_QUESTION_MESSAGE, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    // A stored board (Id other than -1) is overwritten in place. An unsaved new
                    // board (Id -1) has nowhere to be overwritten, so the save-as dialog opens
                    // instead.
                    if (_viewModel.Book.Id != -1)
                    {
                        resultRet = await orverwriteDashboard();
                    }
                    else
                    {
                        var frm = new DashboardOperationForm(DashboardOperationForm.Mode.SAVE, _viewModel)
                        {
                            Text = Constant.DASHBOARD_SAVE_WINDOW_TEXT,
                        };

                        // Cancelling the save-as dialog cancels the new-board command as well.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            resultRet = 0;
                        }
                        else
                        {
                            resultRet = -1;
                        }

                        // The file buttons are refreshed even when the dialog was cancelled.
                        _viewModel.ChangeFileButtonEnabled();
                    }
                    if(resultRet == 0)
                    {
                        NewDashboard();
                    }
                }
                else if (ret == DialogResult.No)
                {
                    NewDashboard();
                }
            }
            else
            {
                NewDashboard();
            }
        }

        /// <summary>
        /// 新規ダッシュボード
        /// </summary>
        private void NewDashboard()
        {
            // A fresh tab control is built before the model's tabs are reset, so the new tab gets
            // a surface to attach to.
            CreateTabControl();
            _viewModel.AllRemoveTab();
            _viewModel.AddTab();
            _viewModel.Book = new DashboardBook();
            // Id -1 marks the book as not yet saved. Overwrite and HTML export check for this
            // value.
            _viewModel.Book.Id = -1;
            _viewModel.Book.BookName = "";
            _viewModel.ChangeGraphPanelListVisible(DevExpress.XtraEditors.SplitPanelVisibility.Both);
            _viewModel.DashboardModel.SplitContainerControlVisible = true;
            _viewModel.ChangeRibbonPageVisible();
            _viewModel.ChangeFileButtonEnabled();
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();

            // 選択しているタブの余白込みの縦横幅を再設定
            AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "emptySpacePanel")[0].Size = new Size(_viewModel.CurrentTab.BoardWidth + 50, _viewModel.CurrentTab.BoardHeight + 50);
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void closeButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Button2 is the default, so pressing Enter on the prompt does not close the board.
            if (AppUtils.ShowAlertMessageYesNo(Constant.DASHBOARD_CLOSE_QUESTION_MESSAGE, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DashboardClose();
            }
        }

        /// <summary>
        /// ダッシュボード破棄
        /// </summary>
        private void DashboardClose()
        {
            // The model is closed before its tab control is removed from Panel2. The ribbon and
            // file buttons are then refreshed to the no-board state.
            _viewModel.Close();
            Control[] controls = AppUtils.GetAllControls(this.splitContainerControl.Panel2, "dashboardTab");
            this.splitContainerControl.Panel2.Controls.Remove(controls[0]);
            _viewModel.ChangeRibbonPageVisible();
            _viewModel.ChangeFileButtonEnabled();
        }

        /// <summary>
        /// ダッシュボードの上書き保存
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private async void orverwriteSaveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The save result is ignored here. Only newButton_ItemClick checks the value returned
            // by orverwriteDashboard.
            await orverwriteDashboard();
        }

        /// <summary>
        /// ダッシュボードを名前を付けて保存する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void saveBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new DashboardOperationForm(DashboardOperationForm.Mode.SAVE, _viewModel)
            {
                Text = Constant.DASHBOARD_SAVE_WINDOW_TEXT
            };

            // The file buttons are refreshed whatever the dialog returned, because a save may have
            // changed what is enabled.
            frm.ShowDialog();
            _viewModel.ChangeFileButtonEnabled();
        }

        /// <summary>
        /// ダッシュボードを開く
        /// </summary>
        private void OpenDashboard()
        {
            // The open dialog selects the board into _viewModel.Book. Its Id is read only after
            // the dialog returns OK.
            int resultRet = -1;

            if (new DashboardOperationForm(DashboardOperationForm.Mode.OPEN, _viewModel) { Text = Constant.DASHBOARD_OPEN_WINDOW_TEXT }.ShowDialog(this) == DialogResult.OK) {
                // The split container stays hidden while loading so partly built tabs do not show.
                // It is shown again only after every tab has been sized.
                _viewModel.DashboardModel.SplitContainerControlVisible = false;

                //ウエイトパネル表示
                AppUtils.ShowWaitPanel(this, null, true);
                // The control and the main form's navigation bar are disabled for the whole load.
                // Both the error path and the success path turn them back on and hide the wait
                // panel.
                this.Enabled = false;
                ((MainForm)this.ParentForm).NaviBarEnabled(false);

                if (!_viewModel.DashboardModel.SplitContainerControlPanelVisible.Equals(DevExpress.XtraEditors.SplitPanelVisibility.Both))
                {
                    _viewModel.ChangeGraphPanelListVisible(DevExpress.XtraEditors.SplitPanelVisibility.Both);
                }

                // The model reports load progress through this callback, which updates the wait
                // panel.
                _viewModel.progresReport = UpadateProgressWaitPanel;

                //ロードする前に土台作成
                CreateTabControl();
                // Load returns -1 on failure. The partly built tab control is then discarded with
                // DashboardClose before the error is shown.
                resultRet = _viewModel.Load(_viewModel.Book.Id);
                if (resultRet == -1) {
                    //ロードエラー
                    DashboardClose();
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_LOAD_FAILED_MESSAGE);
                    ((MainForm)this.ParentForm).NaviBarEnabled(true);
                    this.Enabled = true;
                    AppUtils.HideWaitPanel(this);
                    return;
                }

                _viewModel.UpdateCardPanelUnit();
                _viewModel.ChangeRibbonPageVisible();
                _viewModel.ChangeFileButtonEnabled();

                //タブ数分ループしてタブサイズの設定
                for (int i = 0; i < this._dashboardTab.TabPages.Count; i++)
                {
                    this._dashboardTab.SelectedTabPageIndex = i;

                    // スクロールバー付きパネルを少し大きくして空白にスクロールバーをつける
                    AppUtils.GetAllControls(this._dashboardTab.SelectedTabPage, "emptySpacePanel")[0].Size = new Size(_viewModel.CurrentTab.BoardWidth + 50, _viewModel.CurrentTab.BoardHeight + 50);
                }
                // The first tab is shown once every tab has been sized.
                this._dashboardTab.SelectedTabPageIndex = 0;

                ((MainForm)this.ParentForm).NaviBarEnabled(true);
                this.Enabled = true;
                AppUtils.HideWaitPanel(this);
                //読み込み完了したらスプリットを見えるにする
                _viewModel.DashboardModel.SplitContainerControlVisible = true;
            }
            else
            {
                ((MainForm)this.ParentForm).NaviBarEnabled(true);
                // When the dialog is cancelled, the control, navigation bar and wait panel are
                // still returned to their normal state.
                this.Enabled = true;
                AppUtils.HideWaitPanel(this);
            }
        }
        
        /// <summary>
        /// データ読み込み状況の報告を受けて、プログレスバーを更新する
        /// </summary>
        /// <param name="currentValue">進捗</param>
        /// <param name="maxValue">最大値</param>
        private void UpadateProgressWaitPanel(int currentValue, int maxValue)
        {
            // The load message stays fixed while the bar moves from currentValue toward maxValue.
            AppUtils.ChangeProgressWaitPanel(this, currentValue, maxValue, Constant.DASHBOARD_LOAD_DATA_MESSAGE);
        }

        /// <summary>
        /// ダッシュボードを削除する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void deleteButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new DashboardOperationForm(DashboardOperationForm.Mode.DELETE,_viewModel)
            {
                Text = Constant.DASHBOARD_DELETE_WINDOW_TEXT
            };
            // The delete dialog does its work through _viewModel. No file buttons are refreshed
            // afterwards.
            frm.ShowDialog();
        }
        
        /// <summary>
        /// 上書きダッシュボードの中断処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OrverwriteCancel(object sender, EventArgs e)
        {
            // Does nothing when no overwrite task exists.
            this._orverwriteTask?.Cancel();
        }

        /// <summary>
        /// RibbonControlの設定が表示された時に右クリックメニューを非表示にする
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RibbonCustomizationMenuEventArgs</param>
        private void dashbordRibbonControl_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            // Suppresses the ribbon's own right-click customization menu.
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// HTML出力ボタン
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void htmlExportButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The export folder name is derived from Book.Id, so an unsaved board (Id -1) cannot
            // be exported.
            if (_viewModel.Book.Id != -1)
            {
                // The dialog's starting folder is passed through AppUtils.GetInitialPath before it
                // opens.
                exportFolderBrowserDialog.SelectedPath = AppUtils.GetInitialPath(exportFolderBrowserDialog.SelectedPath);
                exportFolderBrowserDialog.Description = Constant.DASHBOARD_HTML_FOLDER_CAPTION_TEXT;
                if (exportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    htmlExport(exportFolderBrowserDialog.SelectedPath);
                }
            }
            else
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_HTML_OUTPUT_ERROR_MESSAGE);
            }

        }

        /// <summary>
        /// HTML出力
        /// </summary>
        private int htmlExport(string exportPath) {

            //出力先フォルダ名
            string exportDir = "";
            //出力先パス
            string dashboardExportPath = "";
            //元に戻すもの
            _beforeTabPage = this._dashboardTab.SelectedTabPageIndex;
            
            // The Id is padded to four digits: Id 7 gives folder "0007" under exportPath, and
            // "tmp0007" is the backup folder used for rollback. The method returns 0 on success
            // and -1 on failure, and _autoExportFlg suppresses all message boxes.
            exportDir = string.Format("{0:D4}", _viewModel.Book.Id);
            dashboardExportPath = Path.Combine(exportPath, exportDir);
            var oldPath = Path.Combine(exportPath, string.Format("tmp{0}", exportDir));

            // Only UnauthorizedAccessException is caught below. The failure returns inside the try
            // handle their own rollback.
            try {
                //出力ディレクトリが存在する場合は出力先を一度削除
                if (Directory.Exists(dashboardExportPath) && DashboardCommon.DeleteFolderTran(_viewModel.Book.Id, exportPath) == -1)
                {
                    if (!_autoExportFlg)
                    {
                        AppUtils.ShowErrorMessage(Constant.DASHBOARD_EXPORT_ERROR_MESSAGE);
                    }
                    return -1;
                }

                //ペイントフラグをための
                _paintFlg = false;
                //背景色取得用
                Color[] backColors = new Color[this._dashboardTab.TabPages.Count];
                //タブ毎のダッシュボードキャプチャ取得
                for (int i = 0; i < this._dashboardTab.TabPages.Count; i++) {
                    // DoEvents lets pending window messages run between tab switches so each page
                    // has a chance to draw before it is captured.
                    System.Windows.Forms.Application.DoEvents();
                    // Each tab gets a two-digit subfolder numbered from 1: the first tab goes to
                    // "01" and the tenth to "10".
                    string htmlPath = Path.Combine(dashboardExportPath, string.Format("{0:D2}", i + 1));
                    this._dashboardTab.SelectedTabPageIndex = i;

                    //タブ毎にイメージを保存
                    Color backColor = DashboardCapture(htmlPath);
                    // Each tab's background colour is kept in tab order for the
                    // automatic-switching page.
                    backColors[i] = backColor;

                    //タブ毎に静的なHTML作製
                    if (!ExportIndividualHtml(htmlPath, backColor)) {
                        // A rollback is attempted only when the tmp backup folder exists.
                        if (Directory.Exists(oldPath)) {
                            DashboardCommon.RollbackFolder(_viewModel.Book.Id, exportPath);
                        }
                        return -1;
                    }
                }

                //自動切替HTML作製
                var dirs = Directory.GetDirectories(dashboardExportPath, "*", SearchOption.AllDirectories);
                // タブ順（01, 02, …）に並べる（ファイルシステムによっては順不同で返る）
                Array.Sort(dirs, StringComparer.Ordinal);
                if (!ExportAutomaticSwitchingHtml(dashboardExportPath, dirs, backColors)) {
                    if (Directory.Exists(oldPath)) {
                        DashboardCommon.RollbackFolder(_viewModel.Book.Id, exportPath);
                    }
                    return -1;
                }

                //親HTML
                if (!ExportParentHtml(dashboardExportPath, dirs)) {
                    if (Directory.Exists(oldPath)) {
                        DashboardCommon.RollbackFolder(_viewModel.Book.Id, exportPath);
                    }
                    return -1;
                }

                // The tab that was selected before the export is selected again once all pages are
                // written.
                _dashboardTab.SelectedTabPageIndex = _beforeTabPage;
                _paintFlg = true;

                //成功したら古いダッシュボードを削除
                DashboardCommon.CommitFolder(_viewModel.Book.Id, exportPath);

                //設定画面起動中は表示しない
                if (!_autoExportFlg)
                {
                    AppUtils.ShowMessageOK(string.Format(Constant.DASHBOARD_EXPORT_COMPLETE_MESSAGE, dashboardExportPath));
                }

                backColors = null;
                dirs = null;

            } catch (UnauthorizedAccessException exception) {
                // Restores painting and the selected tab first, so the editor is usable again even
                // if the rollback below fails.
                _paintFlg = true;
                _dashboardTab.SelectedTabPageIndex = _beforeTabPage;

                //失敗したら古いダッシュボードに復旧
                if (Directory.Exists(oldPath)) {
                    try {
                        // Errors from the rollback are swallowed, so logging and the error message
                        // still happen.
                        DashboardCommon.RollbackFolder(_viewModel.Book.Id, exportPath);
                    } catch {
                    }
                }

                // The failure is logged with the target path and the exception message before the
                // user is told.
                ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_WRITE, dashboardExportPath, exception.Message);

                //設定画面起動中は表示しない
                if (!_autoExportFlg)
                {
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_EXPORT_FOLDER_ACCESS_ERROR_MESSAGE);
                }

                return -1;
            }
            return 0;
        }
    }
}

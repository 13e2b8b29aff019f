/*
 * Handles the ribbon commands that size, color, decorate and arrange the dashboard shown in the
 * tab control, and the switch into and out of a full display mode. Most handlers read the current
 * values from _viewModel.CurrentTab, show a dialog, write the result back to CurrentTab and then
 * copy it onto a named control found under the selected tab page with AppUtils.GetAllControls.
 * Entering display mode walks every tab page, hides editing controls, swaps titles for label
 * copies and subscribes a scheduler observer. ScreenModeChangeDefault undoes those steps using the
 * arrays, list and saved page index filled on entry. Each entry shrinks the empty-space panel and
 * each release grows it back, so the two calls pair up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using EdgeApp.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using EdgeApp.Main;
using System.Threading.Tasks;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード画面を管理するクラスです。
    /// </summary>
    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Applies the size picked in the combo box, whose text has the form width x height; for
        /// example "1280x720" splits on 'x' into 1280 and 720. A confirmation is asked only when
        /// the new width, or failing that the new height, is smaller than the size from
        /// GetDashboardSize. Declining puts the combo back to the view model's current size string.
        /// </summary>
        private void sizeChangeComboBox_EditValueChanged(object sender, EventArgs e)
        {
            int defaultWidth, defaultHeight, inputWidth, inputHeight;
            _viewModel.GetDashboardSize(out defaultWidth, out defaultHeight);
            // Indexing [1] throws if the text has no 'x', and Convert.ToInt32 throws
            // FormatException if either part is not a number.
            string[] tempInputSize = sizeChangeComboBox.EditValue.ToString().Split('x');
            inputWidth = Convert.ToInt32(tempInputSize[0]);
            inputHeight = Convert.ToInt32(tempInputSize[1]);
            // Width is tested first; when it shrinks, the height is not compared and the single
            // prompt covers both.
            if (inputWidth < defaultWidth)
            {
                var resultWidth = AppUtils.ShowMessageYesNo(Constant.DASHBOARD_SIZE_CHANGE_MESSAGE, MessageBoxDefaultButton.Button1);
                if (resultWidth == DialogResult.Yes)
                {
                    if (_dashboardTab.SelectedTabPage != null)
                    {
                        // The board size is read back from CurrentTab after ChangeSize and copied
                        // to the first dashboardPanel found on the selected page.
                        _viewModel.ChangeSize(sizeChangeComboBox.EditValue.ToString());
                        Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                        databordPanel[0].Height = this._viewModel.CurrentTab.BoardHeight;
                        databordPanel[0].Width = this._viewModel.CurrentTab.BoardWidth;
                    }
                    // The empty-space panel is the board plus a DASHBOARD_EMPTY_SPACE margin on
                    // each side, e.g. a 1280x720 board with a margin of 10 gives 1300x740. This
                    // runs even when no page is selected, using CurrentTab as it stands.
                    _emptySpacePanel.Size = new Size(_viewModel.CurrentTab.BoardWidth + (DASHBOARD_EMPTY_SPACE * 2), _viewModel.CurrentTab.BoardHeight + (DASHBOARD_EMPTY_SPACE * 2));
                }
                else
                {
                    sizeChangeComboBox.EditValue = _viewModel.GetDashboardSizeString();
                }
            }
            else if (inputHeight < defaultHeight)
            {
                var resultHeight = AppUtils.ShowMessageYesNo(Constant.DASHBOARD_SIZE_CHANGE_MESSAGE, MessageBoxDefaultButton.Button1);
                if (resultHeight == DialogResult.Yes)
                {
                    if (_dashboardTab.SelectedTabPage != null)
                    {
                        _viewModel.ChangeSize(sizeChangeComboBox.EditValue.ToString());
                        Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                        databordPanel[0].Height = this._viewModel.CurrentTab.BoardHeight;
                        databordPanel[0].Width = this._viewModel.CurrentTab.BoardWidth;
                    }
                    _emptySpacePanel.Size = new Size(_viewModel.CurrentTab.BoardWidth + (DASHBOARD_EMPTY_SPACE * 2), _viewModel.CurrentTab.BoardHeight + (DASHBOARD_EMPTY_SPACE * 2));
                }
                else
                {
                    sizeChangeComboBox.EditValue = _viewModel.GetDashboardSizeString();
                }
            }
            else
            {
                // No confirmation is needed when neither the width nor the height is below the
                // reported size.
                if (_dashboardTab.SelectedTabPage != null)
                {
                    _viewModel.ChangeSize(sizeChangeComboBox.EditValue.ToString());
                    Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                    databordPanel[0].Height = this._viewModel.CurrentTab.BoardHeight;
                    databordPanel[0].Width = this._viewModel.CurrentTab.BoardWidth;
                }
                _emptySpacePanel.Size = new Size(_viewModel.CurrentTab.BoardWidth + (DASHBOARD_EMPTY_SPACE * 2), _viewModel.CurrentTab.BoardHeight + (DASHBOARD_EMPTY_SPACE * 2));
            }
        }

        /// <summary>
        /// Lets the user pick a background color for the current tab, starting from its present
        /// color, and applies it to the selected page's dashboard panel.
        /// </summary>
        private void backGroundColorButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            ColorPickDialog colorDialog = new ColorPickDialog(ColorPickDialog.Mode.DASHBOARD);
            colorDialog.BeforeColor = _viewModel.CurrentTab.BackColor;

            //カラーダイアログのタイトルを変更
            colorDialog.Text = Constant.DASHBOARD_COLOR_TITLE_TEXT;
            colorDialog.GroupTitle = Constant.COLOR_PICK_DIALOG_GROUP_TITLE;
            //Changes the selected color
            if (colorDialog.ShowDialog() == DialogResult.OK && _dashboardTab.SelectedTabPage != null)
            {
                // Comparing ARGB values means a named color and an equal-valued literal color
                // count as the same, so the flag is set only when the chosen value really differs
                // from _nowDashboardBackColor.
                if (_nowDashboardBackColor.ToArgb() == colorDialog.AfterColor.ToArgb())
                {
                    this._viewModel.CurrentTab.ChangeBackColorFlg = false;
                }
                else
                {
                    this._viewModel.CurrentTab.ChangeBackColorFlg = true;
                }

                // The new color is stored on CurrentTab first and the panel takes it from there,
                // so the model and the panel match.
                this._viewModel.CurrentTab.BackColor = colorDialog.AfterColor;
                Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                databordPanel[0].BackColor = this._viewModel.CurrentTab.BackColor;
            }
        }
        
        /// <summary>
        /// Edits the dashboard title font and color through the shared fontDialog, which the
        /// timestamp handler also uses.
        /// </summary>
        private void titleFormatButton_ItemClick(object sender, ItemClickEventArgs e)
        {

            // A new Font is built from the stored font's fields, so the dialog works on its own
            // instance rather than the one held by CurrentTab.
            Font displayFont = new Font(this._viewModel.CurrentTab.TitleFont.Name, this._viewModel.CurrentTab.TitleFont.Size, this._viewModel.CurrentTab.TitleFont.Style, this._viewModel.CurrentTab.TitleFont.Unit, this._viewModel.CurrentTab.TitleFont.GdiCharSet);
            fontDialog.Font = displayFont;
            fontDialog.Color = this._viewModel.CurrentTab.TitleColor;

            fontDialog.FontMustExist = true; //指定したフォントが存在しない場合にエラーメッセージを表示

            if (fontDialog.ShowDialog() == DialogResult.OK && _dashboardTab.SelectedTabPage != null)
            {
                // The title color flag compares against _nowTextColor, the same reference color
                // used for the timestamp color flag.
                if (_nowTextColor.ToArgb() == fontDialog.Color.ToArgb())
                {
                    this._viewModel.CurrentTab.ChangeTitleColorFlg = false;
                }
                else
                {
                    this._viewModel.CurrentTab.ChangeTitleColorFlg = true;
                }
                this._viewModel.CurrentTab.TitleFont = fontDialog.Font;
                this._viewModel.CurrentTab.TitleColor = fontDialog.Color;
                // Only the first dashboardTitle control under the selected page is updated.
                Control[] dashboardTitle = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardTitle");
                dashboardTitle[0].Font = this._viewModel.CurrentTab.TitleFont;
                dashboardTitle[0].ForeColor = this._viewModel.CurrentTab.TitleColor;
            }
        }

        /// <summary>
        /// Loads a background image for the current tab from a file chosen by the user.
        /// </summary>
        private void backGroundImageButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FileName is cleared so that a previous pick is not offered again.
            backImageOpenFileDialog.FileName = "";
            backImageOpenFileDialog.Filter = DashboardCommon.IMAGE_SELECT_FILTER;
            backImageOpenFileDialog.InitialDirectory = AppUtils.GetInitialPath("");

            if (backImageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string ext = System.IO.Path.GetExtension(backImageOpenFileDialog.FileName);
                // Extensions are compared case-insensitively, so .JPG or .Png pass; any other
                // extension shows an error and nothing changes.
                if (string.Compare(ext, ".jpg", true) != 0 && string.Compare(ext, ".png", true) != 0 && string.Compare(ext, ".bmp", true) != 0 && string.Compare(ext, ".gif", true) != 0)
                {
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_IMAGE_SELECT_FILE_ERROR_MESSAGE);
                    return;
                }
                try
                {
                    // The file is opened read-only. When no tab page is selected, the file is
                    // opened and closed without being read.
                    using (FileStream fs = new System.IO.FileStream(backImageOpenFileDialog.FileName, System.IO.FileMode.Open,
                                System.IO.FileAccess.Read))
                    {
                        if (_dashboardTab.SelectedTabPage != null)
                        {
                            Bitmap newBit = new Bitmap(fs);
                            // Images wider than 1920 or taller than 1080 are compressed, and the
                            // source bitmap is disposed once the compressed copy exists. Smaller
                            // bitmaps are copied, so the background does not depend on the file
                            // stream, and the source bitmap is disposed.
                            if (newBit.Width > 1920 || newBit.Height > 1080)
                            {
                                _viewModel.ChangeBackImage(AppUtils.CompressionImage(newBit));
                                newBit.Dispose();
                            }
                            else
                            {
                                _viewModel.ChangeBackImage(new Bitmap(newBit));
                                newBit.Dispose();
                            }
                            Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                            // The panel shows whatever image CurrentTab holds after
                            // ChangeBackImage, so the view model decides what is displayed.
                            databordPanel[0].BackgroundImage = _viewModel.CurrentTab.BackImage;
                        }
                    }

                }
                catch (OutOfMemoryException ex)
                {
                    // GDI+ reports a file it cannot decode as OutOfMemoryException and a stream it
                    // cannot use as ArgumentException. Both handlers log the file name and message
                    // and show the same error.
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, backImageOpenFileDialog.FileName, ex.Message);
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_BACKIMAGE_OUTOFMEMORY_ERROR_MESSAGE);
                }
                catch (ArgumentException ey)
                {
                    ActionLogManagement.Instance.AddLog(DateTime.Now, Constant.LOG_ERROR_FILE_READ, backImageOpenFileDialog.FileName, ey.Message);
                    AppUtils.ShowErrorMessage(Constant.DASHBOARD_BACKIMAGE_OUTOFMEMORY_ERROR_MESSAGE);

                }
            }
        }
        
        /// <summary>
        /// Stores the mesh setting on the current tab and repaints _dashboardPanel so
        /// dashboardPanel_Paint draws or omits the grid. Nothing happens while _dashboardPanel is
        /// null.
        /// </summary>
        private void meshVisibleChangeChackBox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_dashboardPanel != null)
            {
                if (meshVisibleChangeChackBox.Checked)
                {
                    _viewModel.CurrentTab.MeshFlg = true;
                    _dashboardPanel.Refresh();
                }
                else
                {
                    _viewModel.CurrentTab.MeshFlg = false;
                    _dashboardPanel.Refresh();
                }
            }
        }
        
        /// <summary>
        /// Edits the timestamp font and color and keeps the timestamp right-aligned at the top of
        /// the board.
        /// </summary>
        private void timeStampFormatButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Font displayFont = new Font(this._viewModel.CurrentTab.TimestampFont.Name, this._viewModel.CurrentTab.TimestampFont.Size, this._viewModel.CurrentTab.TimestampFont.Style, this._viewModel.CurrentTab.TimestampFont.Unit, this._viewModel.CurrentTab.TimestampFont.GdiCharSet);
            fontDialog.Font = displayFont;
            fontDialog.Color = this._viewModel.CurrentTab.TimestampColor;

            fontDialog.FontMustExist = true; //指定したフォントが存在しない場合にエラーメッセージを表示
            if (fontDialog.ShowDialog() == DialogResult.OK && (_dashboardTab.SelectedTabPage != null))
            {
                // The timestamp color flag uses the same _nowTextColor reference as the title
                // flag.
                if (_nowTextColor.ToArgb() == fontDialog.Color.ToArgb())
                {
                    this._viewModel.CurrentTab.ChangeTimeStampColorFlg = false;
                }
                else
                {
                    this._viewModel.CurrentTab.ChangeTimeStampColorFlg = true;
                }
                this._viewModel.CurrentTab.TimestampFont = fontDialog.Font;
                this._viewModel.CurrentTab.TimestampColor = fontDialog.Color;
                // The position is worked out from the label found under _dashboardPanel and then
                // applied to the label found under the selected page. For example, a panel
                // preferred width of 800 and a label preferred width of 120 put the label at (680,
                // 0).
                Control[] dashboardTimestamp = AppUtils.GetAllControls(_dashboardPanel, "dashboardTimestamp");
                this._viewModel.CurrentTab.TimestampLocation = new Point(_dashboardPanel.PreferredSize.Width - dashboardTimestamp[0].PreferredSize.Width, 0);
                Control[] dashboardTimestamp2 = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardTimestamp");
                dashboardTimestamp2[0].Location = this._viewModel.CurrentTab.TimestampLocation;
                dashboardTimestamp2[0].Font = this._viewModel.CurrentTab.TimestampFont;
                dashboardTimestamp2[0].ForeColor = this._viewModel.CurrentTab.TimestampColor;
            }
        }
        
        /// <summary>
        /// Draws the grid only when _paintFlg is set and the current tab's MeshFlg is on; otherwise
        /// the panel paints normally.
        /// </summary>
        private void dashboardPanel_Paint(object sender, PaintEventArgs e)
        {
            if (_paintFlg)
            {
                if (this._viewModel.CurrentTab.MeshFlg)
                {
                    Graphics g = e.Graphics;
                    CreateMesh(sender, g);
                }
            }
        }
        /// <summary>
        /// メッシュ作成処理
        /// </summary>
        private void CreateMesh(object sender, Graphics g)
        {
            // Draws vertical and horizontal lines C_DRAWLINE_WIDTH apart across the sender's size,
            // with every fifth line, counting from 0, drawn 2 pixels wide. The counts use integer
            // division and the loops are inclusive. With a spacing of 20, a 410-pixel-wide control
            // gets 21 lines at 0, 20 … 400, thick at 0, 100, 200, 300 and 400. The spacing must be
            // nonzero.
            Control c = (Control)sender;
            Pen linePen = new Pen(Brushes.Gainsboro, 1);
            Pen largePen = new Pen(Brushes.Gainsboro, 2); //実線を引く
            int lineCountX = c.Width / C_DRAWLINE_WIDTH;
            int lineCountY = c.Height / C_DRAWLINE_WIDTH;

            //縦方向
            for (int i = 0; i <= lineCountX; i++)
            {
                Point topPointX = new Point(C_DRAWLINE_WIDTH * i, 0);
                Point endPointX = new Point(C_DRAWLINE_WIDTH * i, c.Height);

                if ((i % 5) == 0)
                {
                    g.DrawLine(largePen, topPointX, endPointX);
                }
                else
                {
                    g.DrawLine(linePen, topPointX, endPointX);
                }

            }

            //横方向
            for (int i = 0; i <= lineCountY; i++)
            {

                Point topPointY = new Point(0, C_DRAWLINE_WIDTH * i);
                Point endPointY = new Point(c.Width, C_DRAWLINE_WIDTH * i);

                if ((i % 5) == 0)
                {
                    g.DrawLine(largePen, topPointY, endPointY);
                }
                else
                {
                    g.DrawLine(linePen, topPointY, endPointY);
                }
            }
        }

        /// <summary>
        /// The four layer buttons pass the selected panel to MoveToFront, MoveBringToFront,
        /// MoveToBack and MoveSendToBack. Entering display mode sets _selectedControl to null.
        /// </summary>
        private void moveFrontBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToFront(_selectedControl);
        }

        private void moveFrontMostBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveBringToFront(_selectedControl);
        }

        private void moveBackBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToBack(_selectedControl);
        }

        private void moveSendToBackBarButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveSendToBack(_selectedControl);
        }

        private void fitSizeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A result of -1 is the only case that shows a message; any other result is ignored.
            if (_viewModel.FitPanelSize() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_FIT_SIZE_ERROR_MESSAGE);
                return;
            }
        }

        private void leftAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // LeftAlignPanel and TopAlignPanel are called without checking a result. The other
            // alignment handlers below show DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE when the view
            // model returns -1.
            _viewModel.LeftAlignPanel();
        }

        private void centerRightAndLeftAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.CenterRightAndLeftAlignPanel() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }
        
        private void rightAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.RightAlignPanel() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }

        private void topAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.TopAlignPanel();
        }
        private void centerVerticallyAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.CenterVerticallyAlign() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }

        private void bottomAlignBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.BottomAlignPanel() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }

        private void alignHorizontallyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.AlignHorizontallyPanel() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }
        private void alignUpAndDownBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.AlignUpAndDownPanel() == -1)
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_ALIGN_PANEL_ERROR_MESSAGE);
                return;
            }
        }
        private void displayModeButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Entry is refused while IsExecuteOther reports other work, before any state is
            // touched.
            if (IsExecuteOther())
            {
                AppUtils.ShowMessageOK(Constant.DATA_OTHER_EXECUTE_MESSAGE);
                return;
            }
            // ShowFlg gates the Escape handling in Dashboard_KeyPress.
            ShowFlg = true;

            //ダッシュボード表更新処理.
            Scheduler.Instance.AddAsyncObserver("DashboardUpdate", this.DashboardUpdate);
            // The DashboardUpdate observer is registered first, then one update is started at the
            // current time. ScreenModeChangeDefault removes the observer.
            EdgeScheduler.StartDashboardUpdateOnce(DateTime.Now);

            // The selected index is saved because the loop selects each page in turn.
            // GetAllControls is called on SelectedTabPage, so a page must be selected to be
            // searched.
            _beforeTabPage = _dashboardTab.SelectedTabPageIndex;
            Panel temp = new Panel() ;
            // Both arrays are sized to the page count and indexed by page. ScreenModeChangeDefault
            // reads them with the same index, so the page count has to stay the same while display
            // mode is on.
            _dashboardTitleLabels = new LabelControl[_dashboardTab.TabPages.Count];
            _dashboardTab.SelectedTabPageIndex = 0;
            _titleVisibleFlgs = new bool[_dashboardTab.TabPages.Count];
            for (int i = 0; i < _dashboardTab.TabPages.Count; i++)
            {
                _dashboardTab.SelectedTabPageIndex = i;
                Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");
                // temp holds this page's dashboard panel, so that the title copy can be added to
                // it.
                temp = (Panel)databordPanel[0];

                //ダッシュボードクリックで元に戻すイベントを生成
                databordPanel[0].MouseClick += new MouseEventHandler(DashboardClick);
                // The board moves to the top-left corner, dropping the DASHBOARD_EMPTY_SPACE
                // offset it has in edit mode.
                databordPanel[0].Location = new Point(0, 0);
                Control[] dashboardTitle = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardTitle");
                // The title's visibility is saved per page and the title is hidden. When
                // titleVisibleChangeCheckBox is checked, a LabelControl copy of its text, color,
                // position, size, font and background takes its place; otherwise the array slot
                // stays null.
                _titleVisibleFlgs[i] = dashboardTitle[0].Visible;
                dashboardTitle[0].Visible = false;
                if (titleVisibleChangeCheckBox.Checked)
                {

                    _dashboardTitleLabels[i] = new LabelControl();
                    _dashboardTitleLabels[i].Text = dashboardTitle[0].Text;
                    _dashboardTitleLabels[i].ForeColor = dashboardTitle[0].ForeColor;
                    _dashboardTitleLabels[i].Location = dashboardTitle[0].Location;
                    _dashboardTitleLabels[i].Size = dashboardTitle[0].Size;
                    _dashboardTitleLabels[i].Font = dashboardTitle[0].Font;
                    _dashboardTitleLabels[i].BackColor = dashboardTitle[0].BackColor;
                    _dashboardTitleLabels[i].Appearance.Options.UseFont = true;
                    // Turning off UseMnemonic makes an '&' in the title show literally instead of
                    // marking an access key.
                    _dashboardTitleLabels[i].UseMnemonic = false;
                    temp.Controls.Add(_dashboardTitleLabels[i]);
                }
                List<Control> buttonList = new List<Control>();
                // Every child of each EdgePanel gets the right-click handler. In panels whose
                // PanelTitleVisible is set, the first control inside a graph, card or diagnosis
                // title panel is hidden. A label copy replaces it and is appended to
                // _panelTitleLabels in the order visited.
                foreach(Control panel in AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "EdgePanel"))
                {
                    foreach (Control c in panel.Controls)
                    {
                        c.MouseClick += new MouseEventHandler(DashboardClick);
                        if(((PanelData)panel.Tag).PanelTitleVisible)
                        {
                            if (c.Name.Equals("graphTitlePanel") || c.Name.Equals("cardTitlePanel") || c.Name.Equals("diagnosisTitlePanel"))
                            {
                                LabelControl label = new LabelControl();
                                label.Text = c.Controls[0].Text;
                                label.ForeColor = c.Controls[0].ForeColor;
                                label.Location = c.Controls[0].Location;
                                label.Size = c.Controls[0].Size;
                                label.Font = c.Controls[0].Font;
                                label.BackColor = c.Controls[0].BackColor;
                                label.Appearance.Options.UseFont = true;
                                label.UseMnemonic = false;
                                _panelTitleLabels.Add(label);
                                c.Controls[0].Visible = false;
                                c.Controls.Add(label);
                            }
                        }
                    }
                    // Panels with PanelType 2 lose their border while displayed and get the
                    // default border back on release.
                    if (((PanelData)panel.Tag).PanelType == 2)
                    {
                        ((CustomPanel)panel).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    }
                }

                //EmptyPanelのサイズ調整
                Control[] tempPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "emptySpacePanel");
                // The empty-space panel shrinks by the margin on both sides, e.g. 1300x740 becomes
                // 1280x720 with a margin of 10. Release adds the same amount back.
                tempPanel[0].Size = new Size(tempPanel[0].Width - (DASHBOARD_EMPTY_SPACE * 2), tempPanel[0].Height - (DASHBOARD_EMPTY_SPACE * 2));
                Control[] tempPanelParent = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dbParentPanel");
                // The parent panel takes the dashboard panel's color, so the area around the board
                // matches it.
                tempPanelParent[0].BackColor = _dashboardPanel.BackColor;
                tempPanelParent[0].MouseClick += new MouseEventHandler(DashboardClick);
                // Only controls whose exact runtime type is SimpleButton are hidden; subclasses of
                // SimpleButton are not matched by GetType().Equals.
                foreach (Control c in AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, null))
                {
                    if (c.GetType().Equals(typeof(SimpleButton)))
                    {
                        c.Visible = false;
                    }
                }
            }
            // Reselects the page that was selected before the loop.
            _dashboardTab.SelectedTabPageIndex = _beforeTabPage;

            //画面ごとダブルクリックでフォームを最大化するイベント生成を消す
            _dashboardTab.MouseDown -= new MouseEventHandler(dashboardTab_MouseDown);
            // Removing with a newly created delegate works because delegates compare equal when
            // they wrap the same method on the same instance. The matching adds are in
            // ScreenModeChangeDefault.
            _dashboardTab.MouseMove -= new MouseEventHandler(dashboardTab_MouseMove);
            _dashboardTab.DragOver -= new DragEventHandler(dashboardTab_DragOver);

            // Mesh and title visibility are saved before being turned off, so RestoreMeshVisible
            // and RestoreTitleVisble can bring them back on release.
            _viewModel.SaveMeshVisible();
            _viewModel.AllMeshVisibleFalse();
            _viewModel.SaveTitleVisible();
            _viewModel.AllTitleVisibleFalse();
            _viewModel.ReleasePanel();
            // The selection is cleared before the enable checks, so the move, arrangement and
            // same-size buttons are re-evaluated with nothing selected.
            _selectedControl = null;
            //移動ボタンの有効化判定
            _viewModel.ChangeMoveFrontBackButtonEnabled();
            //整列ボタンの有効化判定
            _viewModel.ChangeArrangementButtonEnable();
            _viewModel.ChangeSameSizeButtonEnabled();
            //画面モードを切り替える
            if (_viewModel.DashboardModel.FullScreenChecked)
            {
                ((MainForm)ParentForm).FullScreen();
                // Full screen also hides the ribbon; release makes it visible again.
                dashboardRibbonControl.Visible = false;
            }
            //自動切替
            if (_viewModel.DashboardModel.AutomaticSwitchingChecked)
            {
                automaticSwitchingTimer.Enabled = true;
            }
            //タブ表示切替
            if (_viewModel.DashboardModel.TabVisibleChecked)
            {
                // When TabVisibleChecked is set, the headers stay but their custom buttons are
                // hidden; otherwise the whole tab header is hidden.
                foreach (CustomHeaderButton button in _dashboardTab.CustomHeaderButtons)
                {
                    button.Visible = false;
                }
            }
            else
            {
                _dashboardTab.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }

            // Only Panel2 of the graph panel list stays visible, and the ribbon is minimized and
            // disabled until release.
            _viewModel.ChangeGraphPanelListVisible(DevExpress.XtraEditors.SplitPanelVisibility.Panel2);
            dashboardRibbonControl.Minimized = true;
            dashboardRibbonControl.Enabled = false;

            // Arrow-key suppression is attached only for display mode and removed at the end of
            // ScreenModeChangeDefault.
            _dashboardTab.KeyDown += DashboardTab_KeyDown;
        }

        /// <summary>
        /// Handles KeyDown on the tab control only between entering display mode and
        /// ScreenModeChangeDefault.
        /// </summary>
        private void DashboardTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // コントロールの親クラスの処理を実行せず終了します。
                e.Handled = true;
            }
        }

        /// <summary>
        /// A right-click on the board, on a child of a panel, or on the parent panel in display
        /// mode opens the release menu at the cursor. MousePosition gives the cursor in screen
        /// coordinates.
        /// </summary>
        void DashboardClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                displayModeReleasePopupMenu.ShowPopup(MousePosition);
            }
        }

        private void releaseDisplayModeButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Release is refused while the DashboardUpdate task is running. Otherwise the main
            // form leaves full screen before the dashboard restores its edit layout.
            if (Scheduler.Instance.IsExecutingTask("DashboardUpdate"))
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_UPDATING_MESSAGE);
                return;
            }

            ((MainForm)ParentForm).ReleaseScreen();
            ScreenModeChangeDefault();
        }

        /// <summary>
        /// ESC押下でフルスクリーン解除
        /// </summary>
        public void Dashboard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both arguments are required; a null sender or null event args throws
            // ArgumentNullException.
            if (sender == null)
            {
                throw new ArgumentNullException();
            }
            if (e == null)
            {
                throw new ArgumentNullException();
            }
            // The update check runs before the key is examined, so while an update is running any
            // key press shows the message. Only Escape while ShowFlg is set releases display mode.
            if (Scheduler.Instance.IsExecutingTask("DashboardUpdate"))
            {
                AppUtils.ShowMessageOK(Constant.DASHBOARD_UPDATING_MESSAGE);
                return;
            }
            if (e.KeyChar == (char)Keys.Escape && ShowFlg)
            {
                ((MainForm)ParentForm).ReleaseScreen();
                ScreenModeChangeDefault();
            }
        }

        /// <summary>
        /// Reverses displayModeButton_ItemClick page by page, relying on the arrays, label list and
        /// saved index that it filled.
        /// </summary>
        private void ScreenModeChangeDefault()
        {
            _viewModel.ChangeGraphPanelListVisible(DevExpress.XtraEditors.SplitPanelVisibility.Both);
            //全画面のダブルクリックイベントを戻す
            _dashboardTab.MouseDown += new MouseEventHandler(dashboardTab_MouseDown);
            _dashboardTab.MouseMove += new MouseEventHandler(dashboardTab_MouseMove);
            _dashboardTab.DragOver += new DragEventHandler(dashboardTab_DragOver);

            dashboardRibbonControl.Minimized = false;
            dashboardRibbonControl.Visible = true;
            dashboardRibbonControl.Enabled = true;
            for (int i = 0; i < _dashboardTab.TabPages.Count; i++)
            {
                _dashboardTab.SelectedTabPageIndex = i;
                Control[] databordPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardPanel");

                // Takes out this page's title copy, moves the board back to the margin offset and
                // restores the title visibility saved on entry.
                databordPanel[0].Controls.Remove(this._dashboardTitleLabels[i]);
                databordPanel[0].Location = new Point(DASHBOARD_EMPTY_SPACE, DASHBOARD_EMPTY_SPACE);
                Control[] dashboardTitle = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dashboardTitle");
                dashboardTitle[0].Visible = this._titleVisibleFlgs[i];
                //ダッシュボードクリックで元に戻すイベントを削除
                databordPanel[0].MouseClick -= new MouseEventHandler(DashboardClick);
                
                // _panelTitleLabels is consumed from the front, so labels come back out in the
                // order they were added. This pairs each label with its title panel only because
                // entry and release visit pages, panels and children in the same order.
                foreach (Control panel in AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "EdgePanel"))
                {
                    foreach (Control c in panel.Controls)
                    {
                        c.MouseClick -= new MouseEventHandler(DashboardClick);
                        if (((PanelData)panel.Tag).PanelTitleVisible)
                        {
                            if (c.Name.Equals("graphTitlePanel") || c.Name.Equals("cardTitlePanel") || c.Name.Equals("diagnosisTitlePanel"))
                            {
                                c.Controls.Remove(_panelTitleLabels[0]);
                                _panelTitleLabels.Remove(_panelTitleLabels[0]);
                                c.Controls[0].Visible = true;
                            }
                        }
                    }
                    if (((PanelData)panel.Tag).PanelType == 2)
                    {
                        ((CustomPanel)panel).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    }
                }
                //EmptyPanelのサイズ調整
                Control[] tempPanel = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "emptySpacePanel");
                // Grows the empty-space panel by the two margins that entry removed.
                tempPanel[0].Size = new Size(tempPanel[0].Width + (DASHBOARD_EMPTY_SPACE * 2), tempPanel[0].Height + (DASHBOARD_EMPTY_SPACE * 2));
                Control[] tempPanelParent = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "dbParentPanel");
                //ダッシュボードクリックで元に戻すイベントを削除
                tempPanelParent[0].BackColor = default(Color);
                tempPanelParent[0].MouseClick -= new MouseEventHandler(DashboardClick);
                //ボタンを表示
                if (_viewModel.DashboardModel.TabVisibleChecked)
                {
                    foreach (CustomHeaderButton button in _dashboardTab.CustomHeaderButtons)
                    {
                        button.Visible = true;
                    }
                }
                else
                {
                    _dashboardTab.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                }

                _viewModel.RestoreMeshVisible();
                _viewModel.RestoreTitleVisble();
                foreach (Control c in AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, null))
                {
                    if (c.GetType().Equals(typeof(SimpleButton)))
                    {
                        c.Visible = true;
                    }
                }
            }
            // The page selected before display mode is reselected after every page has been
            // visited.
            _dashboardTab.SelectedTabPageIndex = _beforeTabPage;
            if (automaticSwitchingTimer.Enabled)
            {
                // Automatic page switching stops when display mode ends.
                automaticSwitchingTimer.Enabled = false;
            }

            //ダッシュボード表更新処理.
            Scheduler.Instance.RemoveAsyncObserver("DashboardUpdate", this.DashboardUpdate);
            // The observer and arrow-key handler are unsubscribed and ShowFlg is cleared last;
            // after this, Escape no longer triggers a release.
            _dashboardTab.KeyDown -= DashboardTab_KeyDown;
            ShowFlg = false;
        }


        #region Ver2.4.x 画面更新負担軽減対応
        /// <summary>
        /// ダッシュボード更新処理
        /// </summary>
        /// <param name="taskInfo">ダッシュボード</param>
        /// <param name="result">実行結果</param>
        /// <param name="resultObj">成功したパネルのDisplayDataリスト</param>
        private async Task DashboardUpdate(Scheduler.TaskInfo taskInfo, Int32 result, object resultObj)
        {
            //タイマーのイベントが処理中の場合ここで処理を終了する.
            int returnValue = this._viewModel.UpdateDashboardTimerEvent();
            #region エラー処理
            //何かしらの理由で初期化しきれていない場合にエラーダイアログを表示する.
            if (returnValue == Constant.DASHBOARD_VIEWMODEL_NOT_INITIALIZED)
            {
                // When the view model is not initialized, the method returns without showing a
                // dialog.
                return;
            }
            //グラフを取得しに行くスレッドでエラーが発生していた場合ダイアログを表示し再度処理を行う.
            if (returnValue == Constant.DASHBOARD_REFRESH_TIMER_EXCUTION_ERROR)
            {
                // A refresh error from the timer event shows DASHBOARD_REFRESH_ERROR_MESSAGE and
                // skips OnUpdateAsync for this run.
                AppUtils.ShowMessageOK(Constant.DASHBOARD_REFRESH_ERROR_MESSAGE);
                return;
            }
            #endregion

            // Only a result other than the two handled codes reaches OnUpdateAsync. It is awaited,
            // so the returned task completes only after the update does.
            await OnUpdateAsync();
        }
        #endregion
    }
}

/*
 * Lets the user resize dashboard panels by dragging and change their fonts, colours, legends,
 * value alignment and stacking order, and handles switching, adding and closing dashboard tabs.
 * Each handler reads or writes the selected panel's settings through _viewModel. The resize
 * handlers share state: a drag works on _moveSizeChangeControl, which is set when the drag starts
 * and cleared by PanelSizeChange_MouseUp. Image panels also use _referencePoint and
 * _seveMouseLocationY from one mouse-move event to the next to decide which side drives the
 * resize. Changes to stacking order update the controls first and then copy the resulting order
 * into the view model.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using EdgeApp.Common;

namespace EdgeApp.Dashboard
{
    public partial class Dashboard : XtraUserControl
    {
        private void PanelSizeChange_MouseMove(object sender, MouseEventArgs e)
        {
            // _moveControl is cleared on every mouse move, even when no resize drag is in
            // progress.
            _moveControl = null;
            if (_moveSizeChangeControl == null)
            {
                return;
            }

            // Update repaints any invalidated area of the board at once, before the new size is
            // worked out from the cursor.
            _dashboardPanel.Update();
            // The sender is the resize handle, and its grandparent is the board, so the cursor is
            // converted into the same coordinates as the panel's Location.
            Control boardControl = ((Control)sender).Parent.Parent;
            Point mousePoint = boardControl.PointToClient(Control.MousePosition);
            Point location = _moveSizeChangeControl.Location;

            // PanelType 2 keeps its aspect ratio; every other type resizes width and height on
            // their own.
            if (((PanelData)_moveSizeChangeControl.Tag).PanelType != 2)
            {
                int newWidth;
                int newHeight;
                if (_viewModel.CurrentTab.MeshFlg)
                {
                    // Integer division snaps the cursor down to a grid multiple, and one step is
                    // added so the cell under the cursor is included; for a step of 10, mouse X
                    // 127 and location X 40 give 120 - 40 + 10 = 90.
                    newWidth = mousePoint.X / C_DRAWLINE_WIDTH * C_DRAWLINE_WIDTH - location.X + C_DRAWLINE_WIDTH;
                    newHeight = mousePoint.Y / C_DRAWLINE_WIDTH * C_DRAWLINE_WIDTH - location.Y + C_DRAWLINE_WIDTH;
                }
                else
                {
                    newWidth = mousePoint.X - location.X + C_DRAWLINE_WIDTH;
                    newHeight = mousePoint.Y - location.Y + C_DRAWLINE_WIDTH;
                }

                // The size is applied only if both sides reach the minimum and the panel stays
                // strictly inside the board measured from its top-left corner; otherwise the
                // previous size is kept.
                if (newWidth >= MINIMUM_PANEL_WIDTH && newHeight >= MINIMUM_PANEL_WIDTH
                    && _dashboardPanel.Width - location.X > newWidth
                    && _dashboardPanel.Height - location.Y > newHeight)
                {
                    _moveSizeChangeControl.Width = newWidth;
                    _moveSizeChangeControl.Height = newHeight;
                }
            }
            else
            {
                // The ratio comes from the current size, so a panel of 200 by 100 keeps 2:1 while
                // it is dragged.
                decimal aspectRatio = (decimal)_moveSizeChangeControl.Width / (decimal)_moveSizeChangeControl.Height;
                int newWidth;
                int newHeight;
                if (_viewModel.CurrentTab.MeshFlg)
                {
                    // Image panels snap to the grid line without the extra step added for other
                    // panels.
                    newWidth = mousePoint.X / C_DRAWLINE_WIDTH * C_DRAWLINE_WIDTH - location.X;
                    newHeight = mousePoint.Y / C_DRAWLINE_WIDTH * C_DRAWLINE_WIDTH - location.Y;
                }
                else
                {
                    newWidth = mousePoint.X - location.X;
                    newHeight = mousePoint.Y - location.Y;
                }

                if (newWidth >= MINIMUM_PANEL_WIDTH && newHeight >= MINIMUM_PANEL_WIDTH)
                {
                    // Height drives the resize when the cursor is left of the previous
                    // bottom-right corner and the last recorded cursor Y was at or below that
                    // corner; in every other case width drives it.
                    if (_referencePoint.X > mousePoint.X && _seveMouseLocationY >= _referencePoint.Y)
                    {
                        // The width the new height would need is checked against the board before
                        // the size is applied; at ratio 2, a height of 80 needs a width of 160.
                        int widthByHeight = decimal.ToInt32(Math.Round((decimal)newHeight * aspectRatio));
                        if (_dashboardPanel.Width - location.X > widthByHeight
                            && _dashboardPanel.Height - location.Y > newHeight)
                        {
                            ImagePanelVerticalReferenceSizeChange(newHeight, aspectRatio);
                        }
                    }
                    else
                    {
                        // At ratio 2, a width of 150 gives a height of 75, and that height must
                        // also fit on the board.
                        int heightByWidth = decimal.ToInt32(Math.Round((decimal)newWidth / aspectRatio));
                        if (_dashboardPanel.Width - location.X > newWidth
                            && _dashboardPanel.Height - location.Y > heightByWidth)
                        {
                            ImagePanelHorizontalReferenceSizeChange(newWidth, aspectRatio);
                        }
                    }
                }

                // The corner and cursor Y are recorded after every move, so the next event
                // compares against the size actually applied.
                _referencePoint = new Point(_moveSizeChangeControl.Location.X + _moveSizeChangeControl.Width, _moveSizeChangeControl.Location.Y + _moveSizeChangeControl.Height);
                _seveMouseLocationY = mousePoint.Y;
            }

            // The size is sent to the view model even when the bounds checks rejected it, so the
            // view model then gets the unchanged size.
            _viewModel.ChangePanelSize(_moveSizeChangeControl.Width, _moveSizeChangeControl.Height);
            // The title width follows the panel width, 35 pixels narrower.
            _viewModel.SelectedPanel.PanelTitleWidth = _moveSizeChangeControl.Width - 35;
        }

        private void ImagePanelVerticalReferenceSizeChange(int newHeight, decimal rate)
        {
            // Rounding keeps whole pixels; at ratio 1.5, a height of 101 gives 151.5, which rounds
            // to 152.
            int newWidth = decimal.ToInt32(Math.Round((decimal)newHeight * rate));
            _moveSizeChangeControl.Height = newHeight;
            _moveSizeChangeControl.Width = newWidth;
        }

        private void ImagePanelHorizontalReferenceSizeChange(int newWidth, decimal rate)
        {
            // Width is set before height, the reverse of the height-driven resize.
            int newHeight = decimal.ToInt32(Math.Round((decimal)newWidth / rate));
            _moveSizeChangeControl.Width = newWidth;
            _moveSizeChangeControl.Height = newHeight;
        }

        private void PanelSizeChange_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the target ends the drag, and later mouse moves return at once.
            _moveSizeChangeControl = null;
        }

        private void cardTitleFormatButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // fontDialog is one shared instance, so it is loaded with the selected panel's current
            // title font and colour before each use.
            fontDialog.Font = _viewModel.SelectedPanel.PanelTitleFont;
            fontDialog.Color = _viewModel.SelectedPanel.PanelTitleColor;
            fontDialog.FontMustExist = true;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Colours are compared by their ARGB values rather than with Color equality, so a
                // named colour and an unnamed one with the same value count as unchanged. The flag
                // is true only when the chosen colour differs from _nowTextColor.
                _viewModel.SelectedPanel.ChangePanelTitleColorFlg = _nowTextColor.ToArgb() != fontDialog.Color.ToArgb();
                _viewModel.SelectedPanel.PanelTitleFont = fontDialog.Font;
                _viewModel.SelectedPanel.PanelTitleColor = fontDialog.Color;
                // The height of the first control named cardTitle inside the selected panel is
                // read after the new font is assigned, and stored as the title height.
                Control[] titleControls = AppUtils.GetAllControls(_selectedControl, "cardTitle");
                _viewModel.SelectedPanel.PanelTitleHeight = titleControls[0].Height;
            }
        }

        private void measuringPointInfoOnButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeCardPanelKindVisible(true);
        }

        private void measuringPointInfoOffButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeCardPanelKindVisible(false);
        }

        private void measuringPointInfoFormatButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            fontDialog.Font = _viewModel.SelectedPanel.CardKindFont;
            fontDialog.Color = _viewModel.SelectedPanel.CardKindColor;
            fontDialog.FontMustExist = true;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The kind colour flag is worked out in the same way as the title colour flag,
                // against _nowTextColor.
                _viewModel.SelectedPanel.ChangeKindColorFlg = _nowTextColor.ToArgb() != fontDialog.Color.ToArgb();
                _viewModel.SelectedPanel.CardKindFont = fontDialog.Font;
                _viewModel.SelectedPanel.CardKindColor = fontDialog.Color;
            }
        }

        private void cardValueLeftAlignmentButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeCardPanelValuePosition(HorzAlignment.Near);
        }

        private void cardValueCenterAlignmentButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeCardPanelValuePosition(HorzAlignment.Center);
        }

        private void cardValueRightAlignmentButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeCardPanelValuePosition(HorzAlignment.Far);
        }

        private void cardPanelBackColorChangeButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog opens in card mode and starts from the panel's current back colour.
            ColorPickDialog colorPickDialog = new ColorPickDialog(ColorPickDialog.Mode.CARD);
            colorPickDialog.BeforeColor = _viewModel.SelectedPanel.CardBackColor;
            colorPickDialog.Text = Constant.DASHBOARD_COLOR_TITLE_TEXT;
            colorPickDialog.GroupTitle = Constant.COLOR_PICK_DIALOG_GROUP_TITLE;
            if (colorPickDialog.ShowDialog() == DialogResult.OK)
            {
                // Picking the colour held in _nowCardPanelBackColor sends the panel back to the
                // default look and clears the flag. CardBackColor is left as it was in that case.
                if (colorPickDialog.AfterColor == _nowCardPanelBackColor)
                {
                    ((PanelControl)_selectedControl).LookAndFeel.UseDefaultLookAndFeel = true;
                    _viewModel.SelectedPanel.ChangeCardBackColorFlg = false;
                    return;
                }
                ((PanelControl)_selectedControl).LookAndFeel.UseDefaultLookAndFeel = false;
                _viewModel.SelectedPanel.CardBackColor = colorPickDialog.AfterColor;
                _viewModel.SelectedPanel.ChangeCardBackColorFlg = true;
            }
        }

        private void cardValueFormatButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            fontDialog.Font = _viewModel.SelectedPanel.CardValueFont;
            fontDialog.Color = _viewModel.SelectedPanel.CardValueColor;
            fontDialog.FontMustExist = true;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The value colour flag follows the same ARGB comparison with _nowTextColor as the
                // title and kind colours.
                _viewModel.SelectedPanel.ChangeCardValueColorFlg = _nowTextColor.ToArgb() != fontDialog.Color.ToArgb();
                _viewModel.SelectedPanel.CardValueFont = fontDialog.Font;
                _viewModel.SelectedPanel.CardValueColor = fontDialog.Color;
            }
        }

        private void PanelTitleOn_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangePanelTitleVisible(true);
        }

        private void PanelTitleOff_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangePanelTitleVisible(false);
        }

        private void graphTitleFormatTButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FontMustExist is not set here. The dialog is shared, so the value left by an earlier
            // handler still applies.
            fontDialog.Font = _viewModel.SelectedPanel.PanelTitleFont;
            fontDialog.Color = _viewModel.SelectedPanel.PanelTitleColor;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                _viewModel.SelectedPanel.ChangePanelTitleColorFlg = _nowTextColor.ToArgb() != fontDialog.Color.ToArgb();
                _viewModel.SelectedPanel.PanelTitleFont = fontDialog.Font;
                _viewModel.SelectedPanel.PanelTitleColor = fontDialog.Color;
                // For graph panels, the title height is read from the control named graphTitle.
                Control[] titleControls = AppUtils.GetAllControls(_selectedControl, "graphTitle");
                _viewModel.SelectedPanel.PanelTitleHeight = titleControls[0].Height;
            }
        }

        private void legendOnButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendVisible(DefaultBoolean.True);
        }

        private void legendOffButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendVisible(DefaultBoolean.False);
        }

        private void legendTopButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendPosition(PanelData.LegendPosition.TOP);
        }

        private void legendBottomButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendPosition(PanelData.LegendPosition.BOTTOM);
        }

        private void legendLeftButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendPosition(PanelData.LegendPosition.LEFT);
        }

        private void legendRightButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeLegendPosition(PanelData.LegendPosition.RIGHT);
        }

        private void pastButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each of the three period buttons passes its own fixed code to the view model.
            _viewModel.ChangeDateDisplayPeriod(0);
        }

        private void nowButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeDateDisplayPeriod(1);
        }

        private void nowFixedButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeDateDisplayPeriod(2);
        }

        private void diagnosisTitleFormatTButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            fontDialog.Font = _viewModel.SelectedPanel.PanelTitleFont;
            fontDialog.Color = _viewModel.SelectedPanel.PanelTitleColor;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                _viewModel.SelectedPanel.ChangePanelTitleColorFlg = _nowTextColor.ToArgb() != fontDialog.Color.ToArgb();
                _viewModel.SelectedPanel.PanelTitleFont = fontDialog.Font;
                _viewModel.SelectedPanel.PanelTitleColor = fontDialog.Color;
                // For diagnosis panels, the title height is read from the control named
                // diagnosisTitle.
                Control[] titleControls = AppUtils.GetAllControls(_selectedControl, "diagnosisTitle");
                _viewModel.SelectedPanel.PanelTitleHeight = titleControls[0].Height;
            }
        }

        private void diagnosisWrapOnButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeWraptextVisible(PanelData.Visible.VISIBLE);
        }

        private void diagnosisWrapOffButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.ChangeWraptextVisible(PanelData.Visible.HIDDEN);
        }

        private void diagnosisPanelMoveFrontButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToFront(_selectedControl);
        }

        private void diagnosisPanelMoveFrontMostButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveBringToFront(_selectedControl);
        }

        private void diagnosisPanelBackButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToBack(_selectedControl);
        }

        private void diagnosisPanelMoveSendToBackButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveSendToBack(_selectedControl);
        }

        private void PanelMoveFrontButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToFront(_selectedControl);
        }

        private void PanelMoveFrontMostButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveBringToFront(_selectedControl);
        }

        private void PanelBackButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveToBack(_selectedControl);
        }

        private void PanelMoveSendToBackButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveSendToBack(_selectedControl);
        }

        /// <summary>
        /// In a WinForms control collection, index 0 is the front of the z-order, so lowering the
        /// child index by one moves the panel one step forward. Nothing happens when the view model
        /// already reports the panel as the topmost, at PanelCount - 1.
        /// </summary>
        private void MoveToFront(Control control)
        {
            if (_viewModel.SelectedPanel.ZIndex != _viewModel.CurrentTab.PanelCount - 1)
            {
                int childIndex = _dashboardPanel.Controls.IndexOf(control);
                _dashboardPanel.Controls.SetChildIndex(control, childIndex - 1);
                UpdatePanelZIndexes();
            }
        }

        /// <summary>
        /// Raising the child index moves the panel one step back. Nothing happens when its ZIndex
        /// is already 0.
        /// </summary>
        private void MoveToBack(Control control)
        {
            if (_viewModel.SelectedPanel.ZIndex != 0)
            {
                int childIndex = _dashboardPanel.Controls.IndexOf(control);
                _dashboardPanel.Controls.SetChildIndex(control, childIndex + 1);
                UpdatePanelZIndexes();
            }
        }

        private void MoveBringToFront(Control control)
        {
            if (_viewModel.SelectedPanel.ZIndex != _viewModel.CurrentTab.PanelCount - 1)
            {
                // BringToFront moves the control to child index 0, in front of every sibling.
                control.BringToFront();
                UpdatePanelZIndexes();
            }
        }

        private void MoveSendToBack(Control control)
        {
            if (_viewModel.SelectedPanel.ZIndex != 0)
            {
                // SendToBack places the control at the end of the collection. The following
                // SetChildIndex then moves it two places toward the front, so two children end up
                // behind it. With 5 children, it goes from index 4 to index 2.
                control.SendToBack();
                int childIndex = _dashboardPanel.Controls.IndexOf(control);
                _dashboardPanel.Controls.SetChildIndex(control, childIndex - 2);
                UpdatePanelZIndexes();
            }
        }

        /// <summary>
        /// Rebuilds every panel's ZIndex from the current control order. The first panel found,
        /// which is frontmost, gets Length - 1 and the last gets 0; three panels get 2, 1 and 0.
        /// </summary>
        private void UpdatePanelZIndexes()
        {
            // The search goes through nested children and matches only controls named EdgePanel,
            // so other controls on the board take no ZIndex.
            Control[] panels = _dashboardPanel.Controls.Find("EdgePanel", true);
            int zIndex = panels.Length - 1;
            foreach (Control panel in panels)
            {
                _viewModel.ChangeZIndex((PanelData)panel.Tag, zIndex);
                zIndex--;
            }
        }

        private void dashboardTab_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Any pending rename text is checked before the tab changes, while the old tab is
            // still selected.
            CheckTabRenameText();
        }

        private void dashboardTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // An index of -1 means no page is selected, as can happen while pages are removed, so
            // nothing is updated.
            if (_dashboardTab.SelectedTabPageIndex == -1)
            {
                return;
            }

            _viewModel.ChangeTab(_dashboardTab.SelectedTabPageIndex);
            if (!ShowFlg)
            {
                // Each tab page holds its own board and empty-space panel, so both fields are
                // looked up again on the newly selected page.
                Control[] tabControls = AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, null);
                _dashboardPanel = (Panel)tabControls.Where(c => c.Name == "dashboardPanel").ToArray()[0];
                _emptySpacePanel = (Panel)tabControls.Where(c => c.Name == "emptySpacePanel").ToArray()[0];
                // The empty-space panel is kept 50 pixels larger than the board in each direction.
                _emptySpacePanel.Size = new Size(_dashboardPanel.Width + 50, _dashboardPanel.Height + 50);
                _viewModel.ChangeSize(_viewModel.GetDashboardSizeString());
                // The selection is dropped on the tab switch, so the move, arrangement and
                // same-size buttons are refreshed to match no selected panel.
                _viewModel.ReleasePanel();
                _selectedControl = null;
                _viewModel.ChangeMoveFrontBackButtonEnabled();
                _viewModel.ChangeArrangementButtonEnable();
                _viewModel.ChangeSameSizeButtonEnabled();
            }
            if (ShowFlg && _viewModel.DashboardModel.AutomaticSwitchingChecked)
            {
                // Turning the timer off and on again restarts its countdown, so a tab picked by
                // hand stays up for a full interval before the next automatic switch.
                automaticSwitchingTimer.Enabled = false;
                automaticSwitchingTimer.Enabled = true;
            }
        }

        private void dashboardTab_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                _viewModel.AddTab();
                // The new tab is the last page, and selecting it runs SelectedPageChanged, which
                // points the fields at the new board.
                _dashboardTab.SelectedTabPageIndex = _dashboardTab.TabPages.Count - 1;
                // The empty-space panel on the new page is sized from the new tab's board size
                // plus 50 in each direction.
                AppUtils.GetAllControls(_dashboardTab.SelectedTabPage, "emptySpacePanel")[0].Size = new Size(_viewModel.CurrentTab.BoardWidth + 50, _viewModel.CurrentTab.BoardHeight + 50);
                return;
            }

            // The delete question has the second button as its default, so pressing Enter does not
            // remove the tab.
            if (e.Button.Kind == ButtonPredefines.Close
                && AppUtils.ShowMessageYesNo(string.Format(Constant.DASHBOARD_DELETE_TAB_MESSAGE, _viewModel.CurrentTab.Name), MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int selectedIndex = _dashboardTab.SelectedTabPageIndex;
                _viewModel.RemoveTab();
                // After the removal, the same index points at the tab that followed the removed
                // one, so that tab becomes current.
                _viewModel.ChangeTab(selectedIndex);
                _dashboardTab.SelectedTabPageIndex = selectedIndex;
                _viewModel.ChangeSize(_viewModel.GetDashboardSizeString());
            }
        }

        private XtraTabPage CreateTab(DashboardData dashboardData)
        {
            // The page's Tag holds its DashboardData, and its content is a fresh board from
            // CreateDashboard.
            XtraTabPage tabPage = new XtraTabPage();
            tabPage.Tag = dashboardData;
            tabPage.Controls.Add(CreateDashboard());
            return tabPage;
        }
    }
}

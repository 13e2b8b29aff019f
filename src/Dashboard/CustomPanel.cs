/*
 * Builds one dashboard panel from a PanelData record and keeps that record in a field and in Tag.
 * CreatePanel picks a builder by PanelType: a chart, a value card, an image, or a diagnosis grid
 * or chart. Each builder sizes and places the panel from the record's width, height and position.
 * The graph, card and diagnosis builders also add a title strip along the top and write its
 * measured height back into the record. The card labels stay bound to the record, so later changes
 * to its card properties redraw them. OnPaint can add an outline, and the grid mouse handlers mark
 * some wheel and click events as handled.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// Panel control whose content is chosen once, at construction, from the given PanelData.
    /// </summary>
    public class CustomPanel : PanelControl
    {
        /// <summary>
        /// Record this panel was built from; CreatePanel sets it before any builder runs, and every
        /// builder reads it.
        /// </summary>
        private PanelData _panelData;

        /// <summary>
        /// Set by the graph, card and diagnosis builders, as is Title; an image panel leaves both
        /// null.
        /// </summary>
        public PanelControl TitlePanel { get; set; }

        /// <summary>
        /// Only the controls made by the builder that matches PanelType are set; a card panel, for
        /// example, leaves Chart, Picture and the diagnosis controls null.
        /// </summary>
        public EDGChart Chart { get; set; }
        public ButtonEdit Title { get; set; }
        public LabelControl CardKind { get; set; }
        public LabelControl CardValue { get; set; }
        public PictureEdit Picture { get; set; }

        /// <summary>
        /// Pen that OnPaint uses for the outline; null means no outline is drawn.
        /// </summary>
        public Pen BorderColor { get; set; }

        public LabelControl DiagnosisInfo { get; set; }
        public GridControl DiagnosisGridCtrl { get; set; }
        public ChartControl DiagnosisChart { get; set; }

        public CustomPanel(PanelData panelData)
        {
            // A null record is rejected before anything is built.
            if (panelData == null) {
                throw new ArgumentNullException();
            }

            CreatePanel(panelData);
        }

        private void CreatePanel(PanelData panelData)
        {
            _panelData = panelData;
            // Every panel gets the same Name; code that holds the control gets the record back
            // through Tag.
            Name = "EdgePanel";
            Tag = _panelData;
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

            switch (_panelData.PanelType) {
                case 0:
                    CreateGraphPanel();
                    break;
                case 1:
                    CreateCardPanel();
                    break;
                case 2:
                    CreateImagePanel();
                    break;
                // Types other than 0–2 get content only when IsDiagnosisType is true. Otherwise
                // the panel stays empty and keeps its default size and location, because only the
                // builders set those.
                default:
                    if (_panelData.IsDiagnosisType()) {
                        CreateDiagnosisPanel();
                    }
                    break;
            }
        }

        private void CreateGraphPanel()
        {
            //オンラインで取得したものだけの情報を表示する
            var List = new List<PanelData.PointData>();
            // Keeps the full list so it can be put back once the chart exists.
            var OldList = _panelData.PointList;
            foreach (var pts in _panelData.PointList) {
                if (pts.isValidInDB) {
                    List.Add(pts);
                }
            }
            // The filtered list is in the record only while the EDGChart constructor runs. For
            // example, with three points of which one is not valid in the DB, the chart is built
            // from two.
            _panelData.PointList = List;
            
            Chart = new EDGChart(_panelData, EDGChart.Mode.DASHBOARD);
            // Restores every point, invalid ones included, so the record itself is not trimmed.
            _panelData.PointList = OldList;

            Chart.Name = "chart";
            Size = new Size(_panelData.PanelWidth, _panelData.PanelHeight);
            Location = new Point(_panelData.PanelPositionX, _panelData.PanelPositionY);
            Chart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            Chart.PaletteName = _panelData.ColorPaletteName;
            Chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            Controls.Add(Chart);
            // WinForms docks from the last added control to the first, so the Top title strip
            // added below takes its edge first and the chart fills what is left.
            Chart.Dock = DockStyle.Fill;

            // グラフタイトル
            TitlePanel = new PanelControl();
            TitlePanel.Name = "graphTitlePanel";
            TitlePanel.BackColor = Color.Transparent;
            TitlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Controls.Add(TitlePanel);
            TitlePanel.Dock = DockStyle.Top;

            Title = new ButtonEdit();
            Title.Name = "graphTitle";
            Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Limits the title to 32 characters while it is being edited.
            Title.Properties.MaxLength = 32;
            Title.Properties.Appearance.BackColor = Color.Transparent;
            Title.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            Title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The title shows as plain text until it gets focus; Title_Enter and Title_Leave
            // switch the editing mode.
            Title.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Hides the ButtonEdit's default button so only the text shows.
            Title.Properties.Buttons[0].Visible = false;
            Title.Text = _panelData.PanelTitle;
            Title.Font = _panelData.PanelTitleFont;
            Title.Properties.Appearance.Options.UseFont = true;
            Title.Properties.Appearance.Options.UseTextOptions = true;
            Title.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.ForeColor = _panelData.PanelTitleColor;
            Title.Enter += Title_Enter;
            Title.Leave += Title_Leave;
            TitlePanel.Controls.Add(Title);

            // Read after the font is set, so the stored height matches PanelTitleFont.
            _panelData.PanelTitleHeight = Title.Height;
        }

        private void CreateCardPanel()
        {
            Size = new Size(_panelData.PanelWidth, _panelData.PanelHeight);
            Location = new Point(_panelData.PanelPositionX, _panelData.PanelPositionY);

            //オンラインで取得したものだけの情報を表示する
            // オンライン時のみ最後に取得した値を表示するため
            var List = new List<PanelData.PointData>();
            // Only the first point decides what the card shows. For example, if PointList[0] is
            // not valid in the DB, List stays empty and both card texts are cleared below.
            if (_panelData.PointList[0].isValidInDB)
            {
                List.Add(_panelData.PointList[0]);
            }

            // Clearing both strings before the bindings are made makes the card start with empty
            // labels instead of a stale value.
            if (List.Count == 0)
            {
                _panelData.CardKind = "";
                _panelData.CardValue = "";
            }

            CardValue = new DevExpress.XtraEditors.LabelControl();
            CardValue.Name = "value";
            CardValue.UseMnemonic = false;
            // The label text follows the record's CardValue property through this binding.
            CardValue.DataBindings.Add("Text", _panelData, "CardValue");
            CardValue.Font = _panelData.CardValueFont;
            CardValue.Appearance.Options.UseTextOptions = true;
            // The value sits at the bottom of the label, while CardKind is docked inside it along
            // the top.
            CardValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            CardValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Controls.Add(CardValue);
            CardValue.Dock = DockStyle.Fill;

            CardKind = new DevExpress.XtraEditors.LabelControl();
            CardKind.Name = "cardKind";
            CardKind.DataBindings.Add("Text", _panelData, "CardKind");
            // 実行環境のバインドは PropertyChanged で表示を読み直さないため、値の変更時に読み直す
            _panelData.PropertyChanged += (s, e) =>
            {
                // Changes to any other property are ignored, so titles, fonts and similar changes
                // do not trigger a re-read.
                if (e.PropertyName != "CardValue" && e.PropertyName != "CardKind") return;
                Action read = () => { CardValue.DataBindings[0].ReadValue(); CardKind.DataBindings[0].ReadValue(); };
                // The record can raise the event on a thread other than the UI thread; the re-read
                // is then queued onto the control's thread with BeginInvoke.
                if (InvokeRequired) BeginInvoke(read); else read();
            };
            CardKind.Font = _panelData.PanelTitleFont;
            // Docking to Top overrides the width, so only the 40-pixel height takes effect.
            CardKind.Size = new Size(300, 40);
            CardValue.Controls.Add(CardKind);
            CardKind.Dock = DockStyle.Top;

            // カードタイトル
            TitlePanel = new PanelControl();
            TitlePanel.Name = "cardTitlePanel";
            TitlePanel.BackColor = Color.Transparent;
            TitlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Controls.Add(TitlePanel);
            TitlePanel.Dock = DockStyle.Top;

            Title = new ButtonEdit();
            Title.Name = "cardTitle";
            Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Title.Properties.MaxLength = 32;
            Title.Properties.Appearance.BackColor = Color.Transparent;
            Title.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            Title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Title.Properties.Buttons[0].Visible = false;
            Title.Text = _panelData.PanelTitle;
            Title.Font = _panelData.PanelTitleFont;
            Title.Properties.Appearance.Options.UseFont = true;
            Title.Properties.Appearance.Options.UseTextOptions = true;
            Title.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.ForeColor = _panelData.PanelTitleColor;
            Title.Enter += Title_Enter;
            Title.Leave += Title_Leave;
            TitlePanel.Controls.Add(Title);

            _panelData.PanelTitleHeight = Title.Height;

            if (_panelData.ChangeCardBackColorFlg)
            {
                // With the default look and feel turned off, the Flat style set in CreatePanel
                // applies to this panel instead of the application skin.
                LookAndFeel.UseDefaultLookAndFeel = false;
            }
        }

        private void CreateImagePanel()
        {
            Size = new Size(_panelData.PanelWidth, _panelData.PanelHeight);
            Location = new Point(_panelData.PanelPositionX, _panelData.PanelPositionY);

            Picture = new PictureEdit();
            Picture.Name = "image";
            Picture.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Picture.Image = _panelData.Image;
            Picture.Properties.Appearance.BackColor = Color.Transparent;
            // Without focus or a context menu, the image can only be displayed, not changed.
            Picture.Properties.AllowFocused = false;
            Picture.Properties.ShowMenu = false;
            // Zoom scales the image to the panel and keeps its aspect ratio.
            Picture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            Controls.Add(Picture);
            Picture.Dock = DockStyle.Fill;
        }

        private void CreateDiagnosisPanel()
        {
            Size = new Size(_panelData.PanelWidth, _panelData.PanelHeight);
            Location = new Point(_panelData.PanelPositionX, _panelData.PanelPositionY);

            // Types 10–12 get a grid and 14–15 get a chart. Any other diagnosis type gets only the
            // info label and the title.
            switch (_panelData.PanelType) {
                // データグリッド
                case 10:
                case 11:
                case 12:
                    DiagnosisGridCtrl = new GridControl();
                    DiagnosisGridCtrl.Name = "diagnosisGrid";
                    var editorSingleText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                    editorSingleText.Name = "diagnosisGridSingleText";
                    var editorMultiText = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    editorMultiText.Name = "diagnosisGridMultiText";
                    DiagnosisGridCtrl.RepositoryItems.AddRange(
                        new DevExpress.XtraEditors.Repository.RepositoryItem[] { editorSingleText , editorMultiText});

                    var gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
                    DiagnosisGridCtrl.MainView = gridView;
                    gridView.GridControl = DiagnosisGridCtrl;
                    // These options make the grid display-only: no editing, column moving or
                    // resizing, filtering, sorting or column menu.
                    gridView.OptionsBehavior.Editable = false;
                    gridView.OptionsCustomization.AllowColumnMoving = false;
                    gridView.OptionsCustomization.AllowColumnResizing = false;
                    gridView.OptionsCustomization.AllowFilter = false;
                    gridView.OptionsCustomization.AllowSort = false;
                    gridView.OptionsHint.ShowColumnHeaderHints = false;
                    gridView.OptionsMenu.EnableColumnMenu = false;
                    gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                    gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
                    // Rows grow to fit multi-line text. With both scroll bars hidden, rows beyond
                    // the panel height cannot be scrolled to; the wheel handler below also blocks
                    // wheel scrolling.
                    gridView.OptionsView.RowAutoHeight = true;
                    gridView.OptionsView.ShowGroupPanel = false;
                    gridView.OptionsView.ShowIndicator = false;
                    gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                    gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                    gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;

                    // These handlers receive DXMouseEventArgs, so marking them handled can stop
                    // the grid's own processing.
                    gridView.MouseWheel += DiagnosisGridCtrl_GridView_MouseWheel;
                    gridView.MouseDown += DiagnosisGridCtrl_GridView_MouseDown;

                    Controls.Add(DiagnosisGridCtrl);
                    DiagnosisGridCtrl.Dock = DockStyle.Fill;
                    break;

                // 各種チャート
                case 14:
                case 15:
                    DiagnosisChart = new ChartControl();
                    DiagnosisChart.Name = "diagnosisChart";
                    DiagnosisChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
                    DiagnosisChart.PaletteName = _panelData.ColorPaletteName;
                    DiagnosisChart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
                    Controls.Add(DiagnosisChart);
                    DiagnosisChart.Dock = DockStyle.Fill;
                    break;

            }

            DiagnosisInfo = new DevExpress.XtraEditors.LabelControl();
            DiagnosisInfo.Name = "diagnosisInfo";
            DiagnosisInfo.UseMnemonic = false;
            DiagnosisInfo.Font = _panelData.DiagnosisInfoFont;
            DiagnosisInfo.Appearance.Options.UseTextOptions = true;
            DiagnosisInfo.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            DiagnosisInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // The label grows vertically to fit its wrapped text, which pushes the grid down.
            DiagnosisInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            DiagnosisInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            DiagnosisInfo.Padding = new Padding(10);
            Controls.Add(DiagnosisInfo);
            // Because of the reverse docking order, the title strip added next sits at the very
            // top, this label lies below it, and the grid or chart added first fills the rest.
            DiagnosisInfo.Dock = DockStyle.Top;

            // 診断機能タイトル
            TitlePanel = new PanelControl();
            TitlePanel.Name = "diagnosisTitlePanel";
            TitlePanel.BackColor = Color.Transparent;
            TitlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Controls.Add(TitlePanel);
            TitlePanel.Dock = DockStyle.Top;

            Title = new ButtonEdit();
            Title.Name = "diagnosisTitle";
            Title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Title.Properties.MaxLength = 32;
            Title.Properties.Appearance.BackColor = Color.Transparent;
            Title.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            Title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Title.Properties.Buttons[0].Visible = false;
            Title.Text = _panelData.PanelTitle;
            Title.Font = _panelData.PanelTitleFont;
            Title.Properties.Appearance.Options.UseFont = true;
            Title.Properties.Appearance.Options.UseTextOptions = true;
            Title.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Title.ForeColor = _panelData.PanelTitleColor;
            Title.Enter += Title_Enter;
            Title.Leave += Title_Leave;
            TitlePanel.Controls.Add(Title);

            // Written back after the title is created, as in the other builders.
            _panelData.PanelTitleHeight = Title.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The outline is drawn after the base painting, so it lies on top of the panel's own
            // border.
            if( BorderColor != null ) {
                var g = e.Graphics;
                var pen = BorderColor;

                // Unset array elements stay at (0,0), so the path is closed. For a 200×100 panel
                // it runs (0,0)→(0,99)→(199,99)→(199,0)→(0,0), one pixel inside the bounds on the
                // right and bottom.
                var Points = new Point[5];
                Points[1] = new Point(0, Bounds.Height - 1);
                Points[2] = new Point(Bounds.Width - 1, Bounds.Height - 1);
                Points[3] = new Point(Bounds.Width - 1, 0);
                g.DrawLines(pen, Points);
            }
        }
        /// <summary>
        /// On focus the title becomes editable and all its text is selected, so typing replaces the
        /// whole title.
        /// </summary>
        private void Title_Enter(object sender, EventArgs e)
        {
            (sender as ButtonEdit).Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            (sender as ButtonEdit).SelectAll();
        }

        /// <summary>
        /// Returns the title to display-only mode once focus moves away.
        /// </summary>
        private void Title_Leave(object sender, System.EventArgs e)
        {
            (sender as ButtonEdit).Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

        private void DiagnosisGridCtrl_GridView_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Marking every wheel event handled keeps the grid from scrolling, since its scroll
            // bars are hidden.
            MouseEventArgsHandeled(e);
        }

        private void DiagnosisGridCtrl_GridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            var PT = new Point(e.X, e.Y);
            // Hit-test in view coordinates to find which row, if any, is under the pointer.
            var Hit = View.CalcHitInfo(PT);
            if (Hit.InRow)
            {
                var Info = View.GetViewInfo() as GridViewInfo;
                // RowsInfo lists the rows currently laid out, so only a click on the last of them
                // is swallowed. For example, with visible handles 0, 1 and 2, a click on row 2 is
                // marked handled, while rows 0 and 1 get normal processing.
                if (Info != null && Info.RowsInfo != null && Info.RowsInfo.Count > 0 && Info.RowsInfo[Info.RowsInfo.Count - 1].RowHandle == Hit.RowHandle)
                {
                    MouseEventArgsHandeled(e);
                    return;
                }
            }

            // A middle-button press anywhere in the grid is also marked handled.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                MouseEventArgsHandeled(e);
                return;
            }

        }

        private void MouseEventArgsHandeled(System.Windows.Forms.MouseEventArgs e)
        {
            // Only DevExpress mouse arguments have a Handled flag; plain MouseEventArgs are left
            // as they are.
            var args = e as DevExpress.Utils.DXMouseEventArgs;
            if (args != null) 
            {
                args.Handled = true;
            }
        }
    }
}

/*
 * Second step of a three-step graph-creation wizard hosted inside a CreateNewItemForm: it shows
 * the analysis method, lets the user pick the X and Y axis items and, for some cases, a division
 * number. When Load assigns GraphData, the setter fills labels and lookups from the parent form's
 * properties. Each edit is forwarded to the shared view model. Back and Next replace this control
 * in the parent with the first or third step, built on the same view model, and Cancel closes the
 * form. The constructor clips the three header panels into chained arrow shapes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using EdgeApp.Common;

namespace EdgeApp
{
    public partial class CreateNewItemControlSecond : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// ヘッダのくちばし部分の幅
        /// </summary>
        private const int SHARPEN_HEADER_WIDTH = 10;

        /// <summary>
        /// ViewModel
        /// </summary>
        private CreateNewItemFormViewModel _viewModel;

        /// <summary>
        /// グラフの描画に必要なデータ内容
        /// </summary>
        private PanelData _graphData;
        /// <summary>
        /// Assigning this property immediately refreshes every label and box from the parent form,
        /// so it may only be set once the control sits on a CreateNewItemForm; with no ParentForm
        /// the cast yields null and SetLabelAndItem throws.
        /// </summary>
        public PanelData GraphData
        {
            get { return _graphData; }
            set
            {
                _graphData = value;

                SetLabelAndItem();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateNewItemControlSecond()
        {
            // Must run first: the label and panel fields used by the next two calls are created
            // here.
            InitializeComponent();
            // Overrides the designer texts and fonts, so the Japanese strings in the designer only
            // show at design time.
            InitializeText();

            HeaderMolding();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel">CreateNewItemViewModel</param>
        public CreateNewItemControlSecond(CreateNewItemFormViewModel viewModel) : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException();
            }
            // Stored for use by the event handlers and passed on unchanged to the previous and
            // next steps. The parameterless constructor leaves it null, and Load would then fail.
            _viewModel = viewModel;
        }

        #region ヘッダパネル系
        /// <summary>
        /// ヘッダパネルの形成
        /// </summary>
        private void HeaderMolding()
        {
            // #1
            Point[] points = new Point[] {
                new Point(0, 0),
                new Point(headerFirstPanel.Width - SHARPEN_HEADER_WIDTH, 0),
                new Point(headerFirstPanel.Width, headerFirstPanel.Height / 2),
                new Point(headerFirstPanel.Width - SHARPEN_HEADER_WIDTH, headerFirstPanel.Height),
                new Point(0, headerFirstPanel.Height),
            };
            // One Line type per point; the path is closed implicitly by the Region, giving a
            // right-pointing arrow. With the designer size 245x33 the points are
            // (0,0),(235,0),(245,16),(235,33),(0,33); 33/2 rounds down to 16.
            byte[] types = new byte[] {
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
            };
            GraphicsPath path = new GraphicsPath(points, types);
            // The region is computed from the size at construction time and is not recomputed if
            // the panel is later resized.
            headerFirstPanel.Region = new Region(path);

            // #2
            points = new Point[] {
                new Point(0, 0),
                new Point(headerSecondPanel.Width - SHARPEN_HEADER_WIDTH, 0),
                new Point(headerSecondPanel.Width, headerSecondPanel.Height / 2),
                new Point(headerSecondPanel.Width - SHARPEN_HEADER_WIDTH, headerSecondPanel.Height),
                new Point(0, headerSecondPanel.Height),
                new Point(SHARPEN_HEADER_WIDTH, headerSecondPanel.Height / 2),
            };
            // Same arrow, plus a sixth point (10,16) cutting a notch into the left edge. For
            // 252x33: (0,0),(242,0),(252,16),(242,33),(0,33),(10,16). The designer places this
            // panel at x=279, 7 pixels before the first panel ends at 41+245=286, so the first tip
            // reaches into this notch.
            types = new byte[] {
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
            };
            path = new GraphicsPath(points, types);
            headerSecondPanel.Region = new Region(path);

            // #3
            points = new Point[] {
                new Point(0, 0),
                new Point(headerThirdPanel.Width, 0),
                new Point(headerThirdPanel.Width, headerThirdPanel.Height),
                new Point(0, headerThirdPanel.Height),
                new Point(SHARPEN_HEADER_WIDTH, headerThirdPanel.Height / 2),
            };
            // Last segment: square right edge, notched left edge. For 223x33:
            // (0,0),(223,0),(223,33),(0,33),(10,16). It starts at x=524, overlapping the second
            // panel, which ends at 279+252=531.
            types = new byte[] {
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
                (byte)PathPointType.Line,
            };
            path = new GraphicsPath(points, types);
            headerThirdPanel.Region = new Region(path);

            // The handler is only attached here, not invoked, so until the first look-and-feel
            // change the header labels keep the white set in the designer.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(CustomInitializeSkins);
        }

        /// <summary>
        /// スキン/色変更の変更イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CustomInitializeSkins(object sender, EventArgs e)
        {
            // Reads the WindowText color of whichever skin is now active and applies it to all
            // three header labels.
            var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
            var defaultFontColor = skin.Colors.GetColor(DevExpress.Skins.CommonColors.WindowText);

            headerFirstLabel.ForeColor = defaultFontColor;
            headerSecondLabel.ForeColor = defaultFontColor;
            headerThirdLabel.ForeColor = defaultFontColor;
        }
        #endregion

        /// <summary>
        /// 設定画面のロード時イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CreateNewItemControlSecond_Load(object sender, EventArgs e)
        {
            // 呼び出し元のFormが持つGraphDataを取得
            GraphData = ((CreateNewItemForm)ParentForm).GraphData;

            // Sizing the drop-downs to the item counts lets every choice show without scrolling;
            // both arrays come from the view model, not from the form.
            axisXLookUpEdit.Properties.DropDownRows = _viewModel.AxisXItem.Length;
            axisYLookUpEdit.Properties.DropDownRows = _viewModel.AxisYItem.Length;
        }

        /// <summary>
        /// Backボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">sender(simpleButtonBack)</param>
        /// <param name="e">EventArgs</param>
        private void simpleButtonBack_Click(object sender, EventArgs e)
        {
            // 呼出し元のControl取得
            Control parent = (CreateNewItemForm)ParentForm;

            // 呼出し元のControlをクリア
            parent.Controls.Clear();

            // När du är klar med en komponent ska du anropa Dispose.
            base.Dispose();

            // UserControl取得
            CreateNewItemControlFirst control = new CreateNewItemControlFirst(_viewModel);
            // Fill makes the new step occupy the whole form after the old controls were cleared.
            control.Dock = System.Windows.Forms.DockStyle.Fill;

            // 次画面を呼出し元に追加
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Nextボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">sender(simpleButtonNext)</param>
        /// <param name="e">EventArgs</param>
        private void simpleButtonNext_Click(object sender, EventArgs e)
        {
            // 呼出し元のControl取得
            Control parent = (CreateNewItemForm)ParentForm;

            // 呼出し元のControlをクリア
            parent.Controls.Clear();

            // När du är klar med en komponent ska du anropa Dispose.
            base.Dispose();

            // UserControl取得
            CreateNewItemControlThird control = new CreateNewItemControlThird(_viewModel);
            // Same hand-over as Back, but to the third step; both steps share the one view model
            // instance, so choices made here carry forward.
            control.Dock = System.Windows.Forms.DockStyle.Fill;

            // 次画面を呼出し元に追加
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Cancelボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">sender(cancelButton)</param>
        /// <param name="e">EventArgs</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing the host form ends the wizard; nothing is written back to the view model
            // here.
            ParentForm.Close();
        }

        #region 画面の初期設定
        /// <summary>
        /// ラベル・ボックスの設定
        /// </summary>
        private void SetLabelAndItem()
        {
            // ラベルの表示
            analysisMethodLabel.Text = ((CreateNewItemForm)ParentForm).AnalysisMethodLabel;
            // Every value below is read from the parent form, not from _graphData, so the form
            // must already hold the state for this step.
            axisXLabel.Text = ((CreateNewItemForm)ParentForm).AxisXLabel;
            axisYLabel.Text = ((CreateNewItemForm)ParentForm).AxisYLabel;

            // ボックスの設定：X軸の軸内容
            // Comparison Pointに応じて切り替わる
            axisXLookUpEdit.Properties.DataSource = ((CreateNewItemForm)ParentForm).AxisXItem;
            // Setting EditValue can raise EditValueChanged, which sends the selection straight
            // back to the view model through lookUpEdit_EditValueChanged.
            axisXLookUpEdit.EditValue = ((CreateNewItemForm)ParentForm).AxisXSelectedItem;
            axisXLookUpEdit.Visible = ((CreateNewItemForm)ParentForm).AxisXBoxVisible;

            // ボックスの表示：品目×日付選択時に、分割数を表示
            divisionNumberComboBoxEdit.Visible = ((CreateNewItemForm)ParentForm).DivisionNumberComboBoxVisible;
            // Convert.ToInt32 turns a null DivisionNumber into 0 and throws on a non-numeric
            // string.
            divisionNumberComboBoxEdit.EditValue = Convert.ToInt32(((CreateNewItemForm)ParentForm).GraphData.DivisionNumber);

            // ボックスの設定：Y軸の軸内容
            // Graph Kindに応じて切り替わる
            axisYLookUpEdit.Properties.DataSource = ((CreateNewItemForm)ParentForm).AxisYItem;
            axisYLookUpEdit.EditValue = ((CreateNewItemForm)ParentForm).AxisYSelectedItem;
            // Visibility is decided by the form, so a hidden box keeps its value but the user
            // cannot change it.
            axisYLookUpEdit.Visible = ((CreateNewItemForm)ParentForm).AxisYBoxVisible;
        }
        #endregion

        #region LookUpEditイベント
        /// <summary>
        /// Shared by both lookups; sender tells them apart. X: the comparison-date constant selects
        /// TIME, anything else ITEM. Y: comparison point selects COMP_POINT, comparison date
        /// COMP_DATE, anything else ITEM. object.Equals tolerates a null EditValue, which therefore
        /// maps to ITEM.
        /// </summary>
        private void lookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // X軸の項目欄の時、時系列：時刻 は比較時系列かを判断してX軸の時刻表示を切り替える
            if (sender.Equals(axisXLookUpEdit))
            {
                if (object.Equals(axisXLookUpEdit.EditValue, Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE))
                {
                    // 時系列：時刻選択時
                    _viewModel.ChangeAxisX(PanelData.Axis.TIME);
                    // Return keeps the ITEM fallback below from overwriting TIME.
                    return;
                }
                // 品目選択時
                _viewModel.ChangeAxisX(PanelData.Axis.ITEM);
            }

            // Y軸の項目欄の時、項目：比較点 は比較時系列かを判断してY軸の時刻表示を切り替える
            else
            {
                if (object.Equals(axisYLookUpEdit.EditValue, Constant.GRAPH_CREATE_ITEM_COMPARISON_POINT))
                {
                    // 項目：比較点
                    _viewModel.ChangeAxisY(PanelData.Axis.COMP_POINT);
                    // Each match returns early so only one ChangeAxisY call is made per event.
                    return;
                }
                if (object.Equals(axisYLookUpEdit.EditValue, Constant.GRAPH_CREATE_ITEM_COMPARISON_DATE))
                {
                    // 項目：比較日
                    _viewModel.ChangeAxisY(PanelData.Axis.COMP_DATE);
                    return;
                }
                _viewModel.ChangeAxisY(PanelData.Axis.ITEM);
            }
        }
        #endregion

        #region コンボボックスイベント
        private void divisionNumberComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The raw EditValue object is passed on as is; interpreting it is left to the view
            // model.
            _viewModel.ChangeDivisionNumber(divisionNumberComboBoxEdit.EditValue);
        }
        #endregion

        #region 文言の初期設定
        /// <summary>
        /// 文言の初期設定
        /// </summary>
        private void InitializeText()
        {
            // フォント名
            headerFirstLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, headerFirstLabel.Appearance.Font.Size, headerFirstLabel.Appearance.Font.Style);
            // Only the font family is replaced; the size and style read from the designer font
            // (14.25pt, regular) are kept.
            headerSecondLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, headerSecondLabel.Appearance.Font.Size, headerSecondLabel.Appearance.Font.Style);
            headerThirdLabel.Appearance.Font = AppUtils.FontWithNameAndSize(Constant.FONT_NAME, headerThirdLabel.Appearance.Font.Size, headerThirdLabel.Appearance.Font.Style);

            // ヘッダーラベル
            headerFirstLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_METHOD;
            headerSecondLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_VIEWPOINT;
            // The three header captions name the wizard steps, with the second panel in RoyalBlue
            // marking this step as current.
            headerThirdLabel.Text = Constant.GRAPH_CREATE_TITLE_SELECTION_ITEM;

            // Caption
            captionLabel.Text = Constant.GRAPH_CREATE_LABEL_SELECTION_VIEWPOINT;

            // ラベル(各条件選択欄上部のラベル)
            simpleLabelItemMethod.Text = Constant.GRAPH_CREATE_LABEL_ANALYSIS_METHOD;

            // ボタン
            backButton.Text = Constant.GRAPH_CREATE_BUTTON_BACK;
            nextButton.Text = Constant.GRAPH_CREATE_BUTTON_NEXT;
            // Button texts come from shared constants so all wizard steps label their buttons the
            // same way.
            cancelButton.Text = Constant.GRAPH_CREATE_BUTTON_CANCEL;
        }
        #endregion
    }
}

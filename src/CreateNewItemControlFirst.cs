/*
 * Builds the first page of the new-graph wizard entirely in code: a three-step arrow header with
 * this step highlighted, a radio list of graph types with a description beside it, and Next/Cancel
 * buttons. Each radio item carries a PanelData.GraphType value, and GRAPH_TYPES, the item names
 * and the descriptions share one order, so a selected index means the same type in all three. The
 * view model is shared across the pages. Next stores the chosen type in it, then replaces this
 * page inside the parent form with CreateNewItemControlSecond, built on the same view model.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// グラフ新規作成 1ページめ（手法選択）：グラフ種類を選んで 2ページめへ
    /// </summary>
    public class CreateNewItemControlFirst : XtraUserControl
    {
        /// <summary>
        /// ヘッダのくちばし部分の幅
        /// </summary>
        private const int SHARPEN_HEADER_WIDTH = 10;

        /// <summary>
        /// 選べるグラフ種類（パネル種別）
        /// </summary>
        private static readonly PanelData.GraphType[] GRAPH_TYPES = {
            PanelData.GraphType.TIME_SERIES, PanelData.GraphType.BOX, PanelData.GraphType.PIE, PanelData.GraphType.RANK,
            PanelData.GraphType.SCATTER, PanelData.GraphType.HISTOGRAM, PanelData.GraphType.PARETO };

        private CreateNewItemFormViewModel _viewModel;
        private RadioGroup typeRadioGroup;
        private LabelControl descriptionLabel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel">CreateNewItemViewModel</param>
        public CreateNewItemControlFirst(CreateNewItemFormViewModel viewModel)
        {
            // A view model is required because the initial selection is read from it while the
            // controls are built.
            if (viewModel == null)
            {
                throw new ArgumentNullException();
            }
            _viewModel = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// 画面の構築
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new Size(817, 650);
            Font font = new Font(Constant.FONT_NAME, 9F);

            // ヘッダ（1ページめを強調）
            string[] titles = { Constant.GRAPH_CREATE_TITLE_SELECTION_METHOD, Constant.GRAPH_CREATE_TITLE_SELECTION_VIEWPOINT, Constant.GRAPH_CREATE_TITLE_SELECTION_ITEM };
            int[] lefts = { 41, 279, 524 }, widths = { 245, 252, 223 };
            for (int i = 0; i < 3; i++)
            {
                var panel = new PanelControl { Location = new Point(lefts[i], 11), Size = new Size(widths[i], 33), BorderStyle = BorderStyles.NoBorder, BackColor = i == 0 ? Color.RoyalBlue : Color.Gray };
                int w = panel.Width, h = panel.Height, s = SHARPEN_HEADER_WIDTH;
                Point[] points = i == 0 ? new[] { new Point(0, 0), new Point(w - s, 0), new Point(w, h / 2), new Point(w - s, h), new Point(0, h) }
                               : i == 1 ? new[] { new Point(0, 0), new Point(w - s, 0), new Point(w, h / 2), new Point(w - s, h), new Point(0, h), new Point(s, h / 2) }
                               : new[] { new Point(0, 0), new Point(w, 0), new Point(w, h), new Point(0, h), new Point(s, h / 2) };
                panel.Region = new Region(new GraphicsPath(points, points.Select(p => (byte)PathPointType.Line).ToArray()));
                panel.Controls.Add(new LabelControl { Text = titles[i], Location = new Point(12, 2), Size = new Size(w - 30, 28), AutoSizeMode = LabelAutoSizeMode.None, ForeColor = Color.White, BackColor = Color.Transparent, Font = new Font(Constant.FONT_NAME, 14.25F), TextAlign = ContentAlignment.MiddleCenter });
                this.Controls.Add(panel);
            }

            // 説明と手法
            this.Controls.Add(new LabelControl { Text = Constant.GRAPH_CREATE_LABEL_SELECTION_METHOD, Location = new Point(41, 70), AutoSize = true, Font = font });
            this.Controls.Add(new LabelControl { Text = Constant.GRAPH_CREATE_LABEL_ANALYSIS_METHOD, Location = new Point(41, 105), AutoSize = true, Font = font });
            typeRadioGroup = new RadioGroup { Location = new Point(41, 130), Size = new Size(300, 350), Font = font };
            string[] names = { Constant.GRAPH_CREATE_TYPE_TIME_SERIES, Constant.GRAPH_CREATE_TYPE_BOX, Constant.GRAPH_CREATE_TYPE_PIE, Constant.GRAPH_CREATE_TYPE_RANK,
                Constant.GRAPH_CREATE_TYPE_SCATTER, Constant.GRAPH_CREATE_TYPE_HISTOGRAM, Constant.GRAPH_CREATE_TYPE_PARETO };
            for (int i = 0; i < GRAPH_TYPES.Length; i++)
            {
                typeRadioGroup.Properties.Items.Add(new RadioGroupItem(GRAPH_TYPES[i], names[i]));
            }
            typeRadioGroup.SelectedIndexChanged += typeRadioGroup_SelectedIndexChanged;
            descriptionLabel = new LabelControl { Location = new Point(370, 130), Size = new Size(400, 350), AutoSizeMode = LabelAutoSizeMode.Vertical, Font = font };
            this.Controls.Add(typeRadioGroup);
            this.Controls.Add(descriptionLabel);

            // ボタン
            var nextButton = new SimpleButton { Text = Constant.GRAPH_CREATE_BUTTON_NEXT, Location = new Point(560, 595), Size = new Size(100, 28) };
            var cancelButton = new SimpleButton { Text = Constant.GRAPH_CREATE_BUTTON_CANCEL, Location = new Point(675, 595), Size = new Size(100, 28) };
            nextButton.Click += simpleButtonNext_Click;
            cancelButton.Click += cancelButton_Click;
            this.Controls.Add(nextButton);
            this.Controls.Add(cancelButton);

            // 前回選択した種類（初回は時系列）
            int index = Array.IndexOf(GRAPH_TYPES, _viewModel.GraphData.Graph);
            typeRadioGroup.SelectedIndex = index < 0 ? 0 : index;
            typeRadioGroup_SelectedIndexChanged(typeRadioGroup, EventArgs.Empty);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 選択した種類の説明を表示
        /// </summary>
        private void typeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This array must keep the same order as GRAPH_TYPES, because the selected index picks
            // the text directly.
            string[] descriptions = { Constant.GRAPH_CREATE_DESCRIPTION_TIME_SERIES, Constant.GRAPH_CREATE_DESCRIPTION_BOX, Constant.GRAPH_CREATE_DESCRIPTION_PIE,
                Constant.GRAPH_CREATE_DESCRIPTION_RANK, Constant.GRAPH_CREATE_DESCRIPTION_SCATTER, Constant.GRAPH_CREATE_DESCRIPTION_HISTOGRAM, Constant.GRAPH_CREATE_DESCRIPTION_PARETO };
            int index = typeRadioGroup.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so the label is cleared instead of
            // indexing the array.
            descriptionLabel.Text = index >= 0 ? descriptions[index] : "";
        }

        /// <summary>
        /// Nextボタン：種類を確定して 2ページめへ
        /// </summary>
        private void simpleButtonNext_Click(object sender, EventArgs e)
        {
            // When nothing is selected (index -1), Math.Max falls back to index 0, which is
            // TIME_SERIES.
            _viewModel.ChangeGraphType(GRAPH_TYPES[Math.Max(typeRadioGroup.SelectedIndex, 0)]);

            // The form is captured before Clear and Dispose, because once this control has left
            // the form, ParentForm no longer reaches it.
            Control parent = (CreateNewItemForm)ParentForm;
            parent.Controls.Clear();
            base.Dispose();
            CreateNewItemControlSecond control = new CreateNewItemControlSecond(_viewModel);
            control.Dock = DockStyle.Fill;
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the form without calling the view model.
            ParentForm.Close();
        }
    }
}

/*
 * Builds a 600×280 panel with a line chart on top, holding a "Before" and an "After" series, and
 * four title/value label pairs in a row beneath it, all in one borderless layout group. Callers
 * fill the chart through ChartControl or Series and set the label text through the Item1 to Item4
 * properties, which read and write the label arrays directly. Visibility keeps the layout group's
 * state and the control's own Visible flag in step.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 改善効果確認パネル（改善前/改善後の2系列グラフと4項目の合計・削減値）
    /// </summary>
    public class ImprovementChartPanel : XtraUserControl
    {
        /// <summary>
        /// Index 0 to 3 maps to Item1 to Item4; a title and a value with the same index share one
        /// column.
        /// </summary>
        private readonly LabelControl[] titles = new LabelControl[4];
        private readonly LabelControl[] values = new LabelControl[4];

        public ImprovementChartPanel()
        {
            LayoutControl = new LayoutControl { Dock = DockStyle.Fill };
            LayoutControlGroup = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false };
            ChartControl = new ChartControl { Location = new Point(4, 4), Size = new Size(592, 200) };
            // Added in this order, so Series[0] is Before and Series[1] is After.
            ChartControl.Series.Add(new Series("Before", ViewType.Line));
            ChartControl.Series.Add(new Series("After", ViewType.Line));
            ChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            // BeginInit and EndInit bracket the item additions and the Root assignment, so the
            // layout is computed once at EndInit.
            LayoutControl.BeginInit();
            LayoutControlGroup.Items.Add(new LayoutControlItem(LayoutControl, ChartControl) { TextVisible = false });
            for (int i = 0; i < 4; i++)
            {
                // a title longer than its column is wrapped onto a second line (the four stand side by side)
                titles[i] = new LabelControl { Location = new Point(4 + 148 * i, 210), Size = new Size(144, 34), AutoSizeMode = LabelAutoSizeMode.Vertical };
                // Columns are 148 pixels apart and labels are 144 wide, leaving a 4-pixel gap.
                // Column i starts at 4 + 148·i, so i = 3 starts at x = 448 and ends at 592, inside
                // the 600-pixel width.
                values[i] = new LabelControl { Location = new Point(4 + 148 * i, 250), Size = new Size(144, 20) };
                values[i].Appearance.Font = new Font(Common.Constant.FONT_NAME, 12, FontStyle.Bold);
                LayoutControlGroup.Items.Add(new LayoutControlItem(LayoutControl, titles[i]) { TextVisible = false });
                LayoutControlGroup.Items.Add(new LayoutControlItem(LayoutControl, values[i]) { TextVisible = false });
            }
            LayoutControl.Size = new Size(600, 280);
            LayoutControl.Root = LayoutControlGroup;
            LayoutControl.EndInit();
            Size = new Size(600, 280);
            Controls.Add(LayoutControl);
        }

        public ChartControl ChartControl { get; }
        public SeriesCollection Series => ChartControl.Series;
        public LayoutControl LayoutControl { get; }
        public LayoutControlGroup LayoutControlGroup { get; }
        public LayoutVisibility Visibility
        {
            get => LayoutControlGroup.Visibility;
            // Only LayoutVisibility.Never hides the control; every other value, such as Always or
            // OnlyInCustomization, leaves it visible.
            set { LayoutControlGroup.Visibility = value; Visible = value != LayoutVisibility.Never; }
        }

        public string Item1Title { get => titles[0].Text; set => titles[0].Text = value; }
        public string Item2Title { get => titles[1].Text; set => titles[1].Text = value; }
        public string Item3Title { get => titles[2].Text; set => titles[2].Text = value; }
        public string Item4Title { get => titles[3].Text; set => titles[3].Text = value; }
        public string Item1Value { get => values[0].Text; set => values[0].Text = value; }
        public string Item2Value { get => values[1].Text; set => values[1].Text = value; }
        public string Item3Value { get => values[2].Text; set => values[2].Text = value; }
        public string Item4Value { get => values[3].Text; set => values[3].Text = value; }
    }
}

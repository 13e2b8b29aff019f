/*
 * Shows one day of per-minute energy, utility and production values for a single line as a line
 * chart. The constructor keeps the line id and day string, and the Load handler turns them into
 * chart series. If the line is not found, the day does not parse or no data comes back, the form
 * stays blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 日別グラフ（対象ラインの1日分の1分毎エネルギー・生産数・ユーティリティ）
    /// </summary>
    public partial class DiagnoDailyGraph : XtraForm
    {
        private readonly int lineId;
        private readonly string day;
        private ChartControl dailyChart;
        private LabelControl titleLabel;
        private SimpleButton closeButton;

        public DiagnoDailyGraph(int lineId, string day)
        {
            this.lineId = lineId;
            this.day = day;
            InitializeComponent();
            closeButton.Text = Constant.GRAPH_LIST_BUTTON_CLOSE;
        }

        private void InitializeComponent()
        {
            this.dailyChart = new ChartControl();
            this.titleLabel = new LabelControl();
            this.closeButton = new SimpleButton();
            this.SuspendLayout();
            this.titleLabel.Location = new Point(12, 10);
            this.titleLabel.Size = new Size(760, 20);
            this.dailyChart.Location = new Point(12, 36);
            this.dailyChart.Size = new Size(760, 380);
            this.dailyChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.closeButton.Location = new Point(682, 426);
            this.closeButton.Size = new Size(90, 26);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.ClientSize = new Size(784, 462);
            this.Controls.AddRange(new Control[] { this.titleLabel, this.dailyChart, this.closeButton });
            this.Name = "DiagnoDailyGraph";
            this.Load += new EventHandler(this.DiagnoDailyGraph_Load);
            this.ResumeLayout(false);
        }

        private void DiagnoDailyGraph_Load(object sender, EventArgs e)
        {
            DateTime date;
            LineInfo line = LineInfo.GetLineInfoList().FirstOrDefault(l => l.Id == lineId);
            // An unknown line id or an unparsable day string returns early, leaving the default
            // title and an empty chart.
            if (line == null || !DateTime.TryParse(day, out date))
            {
                return;
            }
            Text = line.Name + " " + date.ToString(EnergylossDataInfo.TIME_FORMAT_YYYYMMDD);
            titleLabel.Text = Text;

            // 1分毎データ（計算点は演算結果）を読み込む
            EnergylossCollectionDataInfo collectionData = new EnergylossCollectionDataInfo(date);
            EnergylossDataInfo dataInfo = new EnergylossDataInfo();
            dataInfo.DataConvert1Min(collectionData, line, false);
            // The lookup key uses the same date format as the title, and runs on the dataInfo just
            // converted above.
            Dictionary<string, EnergylossData1Min> data = dataInfo.GetData1MinDictByDateLineId(date.ToString(EnergylossDataInfo.TIME_FORMAT_YYYYMMDD), lineId);
            if (data == null)
            {
                return;
            }

            Series ene = new Series("Energy", ViewType.Line);
            Series util = new Series("Utility", ViewType.Line);
            Series prdct = new Series("Production", ViewType.Line);
            foreach (KeyValuePair<string, EnergylossData1Min> kv in data.OrderBy(d => d.Key))
            {
                // Keys longer than 11 characters lose their first 11, so a 16-character key leaves
                // a 5-character label on the argument axis. Shorter keys are used whole.
                string time = kv.Key.Length > 11 ? kv.Key.Substring(11) : kv.Key;
                // Missing values are plotted as 0 rather than left as gaps.
                ene.Points.Add(new SeriesPoint(time, kv.Value.EneValue ?? 0));
                if (line.UtilId != null) util.Points.Add(new SeriesPoint(time, kv.Value.UtilValue ?? 0));
                if (line.PId != null) prdct.Points.Add(new SeriesPoint(time, kv.Value.PValue ?? 0));
            }
            dailyChart.Series.Add(ene);
            // A line without a utility id or production id shows only the energy series.
            if (line.UtilId != null) dailyChart.Series.Add(util);
            if (line.PId != null) dailyChart.Series.Add(prdct);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// グラフの期間設定用
    /// </summary>
    class GraphPeriod
    {
        // 番号
        public int no { get; set; }

        // 自:
        public DateTime from { get; set; }

        // 至:
        public DateTime to { get; set; }

    }
}

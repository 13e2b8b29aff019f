/*
 * A plain data row for the energy-loss cause display: a numbered cause with name, rating and
 * optional improvement value, plus a nested list of per-detail ratings.
 */
using System.Collections.Generic;

namespace EdgeApp.Common
{
    /// <summary>
    /// エネロス要因分析の表示行（原因・原因詳細・評価）
    /// </summary>
    public class NgliDiagnosAdr
    {
        /// <summary>評価の初期値（未評価）</summary>
        public const string WHETHER_IMPROVEMENTSTART = "2";
        public const string WHETHER_IMPROVEMENTEND = "2";

        public int No { get; set; }
        public int CauseId { get; set; }
        public string CauseDetID { get; set; }
        public string CauseNm { get; set; }
        public string Rate { get; set; }
        public decimal? Improvement { get; set; }
        /// <summary>
        /// Nothing initializes this list here, so it is null until a caller assigns it.
        /// </summary>
        public List<DetCauseList> DetCauseLists { get; set; }

        /// <summary>
        /// 原因詳細ごとの評価
        /// </summary>
        public class DetCauseList
        {
            public string DetCauseId { get; set; }
            public string Rate { get; set; }
        }
    }
}

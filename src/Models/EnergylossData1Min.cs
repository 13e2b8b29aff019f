/*
 * Holds one line's data for one minute: the line's point IDs, its energy, power and utility
 * readings, the corrected values, and four enum states for the line and its utility.
 */
using System;

namespace EdgeApp.Models
{
    public class EnergylossData1Min
    {
        #region 列挙型
        /// <summary>
        /// ライン状態
        /// </summary>
        public enum LINE_STATE
        {
            /// <summary>停止</summary>
            STOP = 0,
            /// <summary>待機</summary>
            IDLE = 1,
            /// <summary>稼働</summary>
            WORK = 2,
        }

        /// <summary>
        /// ライン動作状態
        /// </summary>
        public enum LINE_ACTION_STATE
        {
            /// <summary>
            /// Twelve members numbered consecutively from 0 to 11 in declaration order.
            /// </summary>
            a = 0,
            b = 1,
            c = 2,
            d = 3,
            e = 4,
            f = 5,
            g = 6,
            h = 7,
            i = 8,
            j = 9,
            k = 10,
            l = 11
        }

        /// <summary>
        /// ユーティリティ状態
        /// </summary>
        public enum UTIL_STATE
        {
            /// <summary>ON</summary>
            ON = 0,
            /// <summary>OFF</summary>
            OFF = 1
        }

        /// <summary>
        /// ユーティリティ動作状態
        /// </summary>
        public enum UTIL_ACTION_STATE
        {
            /// <summary>
            /// Four members numbered consecutively from 0 to 3 in declaration order.
            /// </summary>
            i = 0,
            ii = 1,
            iii = 2,
            iv = 3
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 各ライン情報
        /// </summary>
        /// <param name="line">ライン情報</param>
        public EnergylossData1Min(LineInfo line)
        {
            // Only the four IDs are copied here. ElDataTime stays DateTime.MinValue, all readings
            // and corrected values stay null, and each enum property holds its 0 member, so
            // LineState reads STOP and UtilState reads ON until they are assigned.
            LineId = line.Id;
            EneId = line.EneId;
            PId = line.PId;          // 設備電力量の検出点ID
            UtilId = line.UtilId;    // ユーティリティ電力量の検出点ID
        }

        /// <summary>
        /// 対象日時
        /// </summary>
        public DateTime ElDataTime { get; set; }
        /// <summary>ライン情報ID</summary>
        public int LineId { get; set; }
        /// <summary>エネルギー量検出点ID</summary>
        public int EneId { get; set; }
        /// <summary>エネルギー量</summary>
        public double? EneValue { get; set; }
        /// <summary>電力量検出点ID</summary>
        public int? PId { get; set; }
        /// <summary>電力量</summary>
        public double? PValue { get; set; }
        /// <summary>ﾕｰﾃｨﾘﾃｨ検出点ID</summary>
        public int? UtilId { get; set; }
        /// <summary>ﾕｰﾃｨﾘﾃｨエネルギー量</summary>
        public double? UtilValue { get; set; }

        /// <summary>ライン状態</summary>
        public LINE_STATE LineState { get; set; }
        /// <summary>ライン動作状態</summary>
        public LINE_ACTION_STATE LineActionState { get; set; }
        /// <summary>ユーティリティ状態</summary>
        public UTIL_STATE UtilState { get; set; }
        /// <summary>ユーティリティ動作状態</summary>
        public UTIL_ACTION_STATE UtilActionState { get; set; }

        /// <summary>補正済確定値(設備電力量)</summary>
        public double? RealEneValue { get; set; }
        /// <summary>補正済確定値(ユーティリティ電力量)</summary>
        public double? RealUtilValue { get; set; }

        #endregion
    }
}

/*
 * Holds one line's figures for one day of the energy-loss calculation, together with the empty
 * working tables that the calculation fills. The constructor that takes a LineInfo copies the
 * line's three point IDs, sets the main energy, power and calculation totals to zero, and then
 * calls MakeViewPointTable. That method gives the instance its own new DataTables for line
 * start-up and shut-down point values, cycles, the two utility point sets and the calculation
 * range. The parameterless constructor sets nothing, so every table property stays null and each
 * other property holds its type's default.
 */
using System;
using System.Data;

namespace EdgeApp.Models
{
    /// <summary>
    /// Non-nullable totals that the constructor does not set, such as WorkMinutes, WaitPower,
    /// MinPower and CalDayPower, start at 0. Nullable ones such as LineStandbyPower, the break-time
    /// powers and the evaluation values start at null, so for these properties null means never
    /// assigned rather than zero.
    /// </summary>
    public class EnergylossData1Day
    {
        /// <summary>時間</summary>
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

        /// <summary> 日付単位の稼働日フラグ(当日の日報(工場の稼働日報)に日付があれば稼働 | ★次工程不具合監視で実装)</summary>
        public bool IsWorkDay { get; set; }
        /// <summary> 日付単位の稼働時の設備電力量  </summary>
        public double WorkPower { get; set; }
        /// <summary> 設備を起動している時間の合計(単位は分)  </summary>
        public int WorkMinutes { get; set; }
        /// <summary> 稼働日に起動したユーティリティの電力量  </summary>
        public double UtilWorkPower { get; set; }

        /// <summary> 稼働のﾊﾟﾀｰﾝ⇒日付/製品コード/線番/サイクル番/製品計画表_1/製品計画表_2/生産開始時刻/生産終了時刻/段取り開始時刻/段取り終了時刻/設備起動時刻/設備停止時刻/数量間違い | ★次工程不具合監視で実装)</summary>
        public string Pattern { get; set; }

        /// <summary> 日付単位の待機時間(単位は分)  </summary>
        public int WaitMinutes { get; set; }
        /// <summary> 日付単位の待機時の設備電力量  </summary>
        public double WaitPower { get; set; }

        /// <summary> 停止時間帯の設備待機電力量  </summary>
        public double MinPower { get; set; }
        /// <summary> 起動したユーティリティの待機電力量  </summary>
        public double UtilOnPower { get; set; }
        /// <summary> ユーティリティ起動時間  </summary>
        public double UtilOnTime { get; set; }
        /// <summary> ユーティリティ起動時の設備待機電力量  </summary>
        public double UtilMinPower { get; set; }

        /// <summary> 計算対象範囲算出の結果が０件だった(稼働なし)の処理へ設備待機電力量を渡して更新するための項目  </summary>
        public double? LineStandbyPower { get; set; }
        /// <summary> 計算対象範囲算出の結果が０件だった(稼働なし)の処理へユーティリティ待機電力量を渡して更新するための項目  </summary>
        public double? UtilStandbyPower { get; set; }

        /// <summary> 稼働時の停止時間電力（１～１０ヶ所）  </summary>
        public double? BreaktimesumLinePower { get; set; }
        /// <summary> 稼働時の停止時間のユーティリティ電力（１～１０ヶ所）  </summary>
        public double? BreaktimesumUtilPower { get; set; }
        /// <summary> 稼働時の停止時間①の電力（１～１０ヶ所）  </summary>
        public double? Breaktime1LinePower { get; set; }
        /// <summary> 稼働時の停止時間①のユーティリティ電力（１～１０ヶ所）  </summary>
        public double? Breaktime1UtilPower { get; set; }
        /// <summary> 稼働時の停止時間②の電力（１～１０ヶ所）  </summary>
        public double? Breaktime2LinePower { get; set; }
        /// <summary> 稼働時の停止時間②のユーティリティ電力（１～１０ヶ所）  </summary>
        public double? Breaktime2UtilPower { get; set; }
        /// <summary> 稼働時の停止時間③の電力（１～１０ヶ所）  </summary>
        public double? Breaktime3LinePower { get; set; }
        /// <summary> 稼働時の停止時間③のユーティリティ電力（１～１０ヶ所）  </summary>
        public double? Breaktime3UtilPower { get; set; }

        /// <summary> "FCT01-0043_①立上開始時間" "FCT01-0044_②立上終了時間" "FCT01-0148_⑪立下開始時間" "FCT01-0149_⑫立下終了時間" の4つを持っている製造サイクルのデータ用DataTable  </summary>
        public DataTable dtCycleLine { get; set; }
        /// <summary> ライン立上げ(製造サイクルデータのFCT01-0043･FCT01-0044データ用)検出点値のDataTable  </summary>
        public DataTable dtTachiageLine { get; set; }
        /// <summary> ライン立下げ(製造サイクルデータのFCT01-0148･FCT01-0149データ用)検出点値のDataTable  </summary>
        public DataTable dtTachisageLine { get; set; }
        /// <summary> ユーティリティ立上げ立上げ時間(ア)のデータ用DataTable  </summary>
        public DataTable dtPoint3a { get; set; }
        /// <summary> ユーティリティ立下げ立下げ時間(イ)のデータ用DataTable  </summary>
        public DataTable dtPoint3b { get; set; }
        /// <summary> 計算対象範囲 </summary>
        public DataTable dtCalRange { get; set; }

        /// <summary> 製造ライン電力量算出の条件1または2の場合の製造稼働分 </summary>
        public int CalWorkMinutes { get; set; }
        /// <summary> 製造ライン電力量算出の条件1または2の場合の製品稼働日以外電力量 </summary>
        public int CalWaitMinutes { get; set; }
        /// <summary> 製造ライン電力量算出の条件1または2の場合の製造稼働時電力量 </summary>
        public double CalWorkPower { get; set; }
        /// <summary> 製造ライン電力量算出の条件1または2の場合の設備電力量&ユーティリティ電力量 </summary>
        public double? CalPValue { get; set; }
        /// <summary> 製造ライン電力量算出の条件1または2の場合の製品稼働日以外電力消費量 </summary>
        public double CalWaitPower { get; set; }
        /// <summary> 製造ライン電力量算出の条件1または2の場合　製造稼働日ユーティリティ電力量 </summary>
        public double CalUtilWorkPower { get; set; }

        /// <summary> 生産停止回数  </summary>
        public int production_stop_num { get; set; }
        /// <summary> 生産停止時間  </summary>
        public int production_stop_time { get; set; }

        /// <summary> 出力データ用設備電力量 </summary>
        public double CalDayPower { get; set; }

        /// <summary> 有効率が劣化している時間(単位：h) </summary>
        public int? onrate_worst_hour { get; set; }
        /// <summary> 有効率の劣化評価値 </summary>
        public double? evaluation_value_onrate { get; set; }
        /// <summary> 稼動率が劣化している時間(単位：h) </summary>
        public int? spcon_worst_hour { get; set; }
        /// <summary> 稼動率の劣化評価値 </summary>
        public double? evaluation_value_spcon { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnergylossData1Day()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="line">ライン情報</param>
        public EnergylossData1Day(LineInfo line)
        {
            // Only the IDs are copied from the line. PId and UtilId are nullable properties, so a
            // line without a power point or a utility point can carry null here.
            LineId = line.Id;
            EneId = line.EneId;
            // The readings start at 0 rather than null, so any sum built on them begins from zero.
            // ElDataTime is not set and stays DateTime.MinValue.
            EneValue = 0d;
            PId = line.PId;          // 設備電力量の検出点ID
            PValue = 0d;
            UtilId = line.UtilId;    // ユーティリティ電力量の検出点ID
            UtilValue = 0d;
            // A new day starts as a non-working day with no working power recorded.
            IsWorkDay = false;
            WorkPower = 0d;
            UtilWorkPower = 0d;
            // Pattern starts as an empty string rather than null, so it can be read or appended to
            // without a null check.
            Pattern = string.Empty;
            // The Cal totals start at zero here, but CalWorkMinutes, CalWaitMinutes and
            // CalWaitPower are not set and keep their default of 0.
            CalPValue = 0d;
            CalWorkPower = 0d;
            CalUtilWorkPower = 0d;

            // 作業用テーブルの作成
            MakeViewPointTable();
        }

        /// <summary>
        /// 検出値・サイクル・計算対象範囲の作業用テーブルを作成する
        /// </summary>
        private void MakeViewPointTable()
        {
            // 設備立上げ時間の検出値
            DataTable tachiage = new DataTable("検出値データ(設備立上げ時間)");
            // Columns marked AllowDBNull = false must hold a value. Adding a row with point_id,
            // line_id or date_time left null makes the table throw NoNullAllowedException, while
            // the remaining columns accept nulls.
            tachiage.Columns.Add("point_id", typeof(int)).AllowDBNull = false;
            tachiage.Columns.Add("line_id", typeof(int)).AllowDBNull = false;
            tachiage.Columns.Add("cycle_no", typeof(int));
            tachiage.Columns.Add("date_time", typeof(DateTime)).AllowDBNull = false;
            tachiage.Columns.Add("evaluation_value", typeof(int));
            // strtup_time is the one column unique to the start-up table. The shut-down table
            // below repeats the first five columns and ends with shtdwn_time instead.
            tachiage.Columns.Add("strtup_time", typeof(DateTime));
            // Each call builds new tables, so no two instances share a table, and assigning here
            // replaces whatever table the property held before.
            dtTachiageLine = tachiage;

            // 設備立下げ時間の検出値
            DataTable tachisage = new DataTable("検出値データ(設備立下げ時間)");
            tachisage.Columns.Add("point_id", typeof(int)).AllowDBNull = false;
            tachisage.Columns.Add("line_id", typeof(int)).AllowDBNull = false;
            tachisage.Columns.Add("cycle_no", typeof(int));
            tachisage.Columns.Add("date_time", typeof(DateTime)).AllowDBNull = false;
            tachisage.Columns.Add("evaluation_value", typeof(int));
            // Same columns and constraints as the start-up table, apart from this last column.
            tachisage.Columns.Add("shtdwn_time", typeof(DateTime));
            dtTachisageLine = tachisage;

            // 設備サイクルデータ
            DataTable cycle = new DataTable("設備サイクルデータ");
            // The cycle table places no null constraint on any column, so a row can be stored with
            // only some of its times filled in.
            cycle.Columns.Add("cycle_no", typeof(int));
            cycle.Columns.Add("strtup_time", typeof(DateTime));
            cycle.Columns.Add("prdct_strt_hour", typeof(DateTime));
            cycle.Columns.Add("prdct_end_hour", typeof(DateTime));
            cycle.Columns.Add("shtdwn_time", typeof(DateTime));
            dtCycleLine = cycle;

            // ユーティリティの検出値(ア)
            DataTable point3a = new DataTable("検出値データ(ユーティリティ立上げ立上げ時間)");
            // The utility tables put cycle_no first and have no time column other than date_time.
            // point_id, line_id and date_time are required here, just as in the line tables.
            point3a.Columns.Add("cycle_no", typeof(int));
            point3a.Columns.Add("point_id", typeof(int)).AllowDBNull = false;
            point3a.Columns.Add("line_id", typeof(int)).AllowDBNull = false;
            point3a.Columns.Add("date_time", typeof(DateTime)).AllowDBNull = false;
            point3a.Columns.Add("evaluation_value", typeof(int));
            dtPoint3a = point3a;

            // ユーティリティの検出値(イ)
            DataTable point3b = new DataTable("検出値データ(ユーティリティ立上げ立上げ時間)");
            // Same columns and constraints as the table above, kept as a separate instance in
            // dtPoint3b.
            point3b.Columns.Add("cycle_no", typeof(int));
            point3b.Columns.Add("point_id", typeof(int)).AllowDBNull = false;
            point3b.Columns.Add("line_id", typeof(int)).AllowDBNull = false;
            point3b.Columns.Add("date_time", typeof(DateTime)).AllowDBNull = false;
            point3b.Columns.Add("evaluation_value", typeof(int));
            dtPoint3b = point3b;

            // 計算対象範囲
            DataTable calRange = new DataTable("計算対象範囲");
            // One row per cycle_no with the production start and end times; none of the three
            // columns is required.
            calRange.Columns.Add("cycle_no", typeof(int));
            calRange.Columns.Add("prdct_strt_hour", typeof(DateTime));
            calRange.Columns.Add("prdct_end_hour", typeof(DateTime));
            // Assigned last, after the other five tables have been built.
            dtCalRange = calRange;
        }
    }
}

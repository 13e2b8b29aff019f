/*
 * Rebuilds the manual_data_month row for _counterDate from manually entered day data. Point
 * definitions come from the settings database. Pulse points take SumValue over the day rows from
 * _collectStart to _collectEnd, and analog points take the single day row dated _collectStart.
 * Values are gathered in a 256-slot array, where slot 0 feeds value_0001 and slot 255 feeds
 * value_0256. A non-empty _pointList recomputes only those points and carries the other columns
 * over from the stored month row. An empty list rebuilds every column. The old row is then deleted
 * and a new one inserted, and any failure returns false.
 */
using System;
using System.Data;
using EdgeApp.Common;
namespace EdgeApp
{
#region CounterData Class 53E528B30104
    public partial class CounterData
    {
        #region CounterMonthManualPoint関数 052AFFE80040

        /// <summary>
        /// 月計データ再計算
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool CounterMonthManualPoint()
        {
            // Flag for the case where the whole month has no data. It is combined with both
            // IsNoRecord results at the early exit below, so that return needs this flag to be
            // true as well as both day tables to report no records. Nothing between here and that
            // check assigns it, so it enters the check with the value set here.
            bool NoData = true;     // 1か月全員のデータがないか(日、月)
            // Everything that can throw sits inside this try: the database calls, the Field casts,
            // Convert.ToInt32, the PointIndex lookups and the writes into MonthValue. The catch at
            // the end turns any exception into a plain false. A caller therefore cannot tell a
            // thrown exception from a query that returned null or an INSERT that affected the
            // wrong number of rows. All three look the same from outside.
            try
            {
                // Rows of manual_point_info, fetched through SettingInstance, while the day and
                // month tables go through Instance. The recompute loop reads point_id and
                // point_type from each row. Rows arrive ordered by point_id, but each point writes
                // only its own slot of MonthValue, so the processing order does not change the
                // stored result.
                DataTable PointTable;   // 計測点情報
                // Every manual_data_day row whose date_time falls between the formatted
                // _collectStart and _collectEnd, both bounds inclusive. The outer SELECT lists
                // value_0001 to value_0256 in order, so column index i of this table is the value
                // column numbered i+1. This is the same numbering MonthValue and the INSERT use.
                // Only pulse points read this table, and they hand the whole table to SumValue.
                DataTable PulseTable;   // 日報(パルスデータ)
                // The manual_data_day rows dated exactly _collectStart. Only the first of them is
                // read, and only for analog points. So an analog month value is that single day's
                // stored value, not an aggregate over the range that pulse points use.
                DataTable AnalogTable;  // 日報(アナログデータ)

                // Reads every configured manual point before any data table is queried. A null
                // result and an empty result are handled separately just below. Both exit before
                // the DELETE, so failing to get point definitions, or having none, never removes
                // or rewrites the stored month row.
                PointTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                            " SELECT point_id" +
                            "        ,point_name" +
                            "        ,point_unit" +
                            "        ,point_type" +
                            "        ,decimal_point" +
                            "        ,1000 AS low_system_id " +
                            "  FROM   manual_point_info" +
                            "  ORDER BY point_id");

                // A null table is taken as a failed read of the point definitions and reported as
                // false. Zero rows is handled in its own branch with true, because an empty
                // definition table is a valid state meaning there is nothing to recalculate, not
                // an error in reading it.
                if (PointTable == null)
                {
                    // Nothing has been written at this point, so manual_data_month keeps whatever
                    // row it already had for _counterDate.
                    return false;
                }
                else if (PointTable.Rows.Count <= 0)
                {
                    // 月計計測点情報なし
                    return true;
                }

                // 手動登録データの収集      ※現状DBに日計データはないため
                //                             物理的に日計データのみ対象
                PulseTable = SQLiteDBAccess.Instance.ExecuteQuery(
                            " SELECT   value_0001" +
                            "         ,value_0002" +
                            "         ,value_0003" +
                            "         ,value_0004" +
                            "         ,value_0005" +
                            "         ,value_0006" +
                            "         ,value_0007" +
                            "         ,value_0008" +
                            "         ,value_0009" +
                            "         ,value_0010" +
                            "         ,value_0011" +
                            "         ,value_0012" +
                            "         ,value_0013" +
                            "         ,value_0014" +
                            "         ,value_0015" +
                            "         ,value_0016" +
                            "         ,value_0017" +
                            "         ,value_0018" +
                            "         ,value_0019" +
                            "         ,value_0020" +
                            "         ,value_0021" +
                            "         ,value_0022" +
                            "         ,value_0023" +
                            "         ,value_0024" +
                            "         ,value_0025" +
                            "         ,value_0026" +
                            "         ,value_0027" +
                            "         ,value_0028" +
                            "         ,value_0029" +
                            "         ,value_0030" +
                            "         ,value_0031" +
                            "         ,value_0032" +
                            "         ,value_0033" +
                            "         ,value_0034" +
                            "         ,value_0035" +
                            "         ,value_0036" +
                            "         ,value_0037" +
                            "         ,value_0038" +
                            "         ,value_0039" +
                            "         ,value_0040" +
                            "         ,value_0041" +
                            "         ,value_0042" +
                            "         ,value_0043" +
                            "         ,value_0044" +
                            "         ,value_0045" +
                            "         ,value_0046" +
                            "         ,value_0047" +
                            "         ,value_0048" +
                            "         ,value_0049" +
                            "         ,value_0050" +
                            "         ,value_0051" +
                            "         ,value_0052" +
                            "         ,value_0053" +
                            "         ,value_0054" +
                            "         ,value_0055" +
                            "         ,value_0056" +
                            "         ,value_0057" +
                            "         ,value_0058" +
                            "         ,value_0059" +
                            "         ,value_0060" +
                            "         ,value_0061" +
                            "         ,value_0062" +
                            "         ,value_0063" +
                            "         ,value_0064" +
                            "         ,value_0065" +
                            "         ,value_0066" +
                            "         ,value_0067" +
                            "         ,value_0068" +
                            "         ,value_0069" +
                            "         ,value_0070" +
                            "         ,value_0071" +
                            "         ,value_0072" +
                            "         ,value_0073" +
                            "         ,value_0074" +
                            "         ,value_0075" +
                            "         ,value_0076" +
                            "         ,value_0077" +
                            "         ,value_0078" +
                            "         ,value_0079" +
                            "         ,value_0080" +
                            "         ,value_0081" +
                            "         ,value_0082" +
                            "         ,value_0083" +
                            "         ,value_0084" +
                            "         ,value_0085" +
                            "         ,value_0086" +
                            "         ,value_0087" +
                            "         ,value_0088" +
                            "         ,value_0089" +
                            "         ,value_0090" +
                            "         ,value_0091" +
                            "         ,value_0092" +
                            "         ,value_0093" +
                            "         ,value_0094" +
                            "         ,value_0095" +
                            "         ,value_0096" +
                            "         ,value_0097" +
                            "         ,value_0098" +
                            "         ,value_0099" +
                            "         ,value_0100" +
                            "         ,value_0101" +
                            "         ,value_0102" +
                            "         ,value_0103" +
                            "         ,value_0104" +
                            "         ,value_0105" +
                            "         ,value_0106" +
                            "         ,value_0107" +
                            "         ,value_0108" +
                            "         ,value_0109" +
                            "         ,value_0110" +
                            "         ,value_0111" +
                            "         ,value_0112" +
                            "         ,value_0113" +
                            "         ,value_0114" +
                            "         ,value_0115" +
                            "         ,value_0116" +
                            "         ,value_0117" +
                            "         ,value_0118" +
                            "         ,value_0119" +
                            "         ,value_0120" +
                            "         ,value_0121" +
                            "         ,value_0122" +
                            "         ,value_0123" +
                            "         ,value_0124" +
                            "         ,value_0125" +
                            "         ,value_0126" +
                            "         ,value_0127" +
                            "         ,value_0128" +
                            "         ,value_0129" +
                            "         ,value_0130" +
                            "         ,value_0131" +
                            "         ,value_0132" +
                            "         ,value_0133" +
                            "         ,value_0134" +
                            "         ,value_0135" +
                            "         ,value_0136" +
                            "         ,value_0137" +
                            "         ,value_0138" +
                            "         ,value_0139" +
                            "         ,value_0140" +
                            "         ,value_0141" +
                            "         ,value_0142" +
                            "         ,value_0143" +
                            "         ,value_0144" +
                            "         ,value_0145" +
                            "         ,value_0146" +
                            "         ,value_0147" +
                            "         ,value_0148" +
                            "         ,value_0149" +
                            "         ,value_0150" +
                            "         ,value_0151" +
                            "         ,value_0152" +
                            "         ,value_0153" +
                            "         ,value_0154" +
                            "         ,value_0155" +
                            "         ,value_0156" +
                            "         ,value_0157" +
                            "         ,value_0158" +
                            "         ,value_0159" +
                            "         ,value_0160" +
                            "         ,value_0161" +
                            "         ,value_0162" +
                            "         ,value_0163" +
                            "         ,value_0164" +
                            "         ,value_0165" +
                            "         ,value_0166" +
                            "         ,value_0167" +
                            "         ,value_0168" +
                            "         ,value_0169" +
                            "         ,value_0170" +
                            "         ,value_0171" +
                            "         ,value_0172" +
                            "         ,value_0173" +
                            "         ,value_0174" +
                            "         ,value_0175" +
                            "         ,value_0176" +
                            "         ,value_0177" +
                            "         ,value_0178" +
                            "         ,value_0179" +
                            "         ,value_0180" +
                            "         ,value_0181" +
                            "         ,value_0182" +
                            "         ,value_0183" +
                            "         ,value_0184" +
                            "         ,value_0185" +
                            "         ,value_0186" +
                            "         ,value_0187" +
                            "         ,value_0188" +
                            "         ,value_0189" +
                            "         ,value_0190" +
                            "         ,value_0191" +
                            "         ,value_0192" +
                            "         ,value_0193" +
                            "         ,value_0194" +
                            "         ,value_0195" +
                            "         ,value_0196" +
                            "         ,value_0197" +
                            "         ,value_0198" +
                            "         ,value_0199" +
                            "         ,value_0200" +
                            "         ,value_0201" +
                            "         ,value_0202" +
                            "         ,value_0203" +
                            "         ,value_0204" +
                            "         ,value_0205" +
                            "         ,value_0206" +
                            "         ,value_0207" +
                            "         ,value_0208" +
                            "         ,value_0209" +
                            "         ,value_0210" +
                            "         ,value_0211" +
                            "         ,value_0212" +
                            "         ,value_0213" +
                            "         ,value_0214" +
                            "         ,value_0215" +
                            "         ,value_0216" +
                            "         ,value_0217" +
                            "         ,value_0218" +
                            "         ,value_0219" +
                            "         ,value_0220" +
                            "         ,value_0221" +
                            "         ,value_0222" +
                            "         ,value_0223" +
                            "         ,value_0224" +
                            "         ,value_0225" +
                            "         ,value_0226" +
                            "         ,value_0227" +
                            "         ,value_0228" +
                            "         ,value_0229" +
                            "         ,value_0230" +
                            "         ,value_0231" +
                            "         ,value_0232" +
                            "         ,value_0233" +
                            "         ,value_0234" +
                            "         ,value_0235" +
                            "         ,value_0236" +
                            "         ,value_0237" +
                            "         ,value_0238" +
                            "         ,value_0239" +
                            "         ,value_0240" +
                            "         ,value_0241" +
                            "         ,value_0242" +
                            "         ,value_0243" +
                            "         ,value_0244" +
                            "         ,value_0245" +
                            "         ,value_0246" +
                            "         ,value_0247" +
                            "         ,value_0248" +
                            "         ,value_0249" +
                            "         ,value_0250" +
                            "         ,value_0251" +
                            "         ,value_0252" +
                            "         ,value_0253" +
                            "         ,value_0254" +
                            "         ,value_0255" +
                            "         ,value_0256" +
                            " FROM     (SELECT 1 as dummy_lsid,* FROM manual_data_day)" +
                            " WHERE    date_time >= ?" +
                            "   AND    date_time <= ?",
                            this._collectStart.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD),
                            this._collectEnd.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));

                // A null pulse table is treated as a query failure. An empty but non-null table
                // passes this check. In that case pulse points later skip SumValue and their slots
                // stay null, as the PULSE case of the switch shows, and the month row is still
                // rewritten unless the no-data check below returns first.
                if (PulseTable == null)
                {
                    // Early failure exit. The DELETE and INSERT have not run yet, so the stored
                    // month row is left exactly as it was.
                    return false;
                }

                // Same 256 value columns, in the same order, as the pulse query. Here the
                // condition is equality with _collectStart alone, formatted with the same day
                // format, so _collectEnd plays no part in analog values. If several rows share
                // that date, only Rows[0] is used in the switch below.
                AnalogTable = SQLiteDBAccess.Instance.ExecuteQuery(
                            " SELECT   value_0001" +
                            "         ,value_0002" +
                            "         ,value_0003" +
                            "         ,value_0004" +
                            "         ,value_0005" +
                            "         ,value_0006" +
                            "         ,value_0007" +
                            "         ,value_0008" +
                            "         ,value_0009" +
                            "         ,value_0010" +
                            "         ,value_0011" +
                            "         ,value_0012" +
                            "         ,value_0013" +
                            "         ,value_0014" +
                            "         ,value_0015" +
                            "         ,value_0016" +
                            "         ,value_0017" +
                            "         ,value_0018" +
                            "         ,value_0019" +
                            "         ,value_0020" +
                            "         ,value_0021" +
                            "         ,value_0022" +
                            "         ,value_0023" +
                            "         ,value_0024" +
                            "         ,value_0025" +
                            "         ,value_0026" +
                            "         ,value_0027" +
                            "         ,value_0028" +
                            "         ,value_0029" +
                            "         ,value_0030" +
                            "         ,value_0031" +
                            "         ,value_0032" +
                            "         ,value_0033" +
                            "         ,value_0034" +
                            "         ,value_0035" +
                            "         ,value_0036" +
                            "         ,value_0037" +
                            "         ,value_0038" +
                            "         ,value_0039" +
                            "         ,value_0040" +
                            "         ,value_0041" +
                            "         ,value_0042" +
                            "         ,value_0043" +
                            "         ,value_0044" +
                            "         ,value_0045" +
                            "         ,value_0046" +
                            "         ,value_0047" +
                            "         ,value_0048" +
                            "         ,value_0049" +
                            "         ,value_0050" +
                            "         ,value_0051" +
                            "         ,value_0052" +
                            "         ,value_0053" +
                            "         ,value_0054" +
                            "         ,value_0055" +
                            "         ,value_0056" +
                            "         ,value_0057" +
                            "         ,value_0058" +
                            "         ,value_0059" +
                            "         ,value_0060" +
                            "         ,value_0061" +
                            "         ,value_0062" +
                            "         ,value_0063" +
                            "         ,value_0064" +
                            "         ,value_0065" +
                            "         ,value_0066" +
                            "         ,value_0067" +
                            "         ,value_0068" +
                            "         ,value_0069" +
                            "         ,value_0070" +
                            "         ,value_0071" +
                            "         ,value_0072" +
                            "         ,value_0073" +
                            "         ,value_0074" +
                            "         ,value_0075" +
                            "         ,value_0076" +
                            "         ,value_0077" +
                            "         ,value_0078" +
                            "         ,value_0079" +
                            "         ,value_0080" +
                            "         ,value_0081" +
                            "         ,value_0082" +
                            "         ,value_0083" +
                            "         ,value_0084" +
                            "         ,value_0085" +
                            "         ,value_0086" +
                            "         ,value_0087" +
                            "         ,value_0088" +
                            "         ,value_0089" +
                            "         ,value_0090" +
                            "         ,value_0091" +
                            "         ,value_0092" +
                            "         ,value_0093" +
                            "         ,value_0094" +
                            "         ,value_0095" +
                            "         ,value_0096" +
                            "         ,value_0097" +
                            "         ,value_0098" +
                            "         ,value_0099" +
                            "         ,value_0100" +
                            "         ,value_0101" +
                            "         ,value_0102" +
                            "         ,value_0103" +
                            "         ,value_0104" +
                            "         ,value_0105" +
                            "         ,value_0106" +
                            "         ,value_0107" +
                            "         ,value_0108" +
                            "         ,value_0109" +
                            "         ,value_0110" +
                            "         ,value_0111" +
                            "         ,value_0112" +
                            "         ,value_0113" +
                            "         ,value_0114" +
                            "         ,value_0115" +
                            "         ,value_0116" +
                            "         ,value_0117" +
                            "         ,value_0118" +
                            "         ,value_0119" +
                            "         ,value_0120" +
                            "         ,value_0121" +
                            "         ,value_0122" +
                            "         ,value_0123" +
                            "         ,value_0124" +
                            "         ,value_0125" +
                            "         ,value_0126" +
                            "         ,value_0127" +
                            "         ,value_0128" +
                            "         ,value_0129" +
                            "         ,value_0130" +
                            "         ,value_0131" +
                            "         ,value_0132" +
                            "         ,value_0133" +
                            "         ,value_0134" +
                            "         ,value_0135" +
                            "         ,value_0136" +
                            "         ,value_0137" +
                            "         ,value_0138" +
                            "         ,value_0139" +
                            "         ,value_0140" +
                            "         ,value_0141" +
                            "         ,value_0142" +
                            "         ,value_0143" +
                            "         ,value_0144" +
                            "         ,value_0145" +
                            "         ,value_0146" +
                            "         ,value_0147" +
                            "         ,value_0148" +
                            "         ,value_0149" +
                            "         ,value_0150" +
                            "         ,value_0151" +
                            "         ,value_0152" +
                            "         ,value_0153" +
                            "         ,value_0154" +
                            "         ,value_0155" +
                            "         ,value_0156" +
                            "         ,value_0157" +
                            "         ,value_0158" +
                            "         ,value_0159" +
                            "         ,value_0160" +
                            "         ,value_0161" +
                            "         ,value_0162" +
                            "         ,value_0163" +
                            "         ,value_0164" +
                            "         ,value_0165" +
                            "         ,value_0166" +
                            "         ,value_0167" +
                            "         ,value_0168" +
                            "         ,value_0169" +
                            "         ,value_0170" +
                            "         ,value_0171" +
                            "         ,value_0172" +
                            "         ,value_0173" +
                            "         ,value_0174" +
                            "         ,value_0175" +
                            "         ,value_0176" +
                            "         ,value_0177" +
                            "         ,value_0178" +
                            "         ,value_0179" +
                            "         ,value_0180" +
                            "         ,value_0181" +
                            "         ,value_0182" +
                            "         ,value_0183" +
                            "         ,value_0184" +
                            "         ,value_0185" +
                            "         ,value_0186" +
                            "         ,value_0187" +
                            "         ,value_0188" +
                            "         ,value_0189" +
                            "         ,value_0190" +
                            "         ,value_0191" +
                            "         ,value_0192" +
                            "         ,value_0193" +
                            "         ,value_0194" +
                            "         ,value_0195" +
                            "         ,value_0196" +
                            "         ,value_0197" +
                            "         ,value_0198" +
                            "         ,value_0199" +
                            "         ,value_0200" +
                            "         ,value_0201" +
                            "         ,value_0202" +
                            "         ,value_0203" +
                            "         ,value_0204" +
                            "         ,value_0205" +
                            "         ,value_0206" +
                            "         ,value_0207" +
                            "         ,value_0208" +
                            "         ,value_0209" +
                            "         ,value_0210" +
                            "         ,value_0211" +
                            "         ,value_0212" +
                            "         ,value_0213" +
                            "         ,value_0214" +
                            "         ,value_0215" +
                            "         ,value_0216" +
                            "         ,value_0217" +
                            "         ,value_0218" +
                            "         ,value_0219" +
                            "         ,value_0220" +
                            "         ,value_0221" +
                            "         ,value_0222" +
                            "         ,value_0223" +
                            "         ,value_0224" +
                            "         ,value_0225" +
                            "         ,value_0226" +
                            "         ,value_0227" +
                            "         ,value_0228" +
                            "         ,value_0229" +
                            "         ,value_0230" +
                            "         ,value_0231" +
                            "         ,value_0232" +
                            "         ,value_0233" +
                            "         ,value_0234" +
                            "         ,value_0235" +
                            "         ,value_0236" +
                            "         ,value_0237" +
                            "         ,value_0238" +
                            "         ,value_0239" +
                            "         ,value_0240" +
                            "         ,value_0241" +
                            "         ,value_0242" +
                            "         ,value_0243" +
                            "         ,value_0244" +
                            "         ,value_0245" +
                            "         ,value_0246" +
                            "         ,value_0247" +
                            "         ,value_0248" +
                            "         ,value_0249" +
                            "         ,value_0250" +
                            "         ,value_0251" +
                            "         ,value_0252" +
                            "         ,value_0253" +
                            "         ,value_0254" +
                            "         ,value_0255" +
                            "         ,value_0256" +
                            " FROM     manual_data_day" +
                            " WHERE    date_time = ?",
                            this._collectStart.ToString(Common.Constant.TIME_FORMAT_YYYYMMDD));
                // A null analog table counts as failure, mirroring the pulse check. An empty table
                // passes. Analog slots then keep their current value in the switch, which is null
                // for any point being recomputed.
                if (AnalogTable == null)
                {
                    // Same early failure exit as the others: no month data has been deleted or
                    // inserted yet.
                    return false;
                }

                // 1か月全員のデータがないか
                if (NoData & this.IsNoRecord(PulseTable) & this.IsNoRecord(AnalogTable))
                {
                    // Returning true here skips the DELETE and INSERT. When this check holds, any
                    // existing month row is left as stored instead of being replaced by a row of
                    // nulls. The single & evaluates both IsNoRecord calls even when an earlier
                    // operand is already false. Reordering or switching to && would change whether
                    // the second call runs, but not the outcome of the test.
                    return true;
                }

                // 月計データ取得
                // ※GRAPHには一時的にデータを置いておくだけで、後でDBから取得して
                //   ファイルを作るため、ここではファイル作成しない
                Nullable<double>[] MonthValue = new Nullable<double>[256];   //- 月計データ格納変数

                // 月計一時保存変数(再計算対象だけ無かったことにするため)
                DataTable TempSumData;

                // A non-empty _pointList means a partial recalculation. The stored month row is
                // loaded first, so that columns of points outside the list are written back with
                // their old values. With an empty list this block is skipped and MonthValue keeps
                // the all-null state it had when created. Every column is then rebuilt from day
                // data, and any slot the loop does not fill is inserted as null.
                if (this._pointList.Count > 0)
                {
                    // Fetches the current month row keyed by _counterDate in the month format, not
                    // the day format used for the day tables. This key matches the one the DELETE
                    // and INSERT use below, so the values carried over come from the very row that
                    // gets replaced. A null result makes the next line throw, and the catch turns
                    // that into false.
                    TempSumData = SQLiteDBAccess.Instance.ExecuteQuery(
                            " SELECT   value_0001" +
                            "         ,value_0002" +
                            "         ,value_0003" +
                            "         ,value_0004" +
                            "         ,value_0005" +
                            "         ,value_0006" +
                            "         ,value_0007" +
                            "         ,value_0008" +
                            "         ,value_0009" +
                            "         ,value_0010" +
                            "         ,value_0011" +
                            "         ,value_0012" +
                            "         ,value_0013" +
                            "         ,value_0014" +
                            "         ,value_0015" +
                            "         ,value_0016" +
                            "         ,value_0017" +
                            "         ,value_0018" +
                            "         ,value_0019" +
                            "         ,value_0020" +
                            "         ,value_0021" +
                            "         ,value_0022" +
                            "         ,value_0023" +
                            "         ,value_0024" +
                            "         ,value_0025" +
                            "         ,value_0026" +
                            "         ,value_0027" +
                            "         ,value_0028" +
                            "         ,value_0029" +
                            "         ,value_0030" +
                            "         ,value_0031" +
                            "         ,value_0032" +
                            "         ,value_0033" +
                            "         ,value_0034" +
                            "         ,value_0035" +
                            "         ,value_0036" +
                            "         ,value_0037" +
                            "         ,value_0038" +
                            "         ,value_0039" +
                            "         ,value_0040" +
                            "         ,value_0041" +
                            "         ,value_0042" +
                            "         ,value_0043" +
                            "         ,value_0044" +
                            "         ,value_0045" +
                            "         ,value_0046" +
                            "         ,value_0047" +
                            "         ,value_0048" +
                            "         ,value_0049" +
                            "         ,value_0050" +
                            "         ,value_0051" +
                            "         ,value_0052" +
                            "         ,value_0053" +
                            "         ,value_0054" +
                            "         ,value_0055" +
                            "         ,value_0056" +
                            "         ,value_0057" +
                            "         ,value_0058" +
                            "         ,value_0059" +
                            "         ,value_0060" +
                            "         ,value_0061" +
                            "         ,value_0062" +
                            "         ,value_0063" +
                            "         ,value_0064" +
                            "         ,value_0065" +
                            "         ,value_0066" +
                            "         ,value_0067" +
                            "         ,value_0068" +
                            "         ,value_0069" +
                            "         ,value_0070" +
                            "         ,value_0071" +
                            "         ,value_0072" +
                            "         ,value_0073" +
                            "         ,value_0074" +
                            "         ,value_0075" +
                            "         ,value_0076" +
                            "         ,value_0077" +
                            "         ,value_0078" +
                            "         ,value_0079" +
                            "         ,value_0080" +
                            "         ,value_0081" +
                            "         ,value_0082" +
                            "         ,value_0083" +
                            "         ,value_0084" +
                            "         ,value_0085" +
                            "         ,value_0086" +
                            "         ,value_0087" +
                            "         ,value_0088" +
                            "         ,value_0089" +
                            "         ,value_0090" +
                            "         ,value_0091" +
                            "         ,value_0092" +
                            "         ,value_0093" +
                            "         ,value_0094" +
                            "         ,value_0095" +
                            "         ,value_0096" +
                            "         ,value_0097" +
                            "         ,value_0098" +
                            "         ,value_0099" +
                            "         ,value_0100" +
                            "         ,value_0101" +
                            "         ,value_0102" +
                            "         ,value_0103" +
                            "         ,value_0104" +
                            "         ,value_0105" +
                            "         ,value_0106" +
                            "         ,value_0107" +
                            "         ,value_0108" +
                            "         ,value_0109" +
                            "         ,value_0110" +
                            "         ,value_0111" +
                            "         ,value_0112" +
                            "         ,value_0113" +
                            "         ,value_0114" +
                            "         ,value_0115" +
                            "         ,value_0116" +
                            "         ,value_0117" +
                            "         ,value_0118" +
                            "         ,value_0119" +
                            "         ,value_0120" +
                            "         ,value_0121" +
                            "         ,value_0122" +
                            "         ,value_0123" +
                            "         ,value_0124" +
                            "         ,value_0125" +
                            "         ,value_0126" +
                            "         ,value_0127" +
                            "         ,value_0128" +
                            "         ,value_0129" +
                            "         ,value_0130" +
                            "         ,value_0131" +
                            "         ,value_0132" +
                            "         ,value_0133" +
                            "         ,value_0134" +
                            "         ,value_0135" +
                            "         ,value_0136" +
                            "         ,value_0137" +
                            "         ,value_0138" +
                            "         ,value_0139" +
                            "         ,value_0140" +
                            "         ,value_0141" +
                            "         ,value_0142" +
                            "         ,value_0143" +
                            "         ,value_0144" +
                            "         ,value_0145" +
                            "         ,value_0146" +
                            "         ,value_0147" +
                            "         ,value_0148" +
                            "         ,value_0149" +
                            "         ,value_0150" +
                            "         ,value_0151" +
                            "         ,value_0152" +
                            "         ,value_0153" +
                            "         ,value_0154" +
                            "         ,value_0155" +
                            "         ,value_0156" +
                            "         ,value_0157" +
                            "         ,value_0158" +
                            "         ,value_0159" +
                            "         ,value_0160" +
                            "         ,value_0161" +
                            "         ,value_0162" +
                            "         ,value_0163" +
                            "         ,value_0164" +
                            "         ,value_0165" +
                            "         ,value_0166" +
                            "         ,value_0167" +
                            "         ,value_0168" +
                            "         ,value_0169" +
                            "         ,value_0170" +
                            "         ,value_0171" +
                            "         ,value_0172" +
                            "         ,value_0173" +
                            "         ,value_0174" +
                            "         ,value_0175" +
                            "         ,value_0176" +
                            "         ,value_0177" +
                            "         ,value_0178" +
                            "         ,value_0179" +
                            "         ,value_0180" +
                            "         ,value_0181" +
                            "         ,value_0182" +
                            "         ,value_0183" +
                            "         ,value_0184" +
                            "         ,value_0185" +
                            "         ,value_0186" +
                            "         ,value_0187" +
                            "         ,value_0188" +
                            "         ,value_0189" +
                            "         ,value_0190" +
                            "         ,value_0191" +
                            "         ,value_0192" +
                            "         ,value_0193" +
                            "         ,value_0194" +
                            "         ,value_0195" +
                            "         ,value_0196" +
                            "         ,value_0197" +
                            "         ,value_0198" +
                            "         ,value_0199" +
                            "         ,value_0200" +
                            "         ,value_0201" +
                            "         ,value_0202" +
                            "         ,value_0203" +
                            "         ,value_0204" +
                            "         ,value_0205" +
                            "         ,value_0206" +
                            "         ,value_0207" +
                            "         ,value_0208" +
                            "         ,value_0209" +
                            "         ,value_0210" +
                            "         ,value_0211" +
                            "         ,value_0212" +
                            "         ,value_0213" +
                            "         ,value_0214" +
                            "         ,value_0215" +
                            "         ,value_0216" +
                            "         ,value_0217" +
                            "         ,value_0218" +
                            "         ,value_0219" +
                            "         ,value_0220" +
                            "         ,value_0221" +
                            "         ,value_0222" +
                            "         ,value_0223" +
                            "         ,value_0224" +
                            "         ,value_0225" +
                            "         ,value_0226" +
                            "         ,value_0227" +
                            "         ,value_0228" +
                            "         ,value_0229" +
                            "         ,value_0230" +
                            "         ,value_0231" +
                            "         ,value_0232" +
                            "         ,value_0233" +
                            "         ,value_0234" +
                            "         ,value_0235" +
                            "         ,value_0236" +
                            "         ,value_0237" +
                            "         ,value_0238" +
                            "         ,value_0239" +
                            "         ,value_0240" +
                            "         ,value_0241" +
                            "         ,value_0242" +
                            "         ,value_0243" +
                            "         ,value_0244" +
                            "         ,value_0245" +
                            "         ,value_0246" +
                            "         ,value_0247" +
                            "         ,value_0248" +
                            "         ,value_0249" +
                            "         ,value_0250" +
                            "         ,value_0251" +
                            "         ,value_0252" +
                            "         ,value_0253" +
                            "         ,value_0254" +
                            "         ,value_0255" +
                            "         ,value_0256" +
                            " FROM     manual_data_month" +
                            " WHERE    date_time = ?",
                            this._counterDate.ToString(Common.Constant.TIME_FORMAT_YYYYMM));
                    // With zero stored rows, MonthValue stays all null. After the loops, only
                    // recomputed points carry values, and every other column is inserted as null.
                    // When rows exist, only Rows[0] is copied.
                    if (TempSumData.Rows.Count > 0)
                    {
                        // 該当の計測点だけDATAを無かったことにするため、
                        // 該当点の値を覚える
                        for (int i = 0; i < TempSumData.Columns.Count; i++)
                        {
                            // Copies column i of the stored row into slot i. The query selects
                            // exactly value_0001 to value_0256, so i runs from 0 to 255 and fits
                            // the 256-slot array. Field<double?> gives null for DBNull. A stored
                            // value whose boxed type is not double makes the cast throw, which
                            // ends in false. Example: a stored value_0003 of 12.5 lands in
                            // MonthValue[2] and is written back unchanged unless that slot belongs
                            // to a requested point.
                            MonthValue[i] = TempSumData.Rows[0].Field<Nullable<double>>(i);
                        }
                    }


                    // Clears each requested point's slot so its old month value cannot survive. If
                    // the point then gets no new value it is inserted as null rather than keeping
                    // the previous figure. That happens when there are no day rows, when its
                    // point_type is neither pulse nor analog, or when it has no row in
                    // manual_point_info. Example: with _pointList holding one point whose index is
                    // 4, a stored value_0005 of 7 becomes null here and is refilled below only if
                    // fresh day data exists.
                    foreach (int iPoint in this._pointList)
                    {
                        // PointIndex maps a point id to the 0-based slot used in MonthValue and in
                        // all three value queries. The recompute loop uses the same map, so the
                        // slot cleared here is the same slot that loop writes for the point. An id
                        // the map cannot resolve throws, and the catch returns false before
                        // anything is deleted.
                        int iIndex = ConstDBData.PointIndex[iPoint];    // カラムインデックス
                        // A null slot stays null through the copy into QueryParam, so the point is
                        // inserted without a value.
                        MonthValue[iIndex] = null;
                    }
                }

                // Walks every defined point in point_id order. With an empty _pointList, every row
                // is recomputed. Otherwise rows whose id is not in the list are passed over, and
                // their slots keep the values carried over from the stored month row.
                foreach (DataRow PointRow in PointTable.Rows)
                {
                    // point_id is read through Field<Int64>, so the column value must be a 64-bit
                    // integer or the cast throws. Convert.ToInt32 then narrows it and throws
                    // OverflowException for ids outside the int range. Either exception ends in
                    // false through the catch, before the DELETE runs.
                    int iPointID = Convert.ToInt32(PointRow.Field<Int64>("point_id"));
                    // An empty list means recompute all points, and a non-empty one means only ids
                    // that Contains finds. The same int id is used for this test and for the
                    // PointIndex lookup below. A requested id with no row in manual_point_info
                    // never reaches this test, so its slot keeps the null set in the clearing
                    // loop.
                    if ((this._pointList.Count <= 0)
                        || (this._pointList.Contains(iPointID)))
                    {
                        // 動作対象の物だけ再計算
                        // 計測点単位の演算条件取得
                        ConstDBData.PointType iPointType = (ConstDBData.PointType)Enum.ToObject(typeof(ConstDBData.PointType),
                                                                                         Convert.ToInt32(PointRow.Field<Int64>("point_type")));
                        // Same PointIndex lookup as the clearing loop. Slot i here matches
                        // day-table column i, which is the value column numbered i+1, and insert
                        // parameter i+1. Example: i = 9 reads value_0010 from the day tables, is
                        // stored in MonthValue[9], and is bound as QueryParam[10] for column
                        // value_0010.
                        int i = ConstDBData.PointIndex[iPointID];    // カラムインデックス

                        // point_type was converted with Enum.ToObject, which accepts any integer
                        // without checking that it names a defined member of PointType. A number
                        // matching neither PULSE nor ANALOG falls to default and leaves the slot
                        // as it was.
                        switch (iPointType)
                        {
                            // Pulse points are aggregated over every day row in the collection
                            // range. SumValue receives the whole PulseTable and the column index,
                            // and its result becomes the month value for this point.
                            case ConstDBData.PointType.PULSE:	    // パルスのとき
                                // With no day rows in the range there is nothing to aggregate, so
                                // SumValue is not called. The slot keeps its current value, which
                                // is null both for a requested point, cleared above, and in a full
                                // rebuild, where MonthValue started empty.
                                if (PulseTable.Rows.Count <= 0)
                                {
                                    // This continue applies to the enclosing foreach and moves
                                    // straight to the next point row. Nothing follows the switch
                                    // inside the loop body, so here it has the same effect as
                                    // break. Code added after the switch would run for the break
                                    // cases but be skipped for this one.
                                    continue;
                                }
                                // The value SumValue returns for column i over all rows of
                                // PulseTable is stored as this point's month value, replacing
                                // whatever was carried over or cleared before.
                                MonthValue[i] = this.SumValue(PulseTable, i);
                                // Leaves the switch. The foreach then continues with the next
                                // point row.
                                break;
                            // Analog points are not aggregated over the range. The month value is
                            // the value stored on the single day _collectStart, taken from the
                            // table fetched with an equality condition on that date.
                            case ConstDBData.PointType.ANALOG:	    // アナログのとき
                                // The slot is set only when a row exists for _collectStart.
                                // Otherwise it keeps its current value, which is null for a
                                // requested point or in a full rebuild. Example: if that day's
                                // value_0010 is 3.2, an analog point with index 9 gets 3.2 as its
                                // month value, whatever the other days in the range hold.
                                if (AnalogTable.Rows.Count > 0)
                                {
                                    // Reads Rows[0] only, so further rows with the same date have
                                    // no effect. DBNull becomes null through Field. A stored value
                                    // whose boxed type is not double throws, which ends in false
                                    // before the DELETE.
                                    MonthValue[i] = AnalogTable.Rows[0].Field<Nullable<double>>(i);
                                }
                                // Leaves the switch and returns to the foreach for the next point.
                                break;
                            // Any other point type is left out of the recalculation.
                            default:
                                // Moves to the next point row without touching the slot. A
                                // requested point of such a type ends up null because of the
                                // earlier clearing. In a full rebuild it is null because
                                // MonthValue started empty.
                                continue;
                        }
                    }
                }

                // 該当するレコードがあるときに削除する
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                        " DELETE FROM manual_data_month" +
                        " WHERE date_time = ?",
                        this._counterDate.ToString(Common.Constant.TIME_FORMAT_YYYYMM)) < 0)
                {
                    // DELETE実行失敗
                    return false;
                }
                // Reached only after the DELETE above, which counts as failure only when its
                // result is negative. Deleting zero rows, when no month row existed yet, is
                // therefore normal. The parameter array is one longer than MonthValue. Slot 0
                // carries the date_time key and slots 1 to 256 carry value_0001 to value_0256,
                // matching the INSERT column list and its 257 placeholders.
                object[] QueryParam = new object[MonthValue.Length + 1];
                // Uses the month format, the same key the DELETE and the earlier month query used.
                // The new row therefore takes the place of exactly the row that was removed, and
                // carries over values from that row when only some points were recalculated.
                QueryParam[0] = this._counterDate.ToString(Common.Constant.TIME_FORMAT_YYYYMM);
                // Array.Copy boxes each double? into the object array, and a null element becomes
                // a null reference. The offset of 1 shifts every slot by one. MonthValue[0] goes
                // to QueryParam[1] for value_0001, and MonthValue[255] goes to QueryParam[256] for
                // value_0256.
                Array.Copy(MonthValue, 0, QueryParam, 1, MonthValue.Length);

                // The INSERT must report exactly one affected row, and any other count returns
                // false. Column order here, parameter order in QueryParam and slot order in
                // MonthValue must stay aligned. Adding or reordering a column in one place without
                // the others would shift every following value into the wrong column.
                if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                        " INSERT INTO manual_data_month( date_time" +
                        "                                ,value_0001" +
                        "                                ,value_0002" +
                        "                                ,value_0003" +
                        "                                ,value_0004" +
                        "                                ,value_0005" +
                        "                                ,value_0006" +
                        "                                ,value_0007" +
                        "                                ,value_0008" +
                        "                                ,value_0009" +
                        "                                ,value_0010" +
                        "                                ,value_0011" +
                        "                                ,value_0012" +
                        "                                ,value_0013" +
                        "                                ,value_0014" +
                        "                                ,value_0015" +
                        "                                ,value_0016" +
                        "                                ,value_0017" +
                        "                                ,value_0018" +
                        "                                ,value_0019" +
                        "                                ,value_0020" +
                        "                                ,value_0021" +
                        "                                ,value_0022" +
                        "                                ,value_0023" +
                        "                                ,value_0024" +
                        "                                ,value_0025" +
                        "                                ,value_0026" +
                        "                                ,value_0027" +
                        "                                ,value_0028" +
                        "                                ,value_0029" +
                        "                                ,value_0030" +
                        "                                ,value_0031" +
                        "                                ,value_0032" +
                        "                                ,value_0033" +
                        "                                ,value_0034" +
                        "                                ,value_0035" +
                        "                                ,value_0036" +
                        "                                ,value_0037" +
                        "                                ,value_0038" +
                        "                                ,value_0039" +
                        "                                ,value_0040" +
                        "                                ,value_0041" +
                        "                                ,value_0042" +
                        "                                ,value_0043" +
                        "                                ,value_0044" +
                        "                                ,value_0045" +
                        "                                ,value_0046" +
                        "                                ,value_0047" +
                        "                                ,value_0048" +
                        "                                ,value_0049" +
                        "                                ,value_0050" +
                        "                                ,value_0051" +
                        "                                ,value_0052" +
                        "                                ,value_0053" +
                        "                                ,value_0054" +
                        "                                ,value_0055" +
                        "                                ,value_0056" +
                        "                                ,value_0057" +
                        "                                ,value_0058" +
                        "                                ,value_0059" +
                        "                                ,value_0060" +
                        "                                ,value_0061" +
                        "                                ,value_0062" +
                        "                                ,value_0063" +
                        "                                ,value_0064" +
                        "                                ,value_0065" +
                        "                                ,value_0066" +
                        "                                ,value_0067" +
                        "                                ,value_0068" +
                        "                                ,value_0069" +
                        "                                ,value_0070" +
                        "                                ,value_0071" +
                        "                                ,value_0072" +
                        "                                ,value_0073" +
                        "                                ,value_0074" +
                        "                                ,value_0075" +
                        "                                ,value_0076" +
                        "                                ,value_0077" +
                        "                                ,value_0078" +
                        "                                ,value_0079" +
                        "                                ,value_0080" +
                        "                                ,value_0081" +
                        "                                ,value_0082" +
                        "                                ,value_0083" +
                        "                                ,value_0084" +
                        "                                ,value_0085" +
                        "                                ,value_0086" +
                        "                                ,value_0087" +
                        "                                ,value_0088" +
                        "                                ,value_0089" +
                        "                                ,value_0090" +
                        "                                ,value_0091" +
                        "                                ,value_0092" +
                        "                                ,value_0093" +
                        "                                ,value_0094" +
                        "                                ,value_0095" +
                        "                                ,value_0096" +
                        "                                ,value_0097" +
                        "                                ,value_0098" +
                        "                                ,value_0099" +
                        "                                ,value_0100" +
                        "                                ,value_0101" +
                        "                                ,value_0102" +
                        "                                ,value_0103" +
                        "                                ,value_0104" +
                        "                                ,value_0105" +
                        "                                ,value_0106" +
                        "                                ,value_0107" +
                        "                                ,value_0108" +
                        "                                ,value_0109" +
                        "                                ,value_0110" +
                        "                                ,value_0111" +
                        "                                ,value_0112" +
                        "                                ,value_0113" +
                        "                                ,value_0114" +
                        "                                ,value_0115" +
                        "                                ,value_0116" +
                        "                                ,value_0117" +
                        "                                ,value_0118" +
                        "                                ,value_0119" +
                        "                                ,value_0120" +
                        "                                ,value_0121" +
                        "                                ,value_0122" +
                        "                                ,value_0123" +
                        "                                ,value_0124" +
                        "                                ,value_0125" +
                        "                                ,value_0126" +
                        "                                ,value_0127" +
                        "                                ,value_0128" +
                        "                                ,value_0129" +
                        "                                ,value_0130" +
                        "                                ,value_0131" +
                        "                                ,value_0132" +
                        "                                ,value_0133" +
                        "                                ,value_0134" +
                        "                                ,value_0135" +
                        "                                ,value_0136" +
                        "                                ,value_0137" +
                        "                                ,value_0138" +
                        "                                ,value_0139" +
                        "                                ,value_0140" +
                        "                                ,value_0141" +
                        "                                ,value_0142" +
                        "                                ,value_0143" +
                        "                                ,value_0144" +
                        "                                ,value_0145" +
                        "                                ,value_0146" +
                        "                                ,value_0147" +
                        "                                ,value_0148" +
                        "                                ,value_0149" +
                        "                                ,value_0150" +
                        "                                ,value_0151" +
                        "                                ,value_0152" +
                        "                                ,value_0153" +
                        "                                ,value_0154" +
                        "                                ,value_0155" +
                        "                                ,value_0156" +
                        "                                ,value_0157" +
                        "                                ,value_0158" +
                        "                                ,value_0159" +
                        "                                ,value_0160" +
                        "                                ,value_0161" +
                        "                                ,value_0162" +
                        "                                ,value_0163" +
                        "                                ,value_0164" +
                        "                                ,value_0165" +
                        "                                ,value_0166" +
                        "                                ,value_0167" +
                        "                                ,value_0168" +
                        "                                ,value_0169" +
                        "                                ,value_0170" +
                        "                                ,value_0171" +
                        "                                ,value_0172" +
                        "                                ,value_0173" +
                        "                                ,value_0174" +
                        "                                ,value_0175" +
                        "                                ,value_0176" +
                        "                                ,value_0177" +
                        "                                ,value_0178" +
                        "                                ,value_0179" +
                        "                                ,value_0180" +
                        "                                ,value_0181" +
                        "                                ,value_0182" +
                        "                                ,value_0183" +
                        "                                ,value_0184" +
                        "                                ,value_0185" +
                        "                                ,value_0186" +
                        "                                ,value_0187" +
                        "                                ,value_0188" +
                        "                                ,value_0189" +
                        "                                ,value_0190" +
                        "                                ,value_0191" +
                        "                                ,value_0192" +
                        "                                ,value_0193" +
                        "                                ,value_0194" +
                        "                                ,value_0195" +
                        "                                ,value_0196" +
                        "                                ,value_0197" +
                        "                                ,value_0198" +
                        "                                ,value_0199" +
                        "                                ,value_0200" +
                        "                                ,value_0201" +
                        "                                ,value_0202" +
                        "                                ,value_0203" +
                        "                                ,value_0204" +
                        "                                ,value_0205" +
                        "                                ,value_0206" +
                        "                                ,value_0207" +
                        "                                ,value_0208" +
                        "                                ,value_0209" +
                        "                                ,value_0210" +
                        "                                ,value_0211" +
                        "                                ,value_0212" +
                        "                                ,value_0213" +
                        "                                ,value_0214" +
                        "                                ,value_0215" +
                        "                                ,value_0216" +
                        "                                ,value_0217" +
                        "                                ,value_0218" +
                        "                                ,value_0219" +
                        "                                ,value_0220" +
                        "                                ,value_0221" +
                        "                                ,value_0222" +
                        "                                ,value_0223" +
                        "                                ,value_0224" +
                        "                                ,value_0225" +
                        "                                ,value_0226" +
                        "                                ,value_0227" +
                        "                                ,value_0228" +
                        "                                ,value_0229" +
                        "                                ,value_0230" +
                        "                                ,value_0231" +
                        "                                ,value_0232" +
                        "                                ,value_0233" +
                        "                                ,value_0234" +
                        "                                ,value_0235" +
                        "                                ,value_0236" +
                        "                                ,value_0237" +
                        "                                ,value_0238" +
                        "                                ,value_0239" +
                        "                                ,value_0240" +
                        "                                ,value_0241" +
                        "                                ,value_0242" +
                        "                                ,value_0243" +
                        "                                ,value_0244" +
                        "                                ,value_0245" +
                        "                                ,value_0246" +
                        "                                ,value_0247" +
                        "                                ,value_0248" +
                        "                                ,value_0249" +
                        "                                ,value_0250" +
                        "                                ,value_0251" +
                        "                                ,value_0252" +
                        "                                ,value_0253" +
                        "                                ,value_0254" +
                        "                                ,value_0255" +
                        "                                ,value_0256)" +
                        "                           VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                        "                                 ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        QueryParam) != 1)
                {
                    // 登録失敗
                    return false;
                }
                // Reached only after the DELETE succeeded and the INSERT reported exactly one row.
                return true;
            }
            catch
            {
                // Any exception from the steps above is caught here and reported only as false,
                // with nothing rethrown or kept. That includes cast, overflow, lookup and
                // null-table failures. Depending on where it was thrown, the DELETE may or may not
                // already have run.
                return false;
            }
        }

        #endregion
    }
#endregion
}

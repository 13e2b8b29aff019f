/*
 * Loads collected data for a card panel and reduces it to one formatted string value for display.
 * LoadData checks the panel type, keeps a cancellation source in a field so that CancelLoad can
 * cancel the load in progress, and reads data synchronously through CollectDataModel. For the
 * current period of an interval point it reads at most two periods, stepping back one period when
 * the first has no values. CreateCardData then sums the values or takes the latest one and formats
 * it, and the one-row result becomes DataSource. At the end the field is cleared, and the source
 * is disposed only when LoadData created it.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace EdgeApp.Models
{
    public class CardDataModel
    {
        #region プロパティ
        /// <summary>
        /// Maps a panel display interval to the period type passed to CollectDataModel; HOUR, HALF
        /// and QUARTER all map to TIME. An interval missing from the map throws
        /// KeyNotFoundException inside LoadData's try block, so the load returns FAILURE.
        /// </summary>
        public static Dictionary<PanelData.Interval, CollectDataModel.PeriodType> IntervalToPeriodType { get; } = new Dictionary<PanelData.Interval, CollectDataModel.PeriodType>()
        {
            {PanelData.Interval.DAY   , CollectDataModel.PeriodType.DAY},
            {PanelData.Interval.MONTH , CollectDataModel.PeriodType.MONTH},
            {PanelData.Interval.YEAR  , CollectDataModel.PeriodType.YEAR},
            {PanelData.Interval.HOUR  , CollectDataModel.PeriodType.TIME},
            {PanelData.Interval.HALF  , CollectDataModel.PeriodType.TIME},
            {PanelData.Interval.QUARTER , CollectDataModel.PeriodType.TIME},
        };

        /// <summary>
        /// Set by LoadData and used by CreateCardData; it is null between loads, so CancelLoad does
        /// nothing then.
        /// </summary>
        private CancellationTokenSource _cancelTokenSource = null;

        /// <summary>
        /// Replaced only after a successful load; on failure or cancellation it keeps its previous
        /// value.
        /// </summary>
        public virtual object DataSource { get; private set; }
        #endregion

        #region メソッド
        public virtual void CancelLoad()
        {
            // CreateCardData checks this source before processing, so a cancel that arrives during
            // the read yields CANCEL.
            this._cancelTokenSource?.Cancel();
        }
        /// <summary>
        /// データモデルの更新
        /// </summary>
        /// <param name="cardData">カードデータ</param>
        /// <param name="cancelTokenSource">キャンセルトークンソース</param>
        /// <returns> 0:正常終了、-1:異常終了、1:キャンセル、それ以外</returns>
        public virtual int LoadData(PanelData cardData, CancellationTokenSource cancelTokenSource = null)
        {
            // Stays FAILURE unless a later step sets another code.
            int result = (int)ErrorCode.FAILURE;
            // Non-card panels return FAILURE before any cancellation source is created.
            if (cardData.PanelType != (int)ConstDBData.PanelType.CARD)
            {
                Console.WriteLine("カードパネルではありません。");
                return result;
            }

            Stopwatch sw = Stopwatch.StartNew();

            // A source passed by the caller is used as is, so the caller can cancel the load too;
            // otherwise a new one is created.
            this._cancelTokenSource = cancelTokenSource ?? new CancellationTokenSource();

            try
            {
                Console.WriteLine($"ThreadID:{Thread.CurrentThread.ManagedThreadId} {nameof(LoadData)}");

                DataTable collectTbl = null;
                var collectDataMdl = new CollectDataModel();

                //表示データが無い場合、1つ前の期間もチェックする
                if (cardData.DataDisplayPeriod == PanelData.DataPeriod.NOW && cardData.PointList[0].Type == (int)ConstDBData.PointType.IntervalPoint)
                {
                    // For HOUR the read starts 15 minutes after FromDate1. For example, a
                    // FromDate1 of 10:00 gives a read from 10:15 to ToDate1. Other intervals read
                    // from FromDate1.
                    int targetTime = 0;
                    if (cardData.DisplayInterval == PanelData.Interval.HOUR)
                    {
                        targetTime = 15;
                    }
                    // At most two reads. When a read finds no value, both dates are moved back one
                    // period on the caller's PanelData. If the second read is also empty, the
                    // dates move back a second time, and collectTbl still holds that second read's
                    // rows.
                    for (int i = 0; i < 2; i++)
                    {
                        result = collectDataMdl.LoadCollectDataSync(cardData.PointList.ToArray(), cardData.FromDate1.AddMinutes(targetTime), cardData.ToDate1, IntervalToPeriodType[cardData.DisplayInterval], out collectTbl, _cancelTokenSource);
                        if (result != (int)ErrorCode.SUCCESS)
                        {
                            return result;
                        }

                        bool dataExist = false;
                        if (collectTbl.Rows.Count > 0)
                        {
                            for (int row = 0; row < collectTbl.Rows.Count; row++)
                            {
                                // Data counts as present if any row has a non-DBNull value in the
                                // first point's column.
                                if (!(collectTbl.Rows[row][cardData.PointList[0].IdString] is System.DBNull))
                                {
                                    dataExist = true;
                                    break;
                                }
                            }
                        }

                        if (dataExist == true)
                        {
                            break;
                        }

                        // Moves the window back one unit. DAY, MONTH and YEAR use calendar steps;
                        // every other interval moves back one hour.
                        switch (cardData.DisplayInterval)
                        {
                            case PanelData.Interval.DAY:
                                cardData.FromDate1 = cardData.FromDate1.AddDays(-1);
                                cardData.ToDate1 = cardData.ToDate1.AddDays(-1);
                                break;

                            case PanelData.Interval.MONTH:
                                cardData.FromDate1 = cardData.FromDate1.AddMonths(-1);
                                cardData.ToDate1 = cardData.ToDate1.AddMonths(-1);
                                break;

                            case PanelData.Interval.YEAR:
                                cardData.FromDate1 = cardData.FromDate1.AddYears(-1);
                                cardData.ToDate1 = cardData.ToDate1.AddYears(-1);
                                break;

                            default:
                                // 時、半日、４半期
                                cardData.FromDate1 = cardData.FromDate1.AddHours(-1);
                                cardData.ToDate1 = cardData.ToDate1.AddHours(-1);
                                break;
                        };
                    }
                }
                else
                {
                    // ログ収集
                    result = collectDataMdl.LoadCollectDataSync(cardData.PointList.ToArray(), cardData.FromDate1, cardData.ToDate1, IntervalToPeriodType[cardData.DisplayInterval], out collectTbl, _cancelTokenSource);
                    if (result != (int)ErrorCode.SUCCESS)
                    {
                        return result;
                    }
                }

                // データ処理
                var cardDataTbl = CreateCardData(cardData, collectTbl);

                // 終了処理
                if (collectTbl != null)
                {
                    // CreateCardData builds a new table, so the collected table can be disposed
                    // before DataSource is set.
                    collectTbl.Dispose();
                }

                // 表示用のデータソースにセットする
                DataSource = cardDataTbl;

                result = (int)ErrorCode.SUCCESS;
            }
            catch (TaskCanceledException tEx)
            {
                Console.WriteLine(tEx.Message);
                // Thrown by CreateCardData's cancellation check, or by the read if it throws this
                // type.
                result = (int)ErrorCode.CANCEL;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Any other exception, including a missing interval key or column, gives FAILURE.
                result = (int)ErrorCode.FAILURE;
            }

            sw.Stop();
            Console.WriteLine($"経過時間:{sw.ElapsedMilliseconds}");

            // Only a source this method created is disposed; a caller-supplied source stays the
            // caller's to dispose.
            if (cancelTokenSource == null && this._cancelTokenSource != null)
            {
                this._cancelTokenSource.Dispose();
            }
            // Clearing the field makes later CancelLoad calls no-ops.
            this._cancelTokenSource = null;

            return result;
        }

        /// <summary>
        /// データ処理
        /// </summary>
        /// <param name="cardData">カードデータ</param>
        /// <param name="collectTbl">収集データ</param>
        /// <returns>カード表示用データ</returns>
        private DataTable CreateCardData(PanelData cardData, DataTable collectTbl)
        {
            // Requires LoadData to have set _cancelTokenSource. This check throws
            // TaskCanceledException, which LoadData turns into CANCEL.
            if (this._cancelTokenSource.IsCancellationRequested)
            {
                throw new TaskCanceledException("キャンセルされました");
            }
            
            DataTable dataTbl = collectTbl;
            DataRow dataRow = null;
            double value = 0;
            bool isNull = true;

            // For interval points, every non-null value in the first point's column is summed. For
            // other points, only the last row's value is used.
            if (cardData.PointList[0].Type == (int)ConstDBData.PointType.IntervalPoint)
            {
                // インターバルのパワー入り側積算(積算・期間積算)
                if (dataTbl.Rows.Count > 0)
                {
                    isNull = true;
                    for (int row = 0; row < dataTbl.Rows.Count; row++)
                    {
                        // For HOUR, a row whose date_time equals FromDate1 is left out of the sum.
                        if (cardData.DisplayInterval == PanelData.Interval.HOUR && cardData.FromDate1 == (DateTime)dataTbl.Rows[row]["date_time"])
                        { // とりあえず時リアルタイムは除外
                            continue;
                        }
                        if (!(dataTbl.Rows[row][cardData.PointList[0].IdString] is System.DBNull))
                        {
                            // For example, rows 1.5, DBNull and 2 give a value of 3.5 and clear
                            // isNull.
                            value = value + dataTbl.Rows[row].Field<double>(cardData.PointList[0].IdString); ;
                            isNull = false;
                        }
                    }
                }
            }
            else
            {
                if (dataTbl.Rows.Count > 0)
                {
                    // パワー計算、表示期間変換(直近値データ)
                    double? nvalue = dataTbl.Rows[dataTbl.Rows.Count - 1].Field<double?>(cardData.PointList[0].IdString);
                    // A null last value, or no rows, leaves isNull true, and the cell becomes an
                    // empty string.
                    if (nvalue.HasValue)
                    {
                        isNull = false;
                        value = nvalue.Value;
                    }
                }
            }

            // 1件返すのが仕様
            DataTable tbl = new DataTable
            {
                Columns = { { "value", System.Type.GetType("System.String") } }
            };
            dataRow = tbl.NewRow();
            if (isNull == true)
            {
                // An empty string marks "no data" and is not a number.
                dataRow["value"] = "";
            }
            else
            {
                // Uses the current culture's default ToString, and looks for a '.' in that text.
                string str = value.ToString();
                int index = str.IndexOf('.');
                // When there is no '.', the whole value is formatted with group separators and no
                // decimals, so 1234567 becomes "1,234,567".
                if (index <= 0)
                {
                    dataRow["value"] = value.ToString("N0");
                }
                else
                {
                    // Groups only the integer part and keeps the fraction digits as they are, so
                    // 1234.5678 becomes "1,234.5678". For -0.5 the integer part "-0" parses to 0
                    // and would lose its sign, so "-" is added back to give "-0.5".
                    dataRow["value"] = (str.StartsWith("-0", StringComparison.Ordinal) ? "-" : "") + Convert.ToInt64(str.Substring(0, index)).ToString("N0") + str.Substring(index);
                }
            }
            // The result always has exactly one row with a single string column named "value".
            tbl.Rows.Add(dataRow);
            dataTbl = tbl;

            return dataTbl;
        }
        #endregion
    }
}

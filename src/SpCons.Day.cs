using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;

namespace EdgeApp
{
    /// <summary>
    /// 原単位クラス
    /// </summary>
    public partial class SpCons
    {
        /// <summary>
        /// 原単位計算(日単位)
        /// </summary>
        /// <returns></returns>
        bool CalculationDay()
        {
            //変数の初期化
            int addNum = 1;
            // For each day from start to end, this method loads the stored slots, recalculates
            // every configured entry into its slot, and then replaces that day's row. It returns
            // false on a failed query, on cancellation, on a calculation failure, or on a failed
            // delete or insert.
            _timeFormat = Constant.TIME_FORMAT_YYYYMMDD;
            // Start and end go through the same conversion with different flags. If start ends up
            // after end, no day is processed and the method returns true with InsertCount at 0.
            DateTime spConsStartDay = this.ConvertDateTimeDay(this._calculationStartDateTime, true);
            // Both bounds are inclusive, in the SQL (>= and <=) and in the loop (<=), so the end
            // day is read and rewritten too.
            DateTime spConsEndDay = this.ConvertDateTimeDay(this._calculationEndDateTime, false);

            #region 原単位取得
            //開始処理時間
            sw.Restart();
            Console.WriteLine(string.Format("■■■データベース（原単位データ - 日毎）取得 開始 | （{0}）", DateTime.Now));

            //監視相手毎の原単位の値を取得する
            System.Data.DataTable dtSpCons = SQLiteDBAccess.Instance.ExecuteQuery(
                                                            "SELECT    date_time\r\n" +
                                                            "                                                            ,value_0001\r\n" +
                                                            "                                                            ,value_0002\r\n" +
                                                            "                                                            ,value_0003\r\n" +
                                                            "                                                            ,value_0004\r\n" +
                                                            "                                                            ,value_0005\r\n" +
                                                            "                                                            ,value_0006\r\n" +
                                                            "                                                            ,value_0007\r\n" +
                                                            "                                                            ,value_0008\r\n" +
                                                            "                                                            ,value_0009\r\n" +
                                                            "                                                            ,value_0010\r\n" +
                                                            "                                                            ,value_0011\r\n" +
                                                            "                                                            ,value_0012\r\n" +
                                                            "                                                            ,value_0013\r\n" +
                                                            "                                                            ,value_0014\r\n" +
                                                            "                                                            ,value_0015\r\n" +
                                                            "                                                            ,value_0016\r\n" +
                                                            "                                                            ,value_0017\r\n" +
                                                            "                                                            ,value_0018\r\n" +
                                                            "                                                            ,value_0019\r\n" +
                                                            "                                                            ,value_0020\r\n" +
                                                            "                                                            ,value_0021\r\n" +
                                                            "                                                            ,value_0022\r\n" +
                                                            "                                                            ,value_0023\r\n" +
                                                            "                                                            ,value_0024\r\n" +
                                                            "                                                            ,value_0025\r\n" +
                                                            "                                                            ,value_0026\r\n" +
                                                            "                                                            ,value_0027\r\n" +
                                                            "                                                            ,value_0028\r\n" +
                                                            "                                                            ,value_0029\r\n" +
                                                            "                                                            ,value_0030\r\n" +
                                                            "                                                            ,value_0031\r\n" +
                                                            "                                                            ,value_0032\r\n" +
                                                            "                                                            ,value_0033\r\n" +
                                                            "                                                            ,value_0034\r\n" +
                                                            "                                                            ,value_0035\r\n" +
                                                            "                                                            ,value_0036\r\n" +
                                                            "                                                            ,value_0037\r\n" +
                                                            "                                                            ,value_0038\r\n" +
                                                            "                                                            ,value_0039\r\n" +
                                                            "                                                            ,value_0040\r\n" +
                                                            "                                                            ,value_0041\r\n" +
                                                            "                                                            ,value_0042\r\n" +
                                                            "                                                            ,value_0043\r\n" +
                                                            "                                                            ,value_0044\r\n" +
                                                            "                                                            ,value_0045\r\n" +
                                                            "                                                            ,value_0046\r\n" +
                                                            "                                                            ,value_0047\r\n" +
                                                            "                                                            ,value_0048\r\n" +
                                                            "                                                            ,value_0049\r\n" +
                                                            "                                                            ,value_0050\r\n" +
                                                            "                                                            ,value_0051\r\n" +
                                                            "                                                            ,value_0052\r\n" +
                                                            "                                                            ,value_0053\r\n" +
                                                            "                                                            ,value_0054\r\n" +
                                                            "                                                            ,value_0055\r\n" +
                                                            "                                                            ,value_0056\r\n" +
                                                            "                                                            ,value_0057\r\n" +
                                                            "                                                            ,value_0058\r\n" +
                                                            "                                                            ,value_0059\r\n" +
                                                            "                                                            ,value_0060\r\n" +
                                                            "                                                            ,value_0061\r\n" +
                                                            "                                                            ,value_0062\r\n" +
                                                            "                                                            ,value_0063\r\n" +
                                                            "                                                            ,value_0064\r\n" +
                                                            "                                                            ,value_0065\r\n" +
                                                            "                                                            ,value_0066\r\n" +
                                                            "                                                            ,value_0067\r\n" +
                                                            "                                                            ,value_0068\r\n" +
                                                            "                                                            ,value_0069\r\n" +
                                                            "                                                            ,value_0070\r\n" +
                                                            "                                                            ,value_0071\r\n" +
                                                            "                                                            ,value_0072\r\n" +
                                                            "                                                            ,value_0073\r\n" +
                                                            "                                                            ,value_0074\r\n" +
                                                            "                                                            ,value_0075\r\n" +
                                                            "                                                            ,value_0076\r\n" +
                                                            "                                                            ,value_0077\r\n" +
                                                            "                                                            ,value_0078\r\n" +
                                                            "                                                            ,value_0079\r\n" +
                                                            "                                                            ,value_0080\r\n" +
                                                            "                                                            ,value_0081\r\n" +
                                                            "                                                            ,value_0082\r\n" +
                                                            "                                                            ,value_0083\r\n" +
                                                            "                                                            ,value_0084\r\n" +
                                                            "                                                            ,value_0085\r\n" +
                                                            "                                                            ,value_0086\r\n" +
                                                            "                                                            ,value_0087\r\n" +
                                                            "                                                            ,value_0088\r\n" +
                                                            "                                                            ,value_0089\r\n" +
                                                            "                                                            ,value_0090\r\n" +
                                                            "                                                            ,value_0091\r\n" +
                                                            "                                                            ,value_0092\r\n" +
                                                            "                                                            ,value_0093\r\n" +
                                                            "                                                            ,value_0094\r\n" +
                                                            "                                                            ,value_0095\r\n" +
                                                            "                                                            ,value_0096\r\n" +
                                                            "                                                            ,value_0097\r\n" +
                                                            "                                                            ,value_0098\r\n" +
                                                            "                                                            ,value_0099\r\n" +
                                                            "                                                            ,value_0100\r\n" +
                                                            "                                                            ,value_0101\r\n" +
                                                            "                                                            ,value_0102\r\n" +
                                                            "                                                            ,value_0103\r\n" +
                                                            "                                                            ,value_0104\r\n" +
                                                            "                                                            ,value_0105\r\n" +
                                                            "                                                            ,value_0106\r\n" +
                                                            "                                                            ,value_0107\r\n" +
                                                            "                                                            ,value_0108\r\n" +
                                                            "                                                            ,value_0109\r\n" +
                                                            "                                                            ,value_0110\r\n" +
                                                            "                                                            ,value_0111\r\n" +
                                                            "                                                            ,value_0112\r\n" +
                                                            "                                                            ,value_0113\r\n" +
                                                            "                                                            ,value_0114\r\n" +
                                                            "                                                            ,value_0115\r\n" +
                                                            "                                                            ,value_0116\r\n" +
                                                            "                                                            ,value_0117\r\n" +
                                                            "                                                            ,value_0118\r\n" +
                                                            "                                                            ,value_0119\r\n" +
                                                            "                                                            ,value_0120\r\n" +
                                                            "                                                            ,value_0121\r\n" +
                                                            "                                                            ,value_0122\r\n" +
                                                            "                                                            ,value_0123\r\n" +
                                                            "                                                            ,value_0124\r\n" +
                                                            "                                                            ,value_0125\r\n" +
                                                            "                                                            ,value_0126\r\n" +
                                                            "                                                            ,value_0127\r\n" +
                                                            "                                                            ,value_0128\r\n" +
                                                            "                                                            ,value_0129\r\n" +
                                                            "                                                            ,value_0130\r\n" +
                                                            "                                                            ,value_0131\r\n" +
                                                            "                                                            ,value_0132\r\n" +
                                                            "                                                            ,value_0133\r\n" +
                                                            "                                                            ,value_0134\r\n" +
                                                            "                                                            ,value_0135\r\n" +
                                                            "                                                            ,value_0136\r\n" +
                                                            "                                                            ,value_0137\r\n" +
                                                            "                                                            ,value_0138\r\n" +
                                                            "                                                            ,value_0139\r\n" +
                                                            "                                                            ,value_0140\r\n" +
                                                            "                                                            ,value_0141\r\n" +
                                                            "                                                            ,value_0142\r\n" +
                                                            "                                                            ,value_0143\r\n" +
                                                            "                                                            ,value_0144\r\n" +
                                                            "                                                            ,value_0145\r\n" +
                                                            "                                                            ,value_0146\r\n" +
                                                            "                                                            ,value_0147\r\n" +
                                                            "                                                            ,value_0148\r\n" +
                                                            "                                                            ,value_0149\r\n" +
                                                            "                                                            ,value_0150\r\n" +
                                                            "                                                            ,value_0151\r\n" +
                                                            "                                                            ,value_0152\r\n" +
                                                            "                                                            ,value_0153\r\n" +
                                                            "                                                            ,value_0154\r\n" +
                                                            "                                                            ,value_0155\r\n" +
                                                            "                                                            ,value_0156\r\n" +
                                                            "                                                            ,value_0157\r\n" +
                                                            "                                                            ,value_0158\r\n" +
                                                            "                                                            ,value_0159\r\n" +
                                                            "                                                            ,value_0160\r\n" +
                                                            "                                                            ,value_0161\r\n" +
                                                            "                                                            ,value_0162\r\n" +
                                                            "                                                            ,value_0163\r\n" +
                                                            "                                                            ,value_0164\r\n" +
                                                            "                                                            ,value_0165\r\n" +
                                                            "                                                            ,value_0166\r\n" +
                                                            "                                                            ,value_0167\r\n" +
                                                            "                                                            ,value_0168\r\n" +
                                                            "                                                            ,value_0169\r\n" +
                                                            "                                                            ,value_0170\r\n" +
                                                            "                                                            ,value_0171\r\n" +
                                                            "                                                            ,value_0172\r\n" +
                                                            "                                                            ,value_0173\r\n" +
                                                            "                                                            ,value_0174\r\n" +
                                                            "                                                            ,value_0175\r\n" +
                                                            "                                                            ,value_0176\r\n" +
                                                            "                                                            ,value_0177\r\n" +
                                                            "                                                            ,value_0178\r\n" +
                                                            "                                                            ,value_0179\r\n" +
                                                            "                                                            ,value_0180\r\n" +
                                                            "                                                            ,value_0181\r\n" +
                                                            "                                                            ,value_0182\r\n" +
                                                            "                                                            ,value_0183\r\n" +
                                                            "                                                            ,value_0184\r\n" +
                                                            "                                                            ,value_0185\r\n" +
                                                            "                                                            ,value_0186\r\n" +
                                                            "                                                            ,value_0187\r\n" +
                                                            "                                                            ,value_0188\r\n" +
                                                            "                                                            ,value_0189\r\n" +
                                                            "                                                            ,value_0190\r\n" +
                                                            "                                                            ,value_0191\r\n" +
                                                            "                                                            ,value_0192\r\n" +
                                                            "                                                            ,value_0193\r\n" +
                                                            "                                                            ,value_0194\r\n" +
                                                            "                                                            ,value_0195\r\n" +
                                                            "                                                            ,value_0196\r\n" +
                                                            "                                                            ,value_0197\r\n" +
                                                            "                                                            ,value_0198\r\n" +
                                                            "                                                            ,value_0199\r\n" +
                                                            "                                                            ,value_0200\r\n" +
                                                            "                                                            ,value_0201\r\n" +
                                                            "                                                            ,value_0202\r\n" +
                                                            "                                                            ,value_0203\r\n" +
                                                            "                                                            ,value_0204\r\n" +
                                                            "                                                            ,value_0205\r\n" +
                                                            "                                                            ,value_0206\r\n" +
                                                            "                                                            ,value_0207\r\n" +
                                                            "                                                            ,value_0208\r\n" +
                                                            "                                                            ,value_0209\r\n" +
                                                            "                                                            ,value_0210\r\n" +
                                                            "                                                            ,value_0211\r\n" +
                                                            "                                                            ,value_0212\r\n" +
                                                            "                                                            ,value_0213\r\n" +
                                                            "                                                            ,value_0214\r\n" +
                                                            "                                                            ,value_0215\r\n" +
                                                            "                                                            ,value_0216\r\n" +
                                                            "                                                            ,value_0217\r\n" +
                                                            "                                                            ,value_0218\r\n" +
                                                            "                                                            ,value_0219\r\n" +
                                                            "                                                            ,value_0220\r\n" +
                                                            "                                                            ,value_0221\r\n" +
                                                            "                                                            ,value_0222\r\n" +
                                                            "                                                            ,value_0223\r\n" +
                                                            "                                                            ,value_0224\r\n" +
                                                            "                                                            ,value_0225\r\n" +
                                                            "                                                            ,value_0226\r\n" +
                                                            "                                                            ,value_0227\r\n" +
                                                            "                                                            ,value_0228\r\n" +
                                                            "                                                            ,value_0229\r\n" +
                                                            "                                                            ,value_0230\r\n" +
                                                            "                                                            ,value_0231\r\n" +
                                                            "                                                            ,value_0232\r\n" +
                                                            "                                                            ,value_0233\r\n" +
                                                            "                                                            ,value_0234\r\n" +
                                                            "                                                            ,value_0235\r\n" +
                                                            "                                                            ,value_0236\r\n" +
                                                            "                                                            ,value_0237\r\n" +
                                                            "                                                            ,value_0238\r\n" +
                                                            "                                                            ,value_0239\r\n" +
                                                            "                                                            ,value_0240\r\n" +
                                                            "                                                            ,value_0241\r\n" +
                                                            "                                                            ,value_0242\r\n" +
                                                            "                                                            ,value_0243\r\n" +
                                                            "                                                            ,value_0244\r\n" +
                                                            "                                                            ,value_0245\r\n" +
                                                            "                                                            ,value_0246\r\n" +
                                                            "                                                            ,value_0247\r\n" +
                                                            "                                                            ,value_0248\r\n" +
                                                            "                                                            ,value_0249\r\n" +
                                                            "                                                            ,value_0250\r\n" +
                                                            "                                                            ,value_0251\r\n" +
                                                            "                                                            ,value_0252\r\n" +
                                                            "                                                            ,value_0253\r\n" +
                                                            "                                                            ,value_0254\r\n" +
                                                            "                                                            ,value_0255\r\n" +
                                                            "                                                            ,value_0256\r\n" +
                                                 "FROM        spcons_data_day\r\n" +
                                                 "WHERE       date_time >= ?\r\n" +
                                                 "AND         date_time <= ?",
                                                 new object[] {
                                                     spConsStartDay.ToString(this._timeFormat),
                                                     spConsEndDay.ToString(this._timeFormat)
                                                 }
                                                );

            // A null table means the query failed. An empty table is not a failure; every slot
            // then simply starts as null.
            if (dtSpCons == null)
            {
                // Returning here changes nothing in the database, because the reference query and
                // the loop have not run yet.
                return false;
            }

            //取得したデータをリストに格納する
            List<DataRow> lstDrSpCons = dtSpCons.AsEnumerable().ToList();

            //終了処理時間
            sw.Stop();
            // The count is the number of stored day rows in range. It exceeds the number of days
            // only if a date is stored more than once.
            Console.WriteLine(string.Format("■■■データベース（原単位データ - 日毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, dtSpCons.Rows.Count));

            //ストップウォッチをリセットします
            sw.Reset();

            #endregion


            #region 参照IDデータ取得
            //開始処理時間
            sw.Restart();
            // The four day tables are merged into one result. Rows are told apart by
            // low_system_id: collection_data_day supplies its own, and the other three get the
            // literals 1000 (manual_data_day), 1001 (timezone_data_day) and 1002
            // (operation_data_day). A collection_data_day row stored under one of those IDs would
            // be mixed with that table's rows in any lookup by ID.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 日毎）取得 開始 | （{0}）", DateTime.Now));

            //参照ID毎の情報のデータを取得する
            this._referenceDataTable = SQLiteDBAccess.Instance.ExecuteQuery(
                                                                                "SELECT   low_system_id\r\n" +
                                                                                 "                                                                                 ,date_time\r\n" +
                                                                                 "                                                                                 ,value_0001\r\n" +
                                                                                 "                                                                                 ,value_0002\r\n" +
                                                                                 "                                                                                 ,value_0003\r\n" +
                                                                                 "                                                                                 ,value_0004\r\n" +
                                                                                 "                                                                                 ,value_0005\r\n" +
                                                                                 "                                                                                 ,value_0006\r\n" +
                                                                                 "                                                                                 ,value_0007\r\n" +
                                                                                 "                                                                                 ,value_0008\r\n" +
                                                                                 "                                                                                 ,value_0009\r\n" +
                                                                                 "                                                                                 ,value_0010\r\n" +
                                                                                 "                                                                                 ,value_0011\r\n" +
                                                                                 "                                                                                 ,value_0012\r\n" +
                                                                                 "                                                                                 ,value_0013\r\n" +
                                                                                 "                                                                                 ,value_0014\r\n" +
                                                                                 "                                                                                 ,value_0015\r\n" +
                                                                                 "                                                                                 ,value_0016\r\n" +
                                                                                 "                                                                                 ,value_0017\r\n" +
                                                                                 "                                                                                 ,value_0018\r\n" +
                                                                                 "                                                                                 ,value_0019\r\n" +
                                                                                 "                                                                                 ,value_0020\r\n" +
                                                                                 "                                                                                 ,value_0021\r\n" +
                                                                                 "                                                                                 ,value_0022\r\n" +
                                                                                 "                                                                                 ,value_0023\r\n" +
                                                                                 "                                                                                 ,value_0024\r\n" +
                                                                                 "                                                                                 ,value_0025\r\n" +
                                                                                 "                                                                                 ,value_0026\r\n" +
                                                                                 "                                                                                 ,value_0027\r\n" +
                                                                                 "                                                                                 ,value_0028\r\n" +
                                                                                 "                                                                                 ,value_0029\r\n" +
                                                                                 "                                                                                 ,value_0030\r\n" +
                                                                                 "                                                                                 ,value_0031\r\n" +
                                                                                 "                                                                                 ,value_0032\r\n" +
                                                                                 "                                                                                 ,value_0033\r\n" +
                                                                                 "                                                                                 ,value_0034\r\n" +
                                                                                 "                                                                                 ,value_0035\r\n" +
                                                                                 "                                                                                 ,value_0036\r\n" +
                                                                                 "                                                                                 ,value_0037\r\n" +
                                                                                 "                                                                                 ,value_0038\r\n" +
                                                                                 "                                                                                 ,value_0039\r\n" +
                                                                                 "                                                                                 ,value_0040\r\n" +
                                                                                 "                                                                                 ,value_0041\r\n" +
                                                                                 "                                                                                 ,value_0042\r\n" +
                                                                                 "                                                                                 ,value_0043\r\n" +
                                                                                 "                                                                                 ,value_0044\r\n" +
                                                                                 "                                                                                 ,value_0045\r\n" +
                                                                                 "                                                                                 ,value_0046\r\n" +
                                                                                 "                                                                                 ,value_0047\r\n" +
                                                                                 "                                                                                 ,value_0048\r\n" +
                                                                                 "                                                                                 ,value_0049\r\n" +
                                                                                 "                                                                                 ,value_0050\r\n" +
                                                                                 "                                                                                 ,value_0051\r\n" +
                                                                                 "                                                                                 ,value_0052\r\n" +
                                                                                 "                                                                                 ,value_0053\r\n" +
                                                                                 "                                                                                 ,value_0054\r\n" +
                                                                                 "                                                                                 ,value_0055\r\n" +
                                                                                 "                                                                                 ,value_0056\r\n" +
                                                                                 "                                                                                 ,value_0057\r\n" +
                                                                                 "                                                                                 ,value_0058\r\n" +
                                                                                 "                                                                                 ,value_0059\r\n" +
                                                                                 "                                                                                 ,value_0060\r\n" +
                                                                                 "                                                                                 ,value_0061\r\n" +
                                                                                 "                                                                                 ,value_0062\r\n" +
                                                                                 "                                                                                 ,value_0063\r\n" +
                                                                                 "                                                                                 ,value_0064\r\n" +
                                                                                 "                                                                                 ,value_0065\r\n" +
                                                                                 "                                                                                 ,value_0066\r\n" +
                                                                                 "                                                                                 ,value_0067\r\n" +
                                                                                 "                                                                                 ,value_0068\r\n" +
                                                                                 "                                                                                 ,value_0069\r\n" +
                                                                                 "                                                                                 ,value_0070\r\n" +
                                                                                 "                                                                                 ,value_0071\r\n" +
                                                                                 "                                                                                 ,value_0072\r\n" +
                                                                                 "                                                                                 ,value_0073\r\n" +
                                                                                 "                                                                                 ,value_0074\r\n" +
                                                                                 "                                                                                 ,value_0075\r\n" +
                                                                                 "                                                                                 ,value_0076\r\n" +
                                                                                 "                                                                                 ,value_0077\r\n" +
                                                                                 "                                                                                 ,value_0078\r\n" +
                                                                                 "                                                                                 ,value_0079\r\n" +
                                                                                 "                                                                                 ,value_0080\r\n" +
                                                                                 "                                                                                 ,value_0081\r\n" +
                                                                                 "                                                                                 ,value_0082\r\n" +
                                                                                 "                                                                                 ,value_0083\r\n" +
                                                                                 "                                                                                 ,value_0084\r\n" +
                                                                                 "                                                                                 ,value_0085\r\n" +
                                                                                 "                                                                                 ,value_0086\r\n" +
                                                                                 "                                                                                 ,value_0087\r\n" +
                                                                                 "                                                                                 ,value_0088\r\n" +
                                                                                 "                                                                                 ,value_0089\r\n" +
                                                                                 "                                                                                 ,value_0090\r\n" +
                                                                                 "                                                                                 ,value_0091\r\n" +
                                                                                 "                                                                                 ,value_0092\r\n" +
                                                                                 "                                                                                 ,value_0093\r\n" +
                                                                                 "                                                                                 ,value_0094\r\n" +
                                                                                 "                                                                                 ,value_0095\r\n" +
                                                                                 "                                                                                 ,value_0096\r\n" +
                                                                                 "                                                                                 ,value_0097\r\n" +
                                                                                 "                                                                                 ,value_0098\r\n" +
                                                                                 "                                                                                 ,value_0099\r\n" +
                                                                                 "                                                                                 ,value_0100\r\n" +
                                                                                 "                                                                                 ,value_0101\r\n" +
                                                                                 "                                                                                 ,value_0102\r\n" +
                                                                                 "                                                                                 ,value_0103\r\n" +
                                                                                 "                                                                                 ,value_0104\r\n" +
                                                                                 "                                                                                 ,value_0105\r\n" +
                                                                                 "                                                                                 ,value_0106\r\n" +
                                                                                 "                                                                                 ,value_0107\r\n" +
                                                                                 "                                                                                 ,value_0108\r\n" +
                                                                                 "                                                                                 ,value_0109\r\n" +
                                                                                 "                                                                                 ,value_0110\r\n" +
                                                                                 "                                                                                 ,value_0111\r\n" +
                                                                                 "                                                                                 ,value_0112\r\n" +
                                                                                 "                                                                                 ,value_0113\r\n" +
                                                                                 "                                                                                 ,value_0114\r\n" +
                                                                                 "                                                                                 ,value_0115\r\n" +
                                                                                 "                                                                                 ,value_0116\r\n" +
                                                                                 "                                                                                 ,value_0117\r\n" +
                                                                                 "                                                                                 ,value_0118\r\n" +
                                                                                 "                                                                                 ,value_0119\r\n" +
                                                                                 "                                                                                 ,value_0120\r\n" +
                                                                                 "                                                                                 ,value_0121\r\n" +
                                                                                 "                                                                                 ,value_0122\r\n" +
                                                                                 "                                                                                 ,value_0123\r\n" +
                                                                                 "                                                                                 ,value_0124\r\n" +
                                                                                 "                                                                                 ,value_0125\r\n" +
                                                                                 "                                                                                 ,value_0126\r\n" +
                                                                                 "                                                                                 ,value_0127\r\n" +
                                                                                 "                                                                                 ,value_0128\r\n" +
                                                                                 "                                                                                 ,value_0129\r\n" +
                                                                                 "                                                                                 ,value_0130\r\n" +
                                                                                 "                                                                                 ,value_0131\r\n" +
                                                                                 "                                                                                 ,value_0132\r\n" +
                                                                                 "                                                                                 ,value_0133\r\n" +
                                                                                 "                                                                                 ,value_0134\r\n" +
                                                                                 "                                                                                 ,value_0135\r\n" +
                                                                                 "                                                                                 ,value_0136\r\n" +
                                                                                 "                                                                                 ,value_0137\r\n" +
                                                                                 "                                                                                 ,value_0138\r\n" +
                                                                                 "                                                                                 ,value_0139\r\n" +
                                                                                 "                                                                                 ,value_0140\r\n" +
                                                                                 "                                                                                 ,value_0141\r\n" +
                                                                                 "                                                                                 ,value_0142\r\n" +
                                                                                 "                                                                                 ,value_0143\r\n" +
                                                                                 "                                                                                 ,value_0144\r\n" +
                                                                                 "                                                                                 ,value_0145\r\n" +
                                                                                 "                                                                                 ,value_0146\r\n" +
                                                                                 "                                                                                 ,value_0147\r\n" +
                                                                                 "                                                                                 ,value_0148\r\n" +
                                                                                 "                                                                                 ,value_0149\r\n" +
                                                                                 "                                                                                 ,value_0150\r\n" +
                                                                                 "                                                                                 ,value_0151\r\n" +
                                                                                 "                                                                                 ,value_0152\r\n" +
                                                                                 "                                                                                 ,value_0153\r\n" +
                                                                                 "                                                                                 ,value_0154\r\n" +
                                                                                 "                                                                                 ,value_0155\r\n" +
                                                                                 "                                                                                 ,value_0156\r\n" +
                                                                                 "                                                                                 ,value_0157\r\n" +
                                                                                 "                                                                                 ,value_0158\r\n" +
                                                                                 "                                                                                 ,value_0159\r\n" +
                                                                                 "                                                                                 ,value_0160\r\n" +
                                                                                 "                                                                                 ,value_0161\r\n" +
                                                                                 "                                                                                 ,value_0162\r\n" +
                                                                                 "                                                                                 ,value_0163\r\n" +
                                                                                 "                                                                                 ,value_0164\r\n" +
                                                                                 "                                                                                 ,value_0165\r\n" +
                                                                                 "                                                                                 ,value_0166\r\n" +
                                                                                 "                                                                                 ,value_0167\r\n" +
                                                                                 "                                                                                 ,value_0168\r\n" +
                                                                                 "                                                                                 ,value_0169\r\n" +
                                                                                 "                                                                                 ,value_0170\r\n" +
                                                                                 "                                                                                 ,value_0171\r\n" +
                                                                                 "                                                                                 ,value_0172\r\n" +
                                                                                 "                                                                                 ,value_0173\r\n" +
                                                                                 "                                                                                 ,value_0174\r\n" +
                                                                                 "                                                                                 ,value_0175\r\n" +
                                                                                 "                                                                                 ,value_0176\r\n" +
                                                                                 "                                                                                 ,value_0177\r\n" +
                                                                                 "                                                                                 ,value_0178\r\n" +
                                                                                 "                                                                                 ,value_0179\r\n" +
                                                                                 "                                                                                 ,value_0180\r\n" +
                                                                                 "                                                                                 ,value_0181\r\n" +
                                                                                 "                                                                                 ,value_0182\r\n" +
                                                                                 "                                                                                 ,value_0183\r\n" +
                                                                                 "                                                                                 ,value_0184\r\n" +
                                                                                 "                                                                                 ,value_0185\r\n" +
                                                                                 "                                                                                 ,value_0186\r\n" +
                                                                                 "                                                                                 ,value_0187\r\n" +
                                                                                 "                                                                                 ,value_0188\r\n" +
                                                                                 "                                                                                 ,value_0189\r\n" +
                                                                                 "                                                                                 ,value_0190\r\n" +
                                                                                 "                                                                                 ,value_0191\r\n" +
                                                                                 "                                                                                 ,value_0192\r\n" +
                                                                                 "                                                                                 ,value_0193\r\n" +
                                                                                 "                                                                                 ,value_0194\r\n" +
                                                                                 "                                                                                 ,value_0195\r\n" +
                                                                                 "                                                                                 ,value_0196\r\n" +
                                                                                 "                                                                                 ,value_0197\r\n" +
                                                                                 "                                                                                 ,value_0198\r\n" +
                                                                                 "                                                                                 ,value_0199\r\n" +
                                                                                 "                                                                                 ,value_0200\r\n" +
                                                                                 "                                                                                 ,value_0201\r\n" +
                                                                                 "                                                                                 ,value_0202\r\n" +
                                                                                 "                                                                                 ,value_0203\r\n" +
                                                                                 "                                                                                 ,value_0204\r\n" +
                                                                                 "                                                                                 ,value_0205\r\n" +
                                                                                 "                                                                                 ,value_0206\r\n" +
                                                                                 "                                                                                 ,value_0207\r\n" +
                                                                                 "                                                                                 ,value_0208\r\n" +
                                                                                 "                                                                                 ,value_0209\r\n" +
                                                                                 "                                                                                 ,value_0210\r\n" +
                                                                                 "                                                                                 ,value_0211\r\n" +
                                                                                 "                                                                                 ,value_0212\r\n" +
                                                                                 "                                                                                 ,value_0213\r\n" +
                                                                                 "                                                                                 ,value_0214\r\n" +
                                                                                 "                                                                                 ,value_0215\r\n" +
                                                                                 "                                                                                 ,value_0216\r\n" +
                                                                                 "                                                                                 ,value_0217\r\n" +
                                                                                 "                                                                                 ,value_0218\r\n" +
                                                                                 "                                                                                 ,value_0219\r\n" +
                                                                                 "                                                                                 ,value_0220\r\n" +
                                                                                 "                                                                                 ,value_0221\r\n" +
                                                                                 "                                                                                 ,value_0222\r\n" +
                                                                                 "                                                                                 ,value_0223\r\n" +
                                                                                 "                                                                                 ,value_0224\r\n" +
                                                                                 "                                                                                 ,value_0225\r\n" +
                                                                                 "                                                                                 ,value_0226\r\n" +
                                                                                 "                                                                                 ,value_0227\r\n" +
                                                                                 "                                                                                 ,value_0228\r\n" +
                                                                                 "                                                                                 ,value_0229\r\n" +
                                                                                 "                                                                                 ,value_0230\r\n" +
                                                                                 "                                                                                 ,value_0231\r\n" +
                                                                                 "                                                                                 ,value_0232\r\n" +
                                                                                 "                                                                                 ,value_0233\r\n" +
                                                                                 "                                                                                 ,value_0234\r\n" +
                                                                                 "                                                                                 ,value_0235\r\n" +
                                                                                 "                                                                                 ,value_0236\r\n" +
                                                                                 "                                                                                 ,value_0237\r\n" +
                                                                                 "                                                                                 ,value_0238\r\n" +
                                                                                 "                                                                                 ,value_0239\r\n" +
                                                                                 "                                                                                 ,value_0240\r\n" +
                                                                                 "                                                                                 ,value_0241\r\n" +
                                                                                 "                                                                                 ,value_0242\r\n" +
                                                                                 "                                                                                 ,value_0243\r\n" +
                                                                                 "                                                                                 ,value_0244\r\n" +
                                                                                 "                                                                                 ,value_0245\r\n" +
                                                                                 "                                                                                 ,value_0246\r\n" +
                                                                                 "                                                                                 ,value_0247\r\n" +
                                                                                 "                                                                                 ,value_0248\r\n" +
                                                                                 "                                                                                 ,value_0249\r\n" +
                                                                                 "                                                                                 ,value_0250\r\n" +
                                                                                 "                                                                                 ,value_0251\r\n" +
                                                                                 "                                                                                 ,value_0252\r\n" +
                                                                                 "                                                                                 ,value_0253\r\n" +
                                                                                 "                                                                                 ,value_0254\r\n" +
                                                                                 "                                                                                 ,value_0255\r\n" +
                                                                                 "                                                                                 ,value_0256\r\n" +
                                                                                 "                                                                                 ,value_1001\r\n" +
                                                                                 "                                                                                 ,value_1032\r\n" +
                                                                                 "                                                                                 ,value_1033\r\n" +
                                                                                 "                                                                                 ,value_1034\r\n" +
                                                                                 "                                                                                 ,value_1035\r\n" +
                                                                                 "                                                                                 ,value_1036\r\n" +
                                                                                 "                                                                                 ,value_1037\r\n" +
                                                                                 "                                                                                 ,value_1038\r\n" +
                                                                                 "                                                                                 ,value_1039\r\n" +
                                                                                 "                                                                                 ,value_1040\r\n" +
                                                                                 "                                                                                 ,value_1041\r\n" +
                                                                                 "                                                                                 ,value_1183\r\n" +
                                                                                 "                                                                                 ,value_1186\r\n" +
                                                                                 "                                                                                 ,value_1235\r\n" +
                                                                                 "                                                                                 ,value_1236\r\n" +
                                                                                 "                                                                                 ,value_1237\r\n" +
                                                                                 "                                                                                 ,value_1238\r\n" +
                                                                                 "                                                                                 ,value_1241\r\n" +
                                                                                 "                                                                                 ,value_1242\r\n" +
                                                                                 "                                                                                 ,value_1243\r\n" +
                                                                                 "                                                                                 ,value_1244\r\n" +
                                                                                 "                                                                                 ,value_1245\r\n" +
                                                                                 "                                                                                 ,value_1246\r\n" +
                                                                                 "                                                                                 ,value_1247\r\n" +
                                                                                 "                                                                                 ,value_1248\r\n" +
                                                                                 "                                                                                 ,value_1249\r\n" +
                                                                                 "                                                                                 ,value_1250\r\n" +
                                                                                 "                                                                                 ,value_1251\r\n" +
                                                                                 "                                                                                 ,value_1253\r\n" +
                                                                                 "                                                                                 ,value_1254\r\n" +
                                                                                 "                                                                                 ,value_1255\r\n" +
                                                                         "FROM     collection_data_day\r\n" +
                                                                         "WHERE    date_time >= ?\r\n" +
                                                                         "AND      date_time <= ?\r\n" +
                                                                         "UNION\r\n" +
                                                                         "SELECT   1000 AS low_system_id \r\n" +
                                                                                 "                                                                                 ,date_time\r\n" +
                                                                                 "                                                                                 ,value_0001\r\n" +
                                                                                 "                                                                                 ,value_0002\r\n" +
                                                                                 "                                                                                 ,value_0003\r\n" +
                                                                                 "                                                                                 ,value_0004\r\n" +
                                                                                 "                                                                                 ,value_0005\r\n" +
                                                                                 "                                                                                 ,value_0006\r\n" +
                                                                                 "                                                                                 ,value_0007\r\n" +
                                                                                 "                                                                                 ,value_0008\r\n" +
                                                                                 "                                                                                 ,value_0009\r\n" +
                                                                                 "                                                                                 ,value_0010\r\n" +
                                                                                 "                                                                                 ,value_0011\r\n" +
                                                                                 "                                                                                 ,value_0012\r\n" +
                                                                                 "                                                                                 ,value_0013\r\n" +
                                                                                 "                                                                                 ,value_0014\r\n" +
                                                                                 "                                                                                 ,value_0015\r\n" +
                                                                                 "                                                                                 ,value_0016\r\n" +
                                                                                 "                                                                                 ,value_0017\r\n" +
                                                                                 "                                                                                 ,value_0018\r\n" +
                                                                                 "                                                                                 ,value_0019\r\n" +
                                                                                 "                                                                                 ,value_0020\r\n" +
                                                                                 "                                                                                 ,value_0021\r\n" +
                                                                                 "                                                                                 ,value_0022\r\n" +
                                                                                 "                                                                                 ,value_0023\r\n" +
                                                                                 "                                                                                 ,value_0024\r\n" +
                                                                                 "                                                                                 ,value_0025\r\n" +
                                                                                 "                                                                                 ,value_0026\r\n" +
                                                                                 "                                                                                 ,value_0027\r\n" +
                                                                                 "                                                                                 ,value_0028\r\n" +
                                                                                 "                                                                                 ,value_0029\r\n" +
                                                                                 "                                                                                 ,value_0030\r\n" +
                                                                                 "                                                                                 ,value_0031\r\n" +
                                                                                 "                                                                                 ,value_0032\r\n" +
                                                                                 "                                                                                 ,value_0033\r\n" +
                                                                                 "                                                                                 ,value_0034\r\n" +
                                                                                 "                                                                                 ,value_0035\r\n" +
                                                                                 "                                                                                 ,value_0036\r\n" +
                                                                                 "                                                                                 ,value_0037\r\n" +
                                                                                 "                                                                                 ,value_0038\r\n" +
                                                                                 "                                                                                 ,value_0039\r\n" +
                                                                                 "                                                                                 ,value_0040\r\n" +
                                                                                 "                                                                                 ,value_0041\r\n" +
                                                                                 "                                                                                 ,value_0042\r\n" +
                                                                                 "                                                                                 ,value_0043\r\n" +
                                                                                 "                                                                                 ,value_0044\r\n" +
                                                                                 "                                                                                 ,value_0045\r\n" +
                                                                                 "                                                                                 ,value_0046\r\n" +
                                                                                 "                                                                                 ,value_0047\r\n" +
                                                                                 "                                                                                 ,value_0048\r\n" +
                                                                                 "                                                                                 ,value_0049\r\n" +
                                                                                 "                                                                                 ,value_0050\r\n" +
                                                                                 "                                                                                 ,value_0051\r\n" +
                                                                                 "                                                                                 ,value_0052\r\n" +
                                                                                 "                                                                                 ,value_0053\r\n" +
                                                                                 "                                                                                 ,value_0054\r\n" +
                                                                                 "                                                                                 ,value_0055\r\n" +
                                                                                 "                                                                                 ,value_0056\r\n" +
                                                                                 "                                                                                 ,value_0057\r\n" +
                                                                                 "                                                                                 ,value_0058\r\n" +
                                                                                 "                                                                                 ,value_0059\r\n" +
                                                                                 "                                                                                 ,value_0060\r\n" +
                                                                                 "                                                                                 ,value_0061\r\n" +
                                                                                 "                                                                                 ,value_0062\r\n" +
                                                                                 "                                                                                 ,value_0063\r\n" +
                                                                                 "                                                                                 ,value_0064\r\n" +
                                                                                 "                                                                                 ,value_0065\r\n" +
                                                                                 "                                                                                 ,value_0066\r\n" +
                                                                                 "                                                                                 ,value_0067\r\n" +
                                                                                 "                                                                                 ,value_0068\r\n" +
                                                                                 "                                                                                 ,value_0069\r\n" +
                                                                                 "                                                                                 ,value_0070\r\n" +
                                                                                 "                                                                                 ,value_0071\r\n" +
                                                                                 "                                                                                 ,value_0072\r\n" +
                                                                                 "                                                                                 ,value_0073\r\n" +
                                                                                 "                                                                                 ,value_0074\r\n" +
                                                                                 "                                                                                 ,value_0075\r\n" +
                                                                                 "                                                                                 ,value_0076\r\n" +
                                                                                 "                                                                                 ,value_0077\r\n" +
                                                                                 "                                                                                 ,value_0078\r\n" +
                                                                                 "                                                                                 ,value_0079\r\n" +
                                                                                 "                                                                                 ,value_0080\r\n" +
                                                                                 "                                                                                 ,value_0081\r\n" +
                                                                                 "                                                                                 ,value_0082\r\n" +
                                                                                 "                                                                                 ,value_0083\r\n" +
                                                                                 "                                                                                 ,value_0084\r\n" +
                                                                                 "                                                                                 ,value_0085\r\n" +
                                                                                 "                                                                                 ,value_0086\r\n" +
                                                                                 "                                                                                 ,value_0087\r\n" +
                                                                                 "                                                                                 ,value_0088\r\n" +
                                                                                 "                                                                                 ,value_0089\r\n" +
                                                                                 "                                                                                 ,value_0090\r\n" +
                                                                                 "                                                                                 ,value_0091\r\n" +
                                                                                 "                                                                                 ,value_0092\r\n" +
                                                                                 "                                                                                 ,value_0093\r\n" +
                                                                                 "                                                                                 ,value_0094\r\n" +
                                                                                 "                                                                                 ,value_0095\r\n" +
                                                                                 "                                                                                 ,value_0096\r\n" +
                                                                                 "                                                                                 ,value_0097\r\n" +
                                                                                 "                                                                                 ,value_0098\r\n" +
                                                                                 "                                                                                 ,value_0099\r\n" +
                                                                                 "                                                                                 ,value_0100\r\n" +
                                                                                 "                                                                                 ,value_0101\r\n" +
                                                                                 "                                                                                 ,value_0102\r\n" +
                                                                                 "                                                                                 ,value_0103\r\n" +
                                                                                 "                                                                                 ,value_0104\r\n" +
                                                                                 "                                                                                 ,value_0105\r\n" +
                                                                                 "                                                                                 ,value_0106\r\n" +
                                                                                 "                                                                                 ,value_0107\r\n" +
                                                                                 "                                                                                 ,value_0108\r\n" +
                                                                                 "                                                                                 ,value_0109\r\n" +
                                                                                 "                                                                                 ,value_0110\r\n" +
                                                                                 "                                                                                 ,value_0111\r\n" +
                                                                                 "                                                                                 ,value_0112\r\n" +
                                                                                 "                                                                                 ,value_0113\r\n" +
                                                                                 "                                                                                 ,value_0114\r\n" +
                                                                                 "                                                                                 ,value_0115\r\n" +
                                                                                 "                                                                                 ,value_0116\r\n" +
                                                                                 "                                                                                 ,value_0117\r\n" +
                                                                                 "                                                                                 ,value_0118\r\n" +
                                                                                 "                                                                                 ,value_0119\r\n" +
                                                                                 "                                                                                 ,value_0120\r\n" +
                                                                                 "                                                                                 ,value_0121\r\n" +
                                                                                 "                                                                                 ,value_0122\r\n" +
                                                                                 "                                                                                 ,value_0123\r\n" +
                                                                                 "                                                                                 ,value_0124\r\n" +
                                                                                 "                                                                                 ,value_0125\r\n" +
                                                                                 "                                                                                 ,value_0126\r\n" +
                                                                                 "                                                                                 ,value_0127\r\n" +
                                                                                 "                                                                                 ,value_0128\r\n" +
                                                                                 "                                                                                 ,value_0129\r\n" +
                                                                                 "                                                                                 ,value_0130\r\n" +
                                                                                 "                                                                                 ,value_0131\r\n" +
                                                                                 "                                                                                 ,value_0132\r\n" +
                                                                                 "                                                                                 ,value_0133\r\n" +
                                                                                 "                                                                                 ,value_0134\r\n" +
                                                                                 "                                                                                 ,value_0135\r\n" +
                                                                                 "                                                                                 ,value_0136\r\n" +
                                                                                 "                                                                                 ,value_0137\r\n" +
                                                                                 "                                                                                 ,value_0138\r\n" +
                                                                                 "                                                                                 ,value_0139\r\n" +
                                                                                 "                                                                                 ,value_0140\r\n" +
                                                                                 "                                                                                 ,value_0141\r\n" +
                                                                                 "                                                                                 ,value_0142\r\n" +
                                                                                 "                                                                                 ,value_0143\r\n" +
                                                                                 "                                                                                 ,value_0144\r\n" +
                                                                                 "                                                                                 ,value_0145\r\n" +
                                                                                 "                                                                                 ,value_0146\r\n" +
                                                                                 "                                                                                 ,value_0147\r\n" +
                                                                                 "                                                                                 ,value_0148\r\n" +
                                                                                 "                                                                                 ,value_0149\r\n" +
                                                                                 "                                                                                 ,value_0150\r\n" +
                                                                                 "                                                                                 ,value_0151\r\n" +
                                                                                 "                                                                                 ,value_0152\r\n" +
                                                                                 "                                                                                 ,value_0153\r\n" +
                                                                                 "                                                                                 ,value_0154\r\n" +
                                                                                 "                                                                                 ,value_0155\r\n" +
                                                                                 "                                                                                 ,value_0156\r\n" +
                                                                                 "                                                                                 ,value_0157\r\n" +
                                                                                 "                                                                                 ,value_0158\r\n" +
                                                                                 "                                                                                 ,value_0159\r\n" +
                                                                                 "                                                                                 ,value_0160\r\n" +
                                                                                 "                                                                                 ,value_0161\r\n" +
                                                                                 "                                                                                 ,value_0162\r\n" +
                                                                                 "                                                                                 ,value_0163\r\n" +
                                                                                 "                                                                                 ,value_0164\r\n" +
                                                                                 "                                                                                 ,value_0165\r\n" +
                                                                                 "                                                                                 ,value_0166\r\n" +
                                                                                 "                                                                                 ,value_0167\r\n" +
                                                                                 "                                                                                 ,value_0168\r\n" +
                                                                                 "                                                                                 ,value_0169\r\n" +
                                                                                 "                                                                                 ,value_0170\r\n" +
                                                                                 "                                                                                 ,value_0171\r\n" +
                                                                                 "                                                                                 ,value_0172\r\n" +
                                                                                 "                                                                                 ,value_0173\r\n" +
                                                                                 "                                                                                 ,value_0174\r\n" +
                                                                                 "                                                                                 ,value_0175\r\n" +
                                                                                 "                                                                                 ,value_0176\r\n" +
                                                                                 "                                                                                 ,value_0177\r\n" +
                                                                                 "                                                                                 ,value_0178\r\n" +
                                                                                 "                                                                                 ,value_0179\r\n" +
                                                                                 "                                                                                 ,value_0180\r\n" +
                                                                                 "                                                                                 ,value_0181\r\n" +
                                                                                 "                                                                                 ,value_0182\r\n" +
                                                                                 "                                                                                 ,value_0183\r\n" +
                                                                                 "                                                                                 ,value_0184\r\n" +
                                                                                 "                                                                                 ,value_0185\r\n" +
                                                                                 "                                                                                 ,value_0186\r\n" +
                                                                                 "                                                                                 ,value_0187\r\n" +
                                                                                 "                                                                                 ,value_0188\r\n" +
                                                                                 "                                                                                 ,value_0189\r\n" +
                                                                                 "                                                                                 ,value_0190\r\n" +
                                                                                 "                                                                                 ,value_0191\r\n" +
                                                                                 "                                                                                 ,value_0192\r\n" +
                                                                                 "                                                                                 ,value_0193\r\n" +
                                                                                 "                                                                                 ,value_0194\r\n" +
                                                                                 "                                                                                 ,value_0195\r\n" +
                                                                                 "                                                                                 ,value_0196\r\n" +
                                                                                 "                                                                                 ,value_0197\r\n" +
                                                                                 "                                                                                 ,value_0198\r\n" +
                                                                                 "                                                                                 ,value_0199\r\n" +
                                                                                 "                                                                                 ,value_0200\r\n" +
                                                                                 "                                                                                 ,value_0201\r\n" +
                                                                                 "                                                                                 ,value_0202\r\n" +
                                                                                 "                                                                                 ,value_0203\r\n" +
                                                                                 "                                                                                 ,value_0204\r\n" +
                                                                                 "                                                                                 ,value_0205\r\n" +
                                                                                 "                                                                                 ,value_0206\r\n" +
                                                                                 "                                                                                 ,value_0207\r\n" +
                                                                                 "                                                                                 ,value_0208\r\n" +
                                                                                 "                                                                                 ,value_0209\r\n" +
                                                                                 "                                                                                 ,value_0210\r\n" +
                                                                                 "                                                                                 ,value_0211\r\n" +
                                                                                 "                                                                                 ,value_0212\r\n" +
                                                                                 "                                                                                 ,value_0213\r\n" +
                                                                                 "                                                                                 ,value_0214\r\n" +
                                                                                 "                                                                                 ,value_0215\r\n" +
                                                                                 "                                                                                 ,value_0216\r\n" +
                                                                                 "                                                                                 ,value_0217\r\n" +
                                                                                 "                                                                                 ,value_0218\r\n" +
                                                                                 "                                                                                 ,value_0219\r\n" +
                                                                                 "                                                                                 ,value_0220\r\n" +
                                                                                 "                                                                                 ,value_0221\r\n" +
                                                                                 "                                                                                 ,value_0222\r\n" +
                                                                                 "                                                                                 ,value_0223\r\n" +
                                                                                 "                                                                                 ,value_0224\r\n" +
                                                                                 "                                                                                 ,value_0225\r\n" +
                                                                                 "                                                                                 ,value_0226\r\n" +
                                                                                 "                                                                                 ,value_0227\r\n" +
                                                                                 "                                                                                 ,value_0228\r\n" +
                                                                                 "                                                                                 ,value_0229\r\n" +
                                                                                 "                                                                                 ,value_0230\r\n" +
                                                                                 "                                                                                 ,value_0231\r\n" +
                                                                                 "                                                                                 ,value_0232\r\n" +
                                                                                 "                                                                                 ,value_0233\r\n" +
                                                                                 "                                                                                 ,value_0234\r\n" +
                                                                                 "                                                                                 ,value_0235\r\n" +
                                                                                 "                                                                                 ,value_0236\r\n" +
                                                                                 "                                                                                 ,value_0237\r\n" +
                                                                                 "                                                                                 ,value_0238\r\n" +
                                                                                 "                                                                                 ,value_0239\r\n" +
                                                                                 "                                                                                 ,value_0240\r\n" +
                                                                                 "                                                                                 ,value_0241\r\n" +
                                                                                 "                                                                                 ,value_0242\r\n" +
                                                                                 "                                                                                 ,value_0243\r\n" +
                                                                                 "                                                                                 ,value_0244\r\n" +
                                                                                 "                                                                                 ,value_0245\r\n" +
                                                                                 "                                                                                 ,value_0246\r\n" +
                                                                                 "                                                                                 ,value_0247\r\n" +
                                                                                 "                                                                                 ,value_0248\r\n" +
                                                                                 "                                                                                 ,value_0249\r\n" +
                                                                                 "                                                                                 ,value_0250\r\n" +
                                                                                 "                                                                                 ,value_0251\r\n" +
                                                                                 "                                                                                 ,value_0252\r\n" +
                                                                                 "                                                                                 ,value_0253\r\n" +
                                                                                 "                                                                                 ,value_0254\r\n" +
                                                                                 "                                                                                 ,value_0255\r\n" +
                                                                                 "                                                                                 ,value_0256\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                         "FROM     manual_data_day\r\n" +
                                                                         "WHERE    date_time >= ?\r\n" +
                                                                         "AND      date_time <= ?\r\n" +
                                                                         "UNION\r\n" +
                                                                         "SELECT   1001 AS low_system_id \r\n" +
                                                                                 "                                                                                 ,date_time\r\n" +
                                                                                 "                                                                                 ,value_0001\r\n" +
                                                                                 "                                                                                 ,value_0002\r\n" +
                                                                                 "                                                                                 ,value_0003\r\n" +
                                                                                 "                                                                                 ,value_0004\r\n" +
                                                                                 "                                                                                 ,value_0005\r\n" +
                                                                                 "                                                                                 ,value_0006\r\n" +
                                                                                 "                                                                                 ,value_0007\r\n" +
                                                                                 "                                                                                 ,value_0008\r\n" +
                                                                                 "                                                                                 ,value_0009\r\n" +
                                                                                 "                                                                                 ,value_0010\r\n" +
                                                                                 "                                                                                 ,value_0011\r\n" +
                                                                                 "                                                                                 ,value_0012\r\n" +
                                                                                 "                                                                                 ,value_0013\r\n" +
                                                                                 "                                                                                 ,value_0014\r\n" +
                                                                                 "                                                                                 ,value_0015\r\n" +
                                                                                 "                                                                                 ,value_0016\r\n" +
                                                                                 "                                                                                 ,value_0017\r\n" +
                                                                                 "                                                                                 ,value_0018\r\n" +
                                                                                 "                                                                                 ,value_0019\r\n" +
                                                                                 "                                                                                 ,value_0020\r\n" +
                                                                                 "                                                                                 ,value_0021\r\n" +
                                                                                 "                                                                                 ,value_0022\r\n" +
                                                                                 "                                                                                 ,value_0023\r\n" +
                                                                                 "                                                                                 ,value_0024\r\n" +
                                                                                 "                                                                                 ,value_0025\r\n" +
                                                                                 "                                                                                 ,value_0026\r\n" +
                                                                                 "                                                                                 ,value_0027\r\n" +
                                                                                 "                                                                                 ,value_0028\r\n" +
                                                                                 "                                                                                 ,value_0029\r\n" +
                                                                                 "                                                                                 ,value_0030\r\n" +
                                                                                 "                                                                                 ,value_0031\r\n" +
                                                                                 "                                                                                 ,value_0032\r\n" +
                                                                                 "                                                                                 ,value_0033\r\n" +
                                                                                 "                                                                                 ,value_0034\r\n" +
                                                                                 "                                                                                 ,value_0035\r\n" +
                                                                                 "                                                                                 ,value_0036\r\n" +
                                                                                 "                                                                                 ,value_0037\r\n" +
                                                                                 "                                                                                 ,value_0038\r\n" +
                                                                                 "                                                                                 ,value_0039\r\n" +
                                                                                 "                                                                                 ,value_0040\r\n" +
                                                                                 "                                                                                 ,value_0041\r\n" +
                                                                                 "                                                                                 ,value_0042\r\n" +
                                                                                 "                                                                                 ,value_0043\r\n" +
                                                                                 "                                                                                 ,value_0044\r\n" +
                                                                                 "                                                                                 ,value_0045\r\n" +
                                                                                 "                                                                                 ,value_0046\r\n" +
                                                                                 "                                                                                 ,value_0047\r\n" +
                                                                                 "                                                                                 ,value_0048\r\n" +
                                                                                 "                                                                                 ,value_0049\r\n" +
                                                                                 "                                                                                 ,value_0050\r\n" +
                                                                                 "                                                                                 ,value_0051\r\n" +
                                                                                 "                                                                                 ,value_0052\r\n" +
                                                                                 "                                                                                 ,value_0053\r\n" +
                                                                                 "                                                                                 ,value_0054\r\n" +
                                                                                 "                                                                                 ,value_0055\r\n" +
                                                                                 "                                                                                 ,value_0056\r\n" +
                                                                                 "                                                                                 ,value_0057\r\n" +
                                                                                 "                                                                                 ,value_0058\r\n" +
                                                                                 "                                                                                 ,value_0059\r\n" +
                                                                                 "                                                                                 ,value_0060\r\n" +
                                                                                 "                                                                                 ,value_0061\r\n" +
                                                                                 "                                                                                 ,value_0062\r\n" +
                                                                                 "                                                                                 ,value_0063\r\n" +
                                                                                 "                                                                                 ,value_0064\r\n" +
                                                                                 "                                                                                 ,value_0065\r\n" +
                                                                                 "                                                                                 ,value_0066\r\n" +
                                                                                 "                                                                                 ,value_0067\r\n" +
                                                                                 "                                                                                 ,value_0068\r\n" +
                                                                                 "                                                                                 ,value_0069\r\n" +
                                                                                 "                                                                                 ,value_0070\r\n" +
                                                                                 "                                                                                 ,value_0071\r\n" +
                                                                                 "                                                                                 ,value_0072\r\n" +
                                                                                 "                                                                                 ,value_0073\r\n" +
                                                                                 "                                                                                 ,value_0074\r\n" +
                                                                                 "                                                                                 ,value_0075\r\n" +
                                                                                 "                                                                                 ,value_0076\r\n" +
                                                                                 "                                                                                 ,value_0077\r\n" +
                                                                                 "                                                                                 ,value_0078\r\n" +
                                                                                 "                                                                                 ,value_0079\r\n" +
                                                                                 "                                                                                 ,value_0080\r\n" +
                                                                                 "                                                                                 ,value_0081\r\n" +
                                                                                 "                                                                                 ,value_0082\r\n" +
                                                                                 "                                                                                 ,value_0083\r\n" +
                                                                                 "                                                                                 ,value_0084\r\n" +
                                                                                 "                                                                                 ,value_0085\r\n" +
                                                                                 "                                                                                 ,value_0086\r\n" +
                                                                                 "                                                                                 ,value_0087\r\n" +
                                                                                 "                                                                                 ,value_0088\r\n" +
                                                                                 "                                                                                 ,value_0089\r\n" +
                                                                                 "                                                                                 ,value_0090\r\n" +
                                                                                 "                                                                                 ,value_0091\r\n" +
                                                                                 "                                                                                 ,value_0092\r\n" +
                                                                                 "                                                                                 ,value_0093\r\n" +
                                                                                 "                                                                                 ,value_0094\r\n" +
                                                                                 "                                                                                 ,value_0095\r\n" +
                                                                                 "                                                                                 ,value_0096\r\n" +
                                                                                 "                                                                                 ,value_0097\r\n" +
                                                                                 "                                                                                 ,value_0098\r\n" +
                                                                                 "                                                                                 ,value_0099\r\n" +
                                                                                 "                                                                                 ,value_0100\r\n" +
                                                                                 "                                                                                 ,value_0101\r\n" +
                                                                                 "                                                                                 ,value_0102\r\n" +
                                                                                 "                                                                                 ,value_0103\r\n" +
                                                                                 "                                                                                 ,value_0104\r\n" +
                                                                                 "                                                                                 ,value_0105\r\n" +
                                                                                 "                                                                                 ,value_0106\r\n" +
                                                                                 "                                                                                 ,value_0107\r\n" +
                                                                                 "                                                                                 ,value_0108\r\n" +
                                                                                 "                                                                                 ,value_0109\r\n" +
                                                                                 "                                                                                 ,value_0110\r\n" +
                                                                                 "                                                                                 ,value_0111\r\n" +
                                                                                 "                                                                                 ,value_0112\r\n" +
                                                                                 "                                                                                 ,value_0113\r\n" +
                                                                                 "                                                                                 ,value_0114\r\n" +
                                                                                 "                                                                                 ,value_0115\r\n" +
                                                                                 "                                                                                 ,value_0116\r\n" +
                                                                                 "                                                                                 ,value_0117\r\n" +
                                                                                 "                                                                                 ,value_0118\r\n" +
                                                                                 "                                                                                 ,value_0119\r\n" +
                                                                                 "                                                                                 ,value_0120\r\n" +
                                                                                 "                                                                                 ,value_0121\r\n" +
                                                                                 "                                                                                 ,value_0122\r\n" +
                                                                                 "                                                                                 ,value_0123\r\n" +
                                                                                 "                                                                                 ,value_0124\r\n" +
                                                                                 "                                                                                 ,value_0125\r\n" +
                                                                                 "                                                                                 ,value_0126\r\n" +
                                                                                 "                                                                                 ,value_0127\r\n" +
                                                                                 "                                                                                 ,value_0128\r\n" +
                                                                                 "                                                                                 ,value_0129\r\n" +
                                                                                 "                                                                                 ,value_0130\r\n" +
                                                                                 "                                                                                 ,value_0131\r\n" +
                                                                                 "                                                                                 ,value_0132\r\n" +
                                                                                 "                                                                                 ,value_0133\r\n" +
                                                                                 "                                                                                 ,value_0134\r\n" +
                                                                                 "                                                                                 ,value_0135\r\n" +
                                                                                 "                                                                                 ,value_0136\r\n" +
                                                                                 "                                                                                 ,value_0137\r\n" +
                                                                                 "                                                                                 ,value_0138\r\n" +
                                                                                 "                                                                                 ,value_0139\r\n" +
                                                                                 "                                                                                 ,value_0140\r\n" +
                                                                                 "                                                                                 ,value_0141\r\n" +
                                                                                 "                                                                                 ,value_0142\r\n" +
                                                                                 "                                                                                 ,value_0143\r\n" +
                                                                                 "                                                                                 ,value_0144\r\n" +
                                                                                 "                                                                                 ,value_0145\r\n" +
                                                                                 "                                                                                 ,value_0146\r\n" +
                                                                                 "                                                                                 ,value_0147\r\n" +
                                                                                 "                                                                                 ,value_0148\r\n" +
                                                                                 "                                                                                 ,value_0149\r\n" +
                                                                                 "                                                                                 ,value_0150\r\n" +
                                                                                 "                                                                                 ,value_0151\r\n" +
                                                                                 "                                                                                 ,value_0152\r\n" +
                                                                                 "                                                                                 ,value_0153\r\n" +
                                                                                 "                                                                                 ,value_0154\r\n" +
                                                                                 "                                                                                 ,value_0155\r\n" +
                                                                                 "                                                                                 ,value_0156\r\n" +
                                                                                 "                                                                                 ,value_0157\r\n" +
                                                                                 "                                                                                 ,value_0158\r\n" +
                                                                                 "                                                                                 ,value_0159\r\n" +
                                                                                 "                                                                                 ,value_0160\r\n" +
                                                                                 "                                                                                 ,value_0161\r\n" +
                                                                                 "                                                                                 ,value_0162\r\n" +
                                                                                 "                                                                                 ,value_0163\r\n" +
                                                                                 "                                                                                 ,value_0164\r\n" +
                                                                                 "                                                                                 ,value_0165\r\n" +
                                                                                 "                                                                                 ,value_0166\r\n" +
                                                                                 "                                                                                 ,value_0167\r\n" +
                                                                                 "                                                                                 ,value_0168\r\n" +
                                                                                 "                                                                                 ,value_0169\r\n" +
                                                                                 "                                                                                 ,value_0170\r\n" +
                                                                                 "                                                                                 ,value_0171\r\n" +
                                                                                 "                                                                                 ,value_0172\r\n" +
                                                                                 "                                                                                 ,value_0173\r\n" +
                                                                                 "                                                                                 ,value_0174\r\n" +
                                                                                 "                                                                                 ,value_0175\r\n" +
                                                                                 "                                                                                 ,value_0176\r\n" +
                                                                                 "                                                                                 ,value_0177\r\n" +
                                                                                 "                                                                                 ,value_0178\r\n" +
                                                                                 "                                                                                 ,value_0179\r\n" +
                                                                                 "                                                                                 ,value_0180\r\n" +
                                                                                 "                                                                                 ,value_0181\r\n" +
                                                                                 "                                                                                 ,value_0182\r\n" +
                                                                                 "                                                                                 ,value_0183\r\n" +
                                                                                 "                                                                                 ,value_0184\r\n" +
                                                                                 "                                                                                 ,value_0185\r\n" +
                                                                                 "                                                                                 ,value_0186\r\n" +
                                                                                 "                                                                                 ,value_0187\r\n" +
                                                                                 "                                                                                 ,value_0188\r\n" +
                                                                                 "                                                                                 ,value_0189\r\n" +
                                                                                 "                                                                                 ,value_0190\r\n" +
                                                                                 "                                                                                 ,value_0191\r\n" +
                                                                                 "                                                                                 ,value_0192\r\n" +
                                                                                 "                                                                                 ,value_0193\r\n" +
                                                                                 "                                                                                 ,value_0194\r\n" +
                                                                                 "                                                                                 ,value_0195\r\n" +
                                                                                 "                                                                                 ,value_0196\r\n" +
                                                                                 "                                                                                 ,value_0197\r\n" +
                                                                                 "                                                                                 ,value_0198\r\n" +
                                                                                 "                                                                                 ,value_0199\r\n" +
                                                                                 "                                                                                 ,value_0200\r\n" +
                                                                                 "                                                                                 ,value_0201\r\n" +
                                                                                 "                                                                                 ,value_0202\r\n" +
                                                                                 "                                                                                 ,value_0203\r\n" +
                                                                                 "                                                                                 ,value_0204\r\n" +
                                                                                 "                                                                                 ,value_0205\r\n" +
                                                                                 "                                                                                 ,value_0206\r\n" +
                                                                                 "                                                                                 ,value_0207\r\n" +
                                                                                 "                                                                                 ,value_0208\r\n" +
                                                                                 "                                                                                 ,value_0209\r\n" +
                                                                                 "                                                                                 ,value_0210\r\n" +
                                                                                 "                                                                                 ,value_0211\r\n" +
                                                                                 "                                                                                 ,value_0212\r\n" +
                                                                                 "                                                                                 ,value_0213\r\n" +
                                                                                 "                                                                                 ,value_0214\r\n" +
                                                                                 "                                                                                 ,value_0215\r\n" +
                                                                                 "                                                                                 ,value_0216\r\n" +
                                                                                 "                                                                                 ,value_0217\r\n" +
                                                                                 "                                                                                 ,value_0218\r\n" +
                                                                                 "                                                                                 ,value_0219\r\n" +
                                                                                 "                                                                                 ,value_0220\r\n" +
                                                                                 "                                                                                 ,value_0221\r\n" +
                                                                                 "                                                                                 ,value_0222\r\n" +
                                                                                 "                                                                                 ,value_0223\r\n" +
                                                                                 "                                                                                 ,value_0224\r\n" +
                                                                                 "                                                                                 ,value_0225\r\n" +
                                                                                 "                                                                                 ,value_0226\r\n" +
                                                                                 "                                                                                 ,value_0227\r\n" +
                                                                                 "                                                                                 ,value_0228\r\n" +
                                                                                 "                                                                                 ,value_0229\r\n" +
                                                                                 "                                                                                 ,value_0230\r\n" +
                                                                                 "                                                                                 ,value_0231\r\n" +
                                                                                 "                                                                                 ,value_0232\r\n" +
                                                                                 "                                                                                 ,value_0233\r\n" +
                                                                                 "                                                                                 ,value_0234\r\n" +
                                                                                 "                                                                                 ,value_0235\r\n" +
                                                                                 "                                                                                 ,value_0236\r\n" +
                                                                                 "                                                                                 ,value_0237\r\n" +
                                                                                 "                                                                                 ,value_0238\r\n" +
                                                                                 "                                                                                 ,value_0239\r\n" +
                                                                                 "                                                                                 ,value_0240\r\n" +
                                                                                 "                                                                                 ,value_0241\r\n" +
                                                                                 "                                                                                 ,value_0242\r\n" +
                                                                                 "                                                                                 ,value_0243\r\n" +
                                                                                 "                                                                                 ,value_0244\r\n" +
                                                                                 "                                                                                 ,value_0245\r\n" +
                                                                                 "                                                                                 ,value_0246\r\n" +
                                                                                 "                                                                                 ,value_0247\r\n" +
                                                                                 "                                                                                 ,value_0248\r\n" +
                                                                                 "                                                                                 ,value_0249\r\n" +
                                                                                 "                                                                                 ,value_0250\r\n" +
                                                                                 "                                                                                 ,value_0251\r\n" +
                                                                                 "                                                                                 ,value_0252\r\n" +
                                                                                 "                                                                                 ,value_0253\r\n" +
                                                                                 "                                                                                 ,value_0254\r\n" +
                                                                                 "                                                                                 ,value_0255\r\n" +
                                                                                 "                                                                                 ,value_0256\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                         "FROM     timezone_data_day\r\n" +
                                                                         "WHERE    date_time >= ?\r\n" +
                                                                         "AND      date_time <= ?\r\n" +
                                                                         "UNION\r\n" +
                                                                         "SELECT   1002 AS low_system_id \r\n" +
                                                                                 "                                                                                 ,date_time\r\n" +
                                                                                 "                                                                                 ,value_0001\r\n" +
                                                                                 "                                                                                 ,value_0002\r\n" +
                                                                                 "                                                                                 ,value_0003\r\n" +
                                                                                 "                                                                                 ,value_0004\r\n" +
                                                                                 "                                                                                 ,value_0005\r\n" +
                                                                                 "                                                                                 ,value_0006\r\n" +
                                                                                 "                                                                                 ,value_0007\r\n" +
                                                                                 "                                                                                 ,value_0008\r\n" +
                                                                                 "                                                                                 ,value_0009\r\n" +
                                                                                 "                                                                                 ,value_0010\r\n" +
                                                                                 "                                                                                 ,value_0011\r\n" +
                                                                                 "                                                                                 ,value_0012\r\n" +
                                                                                 "                                                                                 ,value_0013\r\n" +
                                                                                 "                                                                                 ,value_0014\r\n" +
                                                                                 "                                                                                 ,value_0015\r\n" +
                                                                                 "                                                                                 ,value_0016\r\n" +
                                                                                 "                                                                                 ,value_0017\r\n" +
                                                                                 "                                                                                 ,value_0018\r\n" +
                                                                                 "                                                                                 ,value_0019\r\n" +
                                                                                 "                                                                                 ,value_0020\r\n" +
                                                                                 "                                                                                 ,value_0021\r\n" +
                                                                                 "                                                                                 ,value_0022\r\n" +
                                                                                 "                                                                                 ,value_0023\r\n" +
                                                                                 "                                                                                 ,value_0024\r\n" +
                                                                                 "                                                                                 ,value_0025\r\n" +
                                                                                 "                                                                                 ,value_0026\r\n" +
                                                                                 "                                                                                 ,value_0027\r\n" +
                                                                                 "                                                                                 ,value_0028\r\n" +
                                                                                 "                                                                                 ,value_0029\r\n" +
                                                                                 "                                                                                 ,value_0030\r\n" +
                                                                                 "                                                                                 ,value_0031\r\n" +
                                                                                 "                                                                                 ,value_0032\r\n" +
                                                                                 "                                                                                 ,value_0033\r\n" +
                                                                                 "                                                                                 ,value_0034\r\n" +
                                                                                 "                                                                                 ,value_0035\r\n" +
                                                                                 "                                                                                 ,value_0036\r\n" +
                                                                                 "                                                                                 ,value_0037\r\n" +
                                                                                 "                                                                                 ,value_0038\r\n" +
                                                                                 "                                                                                 ,value_0039\r\n" +
                                                                                 "                                                                                 ,value_0040\r\n" +
                                                                                 "                                                                                 ,value_0041\r\n" +
                                                                                 "                                                                                 ,value_0042\r\n" +
                                                                                 "                                                                                 ,value_0043\r\n" +
                                                                                 "                                                                                 ,value_0044\r\n" +
                                                                                 "                                                                                 ,value_0045\r\n" +
                                                                                 "                                                                                 ,value_0046\r\n" +
                                                                                 "                                                                                 ,value_0047\r\n" +
                                                                                 "                                                                                 ,value_0048\r\n" +
                                                                                 "                                                                                 ,value_0049\r\n" +
                                                                                 "                                                                                 ,value_0050\r\n" +
                                                                                 "                                                                                 ,value_0051\r\n" +
                                                                                 "                                                                                 ,value_0052\r\n" +
                                                                                 "                                                                                 ,value_0053\r\n" +
                                                                                 "                                                                                 ,value_0054\r\n" +
                                                                                 "                                                                                 ,value_0055\r\n" +
                                                                                 "                                                                                 ,value_0056\r\n" +
                                                                                 "                                                                                 ,value_0057\r\n" +
                                                                                 "                                                                                 ,value_0058\r\n" +
                                                                                 "                                                                                 ,value_0059\r\n" +
                                                                                 "                                                                                 ,value_0060\r\n" +
                                                                                 "                                                                                 ,value_0061\r\n" +
                                                                                 "                                                                                 ,value_0062\r\n" +
                                                                                 "                                                                                 ,value_0063\r\n" +
                                                                                 "                                                                                 ,value_0064\r\n" +
                                                                                 "                                                                                 ,value_0065\r\n" +
                                                                                 "                                                                                 ,value_0066\r\n" +
                                                                                 "                                                                                 ,value_0067\r\n" +
                                                                                 "                                                                                 ,value_0068\r\n" +
                                                                                 "                                                                                 ,value_0069\r\n" +
                                                                                 "                                                                                 ,value_0070\r\n" +
                                                                                 "                                                                                 ,value_0071\r\n" +
                                                                                 "                                                                                 ,value_0072\r\n" +
                                                                                 "                                                                                 ,value_0073\r\n" +
                                                                                 "                                                                                 ,value_0074\r\n" +
                                                                                 "                                                                                 ,value_0075\r\n" +
                                                                                 "                                                                                 ,value_0076\r\n" +
                                                                                 "                                                                                 ,value_0077\r\n" +
                                                                                 "                                                                                 ,value_0078\r\n" +
                                                                                 "                                                                                 ,value_0079\r\n" +
                                                                                 "                                                                                 ,value_0080\r\n" +
                                                                                 "                                                                                 ,value_0081\r\n" +
                                                                                 "                                                                                 ,value_0082\r\n" +
                                                                                 "                                                                                 ,value_0083\r\n" +
                                                                                 "                                                                                 ,value_0084\r\n" +
                                                                                 "                                                                                 ,value_0085\r\n" +
                                                                                 "                                                                                 ,value_0086\r\n" +
                                                                                 "                                                                                 ,value_0087\r\n" +
                                                                                 "                                                                                 ,value_0088\r\n" +
                                                                                 "                                                                                 ,value_0089\r\n" +
                                                                                 "                                                                                 ,value_0090\r\n" +
                                                                                 "                                                                                 ,value_0091\r\n" +
                                                                                 "                                                                                 ,value_0092\r\n" +
                                                                                 "                                                                                 ,value_0093\r\n" +
                                                                                 "                                                                                 ,value_0094\r\n" +
                                                                                 "                                                                                 ,value_0095\r\n" +
                                                                                 "                                                                                 ,value_0096\r\n" +
                                                                                 "                                                                                 ,value_0097\r\n" +
                                                                                 "                                                                                 ,value_0098\r\n" +
                                                                                 "                                                                                 ,value_0099\r\n" +
                                                                                 "                                                                                 ,value_0100\r\n" +
                                                                                 "                                                                                 ,value_0101\r\n" +
                                                                                 "                                                                                 ,value_0102\r\n" +
                                                                                 "                                                                                 ,value_0103\r\n" +
                                                                                 "                                                                                 ,value_0104\r\n" +
                                                                                 "                                                                                 ,value_0105\r\n" +
                                                                                 "                                                                                 ,value_0106\r\n" +
                                                                                 "                                                                                 ,value_0107\r\n" +
                                                                                 "                                                                                 ,value_0108\r\n" +
                                                                                 "                                                                                 ,value_0109\r\n" +
                                                                                 "                                                                                 ,value_0110\r\n" +
                                                                                 "                                                                                 ,value_0111\r\n" +
                                                                                 "                                                                                 ,value_0112\r\n" +
                                                                                 "                                                                                 ,value_0113\r\n" +
                                                                                 "                                                                                 ,value_0114\r\n" +
                                                                                 "                                                                                 ,value_0115\r\n" +
                                                                                 "                                                                                 ,value_0116\r\n" +
                                                                                 "                                                                                 ,value_0117\r\n" +
                                                                                 "                                                                                 ,value_0118\r\n" +
                                                                                 "                                                                                 ,value_0119\r\n" +
                                                                                 "                                                                                 ,value_0120\r\n" +
                                                                                 "                                                                                 ,value_0121\r\n" +
                                                                                 "                                                                                 ,value_0122\r\n" +
                                                                                 "                                                                                 ,value_0123\r\n" +
                                                                                 "                                                                                 ,value_0124\r\n" +
                                                                                 "                                                                                 ,value_0125\r\n" +
                                                                                 "                                                                                 ,value_0126\r\n" +
                                                                                 "                                                                                 ,value_0127\r\n" +
                                                                                 "                                                                                 ,value_0128\r\n" +
                                                                                 "                                                                                 ,value_0129\r\n" +
                                                                                 "                                                                                 ,value_0130\r\n" +
                                                                                 "                                                                                 ,value_0131\r\n" +
                                                                                 "                                                                                 ,value_0132\r\n" +
                                                                                 "                                                                                 ,value_0133\r\n" +
                                                                                 "                                                                                 ,value_0134\r\n" +
                                                                                 "                                                                                 ,value_0135\r\n" +
                                                                                 "                                                                                 ,value_0136\r\n" +
                                                                                 "                                                                                 ,value_0137\r\n" +
                                                                                 "                                                                                 ,value_0138\r\n" +
                                                                                 "                                                                                 ,value_0139\r\n" +
                                                                                 "                                                                                 ,value_0140\r\n" +
                                                                                 "                                                                                 ,value_0141\r\n" +
                                                                                 "                                                                                 ,value_0142\r\n" +
                                                                                 "                                                                                 ,value_0143\r\n" +
                                                                                 "                                                                                 ,value_0144\r\n" +
                                                                                 "                                                                                 ,value_0145\r\n" +
                                                                                 "                                                                                 ,value_0146\r\n" +
                                                                                 "                                                                                 ,value_0147\r\n" +
                                                                                 "                                                                                 ,value_0148\r\n" +
                                                                                 "                                                                                 ,value_0149\r\n" +
                                                                                 "                                                                                 ,value_0150\r\n" +
                                                                                 "                                                                                 ,value_0151\r\n" +
                                                                                 "                                                                                 ,value_0152\r\n" +
                                                                                 "                                                                                 ,value_0153\r\n" +
                                                                                 "                                                                                 ,value_0154\r\n" +
                                                                                 "                                                                                 ,value_0155\r\n" +
                                                                                 "                                                                                 ,value_0156\r\n" +
                                                                                 "                                                                                 ,value_0157\r\n" +
                                                                                 "                                                                                 ,value_0158\r\n" +
                                                                                 "                                                                                 ,value_0159\r\n" +
                                                                                 "                                                                                 ,value_0160\r\n" +
                                                                                 "                                                                                 ,value_0161\r\n" +
                                                                                 "                                                                                 ,value_0162\r\n" +
                                                                                 "                                                                                 ,value_0163\r\n" +
                                                                                 "                                                                                 ,value_0164\r\n" +
                                                                                 "                                                                                 ,value_0165\r\n" +
                                                                                 "                                                                                 ,value_0166\r\n" +
                                                                                 "                                                                                 ,value_0167\r\n" +
                                                                                 "                                                                                 ,value_0168\r\n" +
                                                                                 "                                                                                 ,value_0169\r\n" +
                                                                                 "                                                                                 ,value_0170\r\n" +
                                                                                 "                                                                                 ,value_0171\r\n" +
                                                                                 "                                                                                 ,value_0172\r\n" +
                                                                                 "                                                                                 ,value_0173\r\n" +
                                                                                 "                                                                                 ,value_0174\r\n" +
                                                                                 "                                                                                 ,value_0175\r\n" +
                                                                                 "                                                                                 ,value_0176\r\n" +
                                                                                 "                                                                                 ,value_0177\r\n" +
                                                                                 "                                                                                 ,value_0178\r\n" +
                                                                                 "                                                                                 ,value_0179\r\n" +
                                                                                 "                                                                                 ,value_0180\r\n" +
                                                                                 "                                                                                 ,value_0181\r\n" +
                                                                                 "                                                                                 ,value_0182\r\n" +
                                                                                 "                                                                                 ,value_0183\r\n" +
                                                                                 "                                                                                 ,value_0184\r\n" +
                                                                                 "                                                                                 ,value_0185\r\n" +
                                                                                 "                                                                                 ,value_0186\r\n" +
                                                                                 "                                                                                 ,value_0187\r\n" +
                                                                                 "                                                                                 ,value_0188\r\n" +
                                                                                 "                                                                                 ,value_0189\r\n" +
                                                                                 "                                                                                 ,value_0190\r\n" +
                                                                                 "                                                                                 ,value_0191\r\n" +
                                                                                 "                                                                                 ,value_0192\r\n" +
                                                                                 "                                                                                 ,value_0193\r\n" +
                                                                                 "                                                                                 ,value_0194\r\n" +
                                                                                 "                                                                                 ,value_0195\r\n" +
                                                                                 "                                                                                 ,value_0196\r\n" +
                                                                                 "                                                                                 ,value_0197\r\n" +
                                                                                 "                                                                                 ,value_0198\r\n" +
                                                                                 "                                                                                 ,value_0199\r\n" +
                                                                                 "                                                                                 ,value_0200\r\n" +
                                                                                 "                                                                                 ,value_0201\r\n" +
                                                                                 "                                                                                 ,value_0202\r\n" +
                                                                                 "                                                                                 ,value_0203\r\n" +
                                                                                 "                                                                                 ,value_0204\r\n" +
                                                                                 "                                                                                 ,value_0205\r\n" +
                                                                                 "                                                                                 ,value_0206\r\n" +
                                                                                 "                                                                                 ,value_0207\r\n" +
                                                                                 "                                                                                 ,value_0208\r\n" +
                                                                                 "                                                                                 ,value_0209\r\n" +
                                                                                 "                                                                                 ,value_0210\r\n" +
                                                                                 "                                                                                 ,value_0211\r\n" +
                                                                                 "                                                                                 ,value_0212\r\n" +
                                                                                 "                                                                                 ,value_0213\r\n" +
                                                                                 "                                                                                 ,value_0214\r\n" +
                                                                                 "                                                                                 ,value_0215\r\n" +
                                                                                 "                                                                                 ,value_0216\r\n" +
                                                                                 "                                                                                 ,value_0217\r\n" +
                                                                                 "                                                                                 ,value_0218\r\n" +
                                                                                 "                                                                                 ,value_0219\r\n" +
                                                                                 "                                                                                 ,value_0220\r\n" +
                                                                                 "                                                                                 ,value_0221\r\n" +
                                                                                 "                                                                                 ,value_0222\r\n" +
                                                                                 "                                                                                 ,value_0223\r\n" +
                                                                                 "                                                                                 ,value_0224\r\n" +
                                                                                 "                                                                                 ,value_0225\r\n" +
                                                                                 "                                                                                 ,value_0226\r\n" +
                                                                                 "                                                                                 ,value_0227\r\n" +
                                                                                 "                                                                                 ,value_0228\r\n" +
                                                                                 "                                                                                 ,value_0229\r\n" +
                                                                                 "                                                                                 ,value_0230\r\n" +
                                                                                 "                                                                                 ,value_0231\r\n" +
                                                                                 "                                                                                 ,value_0232\r\n" +
                                                                                 "                                                                                 ,value_0233\r\n" +
                                                                                 "                                                                                 ,value_0234\r\n" +
                                                                                 "                                                                                 ,value_0235\r\n" +
                                                                                 "                                                                                 ,value_0236\r\n" +
                                                                                 "                                                                                 ,value_0237\r\n" +
                                                                                 "                                                                                 ,value_0238\r\n" +
                                                                                 "                                                                                 ,value_0239\r\n" +
                                                                                 "                                                                                 ,value_0240\r\n" +
                                                                                 "                                                                                 ,value_0241\r\n" +
                                                                                 "                                                                                 ,value_0242\r\n" +
                                                                                 "                                                                                 ,value_0243\r\n" +
                                                                                 "                                                                                 ,value_0244\r\n" +
                                                                                 "                                                                                 ,value_0245\r\n" +
                                                                                 "                                                                                 ,value_0246\r\n" +
                                                                                 "                                                                                 ,value_0247\r\n" +
                                                                                 "                                                                                 ,value_0248\r\n" +
                                                                                 "                                                                                 ,value_0249\r\n" +
                                                                                 "                                                                                 ,value_0250\r\n" +
                                                                                 "                                                                                 ,value_0251\r\n" +
                                                                                 "                                                                                 ,value_0252\r\n" +
                                                                                 "                                                                                 ,value_0253\r\n" +
                                                                                 "                                                                                 ,value_0254\r\n" +
                                                                                 "                                                                                 ,value_0255\r\n" +
                                                                                 "                                                                                 ,value_0256\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                                 "                                                                                 ,null\r\n" +
                                                                         "FROM     operation_data_day\r\n" +
                                                                         "WHERE    date_time >= ?\r\n" +
                                                                         "AND      date_time <= ?",
                                                                                 new object[] {
                                                                                     spConsStartDay.ToString(this._timeFormat),
                                                                                     spConsEndDay.ToString(this._timeFormat),
                                                                                     spConsStartDay.ToString(this._timeFormat),
                                                                                     spConsEndDay.ToString(this._timeFormat),
                                                                                     spConsStartDay.ToString(this._timeFormat),
                                                                                     spConsEndDay.ToString(this._timeFormat),
                                                                                     spConsStartDay.ToString(this._timeFormat),
                                                                                     spConsEndDay.ToString(this._timeFormat)
                                                                                 }
                                                                                 );

            // If this is null, the merged query failed. The method stops before the loop, so
            // nothing has been deleted or written.
            if (this._referenceDataTable == null)
            {
                return false;
            }

            // The loop filters this list per day. It holds rows from all four tables, and because
            // the query has no ORDER BY, the order of rows within a day is not fixed.
            this._referenceDataList = this._referenceDataTable.AsEnumerable().ToList();

            //終了処理時間
            sw.Stop();
            // The count covers all four tables after UNION has removed identical rows.
            Console.WriteLine(string.Format("■■■データベース（収集データ＆手入力データ＆品種時間帯データ＆演算データ - 日毎）取得 終了 | （{0}） | 経過時間：{1}ミリ秒 | 取得件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, this._referenceDataTable.Rows.Count));

            //ストップウォッチをリセットします
            sw.Reset();

            #endregion


            #region 原単位出力
            //開始処理時間
            sw.Restart();
            Console.WriteLine(string.Format("■■■データベース（原単位データ - 日毎）インサート 開始 | （{0}）", DateTime.Now));

            // InsertCount is reset at the start of every call. If the method returns false
            // partway, it still holds the number of days already rewritten by this call.
            this.InsertCount = 0;
            //今回の集計時間開始
            DateTime spConsOutDay = spConsStartDay;

            //原単位取得処理
            while (spConsOutDay <= spConsEndDay)
            {
                //キャンセル
                if (_taskInfo.IsCanceled)
                {
                    // Cancellation is checked once per day, before any work on that day. Days
                    // already rewritten stay written, and the method reports false.
                    return false;
                }

                //初期化
                Double?[] processSpConsValue = new Double?[256]; //実績出力配列

                //結果時間設定
                string createDateTime = spConsOutDay.ToString(this._timeFormat);

                //行数取得
                int dtRowCount = 0;

                #region 実績出力(収集データセット)

                //結果時間設定
                IEnumerable<DataRow> results = lstDrSpCons.Where(row => row.Field<string>("date_time") == createDateTime);
                // Loading the stored row first is what keeps the entries that are not recalculated
                // below. The day's row is deleted and rewritten with all 256 slots, so a slot that
                // CreateSpConsData does not overwrite keeps the value read here instead of turning
                // into null. If the day has no stored row yet, every slot starts as null.
                if (results.Any())
                {
                    //取得対象のため出力対象と判断する
                    double dummy = 0;
                    // If several rows share the date, they are applied in list order, and the last
                    // row wins slot by slot.
                    foreach (DataRow row in results)
                    {
                        // The slot count comes from the shape of the query. It selects 257
                        // columns, and dropping date_time leaves 256, which matches the
                        // 256-element array. Column value_000N sits at row index N and lands in
                        // slot N-1. For example, value_0003 is row[3] and goes to
                        // processSpConsValue[2]. That slot is later copied to execData[3] and
                        // written back to value_0003. If a column is added to the SELECT without
                        // growing the array, this loop will index past the end of it.
                        for (int count = 0; count < row.ItemArray.Length - 1; count++)
                        {
                            // A database NULL does not parse as a number, so a missing stored
                            // value stays null rather than becoming zero.
                            if (double.TryParse(row[count + 1].ToString(), out dummy))
                            {
                                // This value survives into the rewritten row unless
                                // CreateSpConsData replaces it. Slots for skipped or unconfigured
                                // entries keep it.
                                processSpConsValue[count] = dummy;
                            }
                            else
                            {
                                // The explicit null matters when more than one stored row has this
                                // date_time. A later row's unparsable value then clears what an
                                // earlier row put in that slot. When there is only one row, the
                                // freshly allocated array already holds null here.
                                processSpConsValue[count] = null;
                            }
                        }
                    }
                }
                #endregion

                // 日時
                List<DataRow> referenceDataList = this._referenceDataList.Where(row => row.Field<string>("date_time") == createDateTime).ToList();

                //原単位計算処理
                foreach (DataRow drSpCons in this._spConsInfoList)
                {
                    //初期化
                    this._resultValue = 0;              //計算結果値
                    // These are instance fields shared by every entry. Resetting them makes each
                    // entry start from 0, true and true instead of from whatever the previous
                    // entry left behind.
                    this._missingFlag = true;           //値の欠損判断フラグ
                    // This is set to true for every entry. Only the parse below can clear it.
                    this._decimalFlag = true;           //小数点桁数有無フラグ

                    //原単位情報取得
                    this._pointID = Convert.ToInt32(drSpCons.Field<Int64>(0));            //原単位ポイントID
                    // Field<Int64> throws on DBNull, so columns 0 and 3 to 6 must be non-null for
                    // every configured entry. Convert.ToInt32 throws OverflowException for a value
                    // outside the int range. Columns 1 and 2 are not read in this method.
                    this._energyLowSystemID = Convert.ToInt32(drSpCons.Field<Int64>(3));          //エネ取得先低位システムID
                    // Together with the low system ID above, this forms the key matched against
                    // columns 0 and 1 of _pointData for the energy source.
                    this._energyPointID = Convert.ToInt32(drSpCons.Field<Int64>(4));            //エネ取得先ポイントID
                    // The production source is looked up the same way, by its low system ID and
                    // point ID pair.
                    this._productionLowSystemID = Convert.ToInt32(drSpCons.Field<Int64>(5));   //生産量取得先低位システムID
                    // A value of 0 is not treated specially here; it is only compared against
                    // _pointData as given.
                    this._productionPointID = Convert.ToInt32(drSpCons.Field<Int64>(6));     //生産量取得先ポイントID
                    // _decimalPoint is the out target, so a failed parse leaves it at 0. A null in
                    // column 7 fails to parse and clears _decimalFlag. The flag is therefore the
                    // only thing that tells a missing digit count apart from a configured 0.
                    if (!int.TryParse(drSpCons.Field<long?>(7).ToString(), out this._decimalPoint))
                    {
                        // _decimalPoint is already 0 here, so this flag carries the fact that no
                        // digit count was set.
                        this._decimalFlag = false;                      //小数点桁数有無フラグ
                    }
                    //ポイント情報が存在する場合
                    if (this._pointData != null)
                    {
                        // The configured entries themselves are looked up and registered in
                        // _pointData under low system ID 1003. Their energy and production sources
                        // are looked up under their own low system IDs. Rows added below stay in
                        // _pointData for the later days of this loop, because the field is not
                        // reset per day.
                        int mySelfLowSystemID = int.Parse("1003");

                        //ポイントID存在判定
                        bool spConsPointFlag = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == mySelfLowSystemID &&
                                                                                                 rowPoint.Field<Int64>(1) == this._pointID
                                                                                                ).Any();

                        //ポイントID存在判定(エネ)
                        bool energyPointFlag = this._pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == this._energyLowSystemID &&
                                                                                                rowPoint.Field<Int64>(1) == this._energyPointID
                                                                                               ).Any();

                        //ポイントID存在判定(生産量)
                        bool productPointFlag = _pointData.AsEnumerable().Where(rowPoint => rowPoint.Field<Int64>(0) == this._productionLowSystemID &&
                                                                                 rowPoint.Field<Int64>(1) == this._productionPointID
                                                                                ).Any();

                        // An entry is skipped when its own point, its energy point and its
                        // production point are all missing from _pointData. It is not passed to
                        // CreateSpConsData, it does not count toward dtRowCount, and its slot
                        // keeps the stored value. This test runs only when _pointData is not null.
                        // With no point data, every configured entry is calculated.
                        if (!spConsPointFlag && !energyPointFlag && !productPointFlag)
                        {
                            // A day where every entry ends here keeps dtRowCount at 0, so its
                            // stored row is neither deleted nor rewritten.
                            continue;
                        }

                        //原単位IDが存在しない場合
                        if (!spConsPointFlag)
                        {
                            //ポイントが存在しない場合
                            this._pointData.Rows.Add(new object[] { mySelfLowSystemID, this._pointID });
                        }
                    }

                    //原単位計算
                    if (!this.CreateSpConsData(ref processSpConsValue, createDateTime, referenceDataList))
                    {
                        // A calculation failure abandons the whole run. Days already deleted and
                        // inserted in earlier iterations are not undone here. The current day's
                        // stored row is still in place, because its delete has not been issued
                        // yet.
                        return false;
                    }
                    // データ数を加算
                    dtRowCount++;
                }

                //行数が０件ではない場合
                if (dtRowCount > 0)
                {
                    // 空きを作るために、Delete文
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                                        "DELETE FROM  spcons_data_day\r\n" +
                                        "WHERE date_time = ?",
                                        new object[] { createDateTime }) < 0)
                    {
                        // Only a negative result counts as failure. Deleting zero rows is normal
                        // for a day that has no stored row yet. Returning here leaves earlier days
                        // as already written.
                        return false;
                    }

                    // The parameter layout is: index 0 holds the date string, and indexes 1 to 256
                    // hold the slots, 257 values in all. This must match the 257 columns and 257
                    // placeholders of the INSERT (12 lines of 20 plus 17). Changing any one of the
                    // three without the others breaks the insert.
                    object[] execData = null;
                    // The size is 256 slots plus one for date_time.
                    execData = new object[257];
                    // This is the same string used to match date_time when reading, so the
                    // rewritten row keeps a key that the next run's equality and range filters
                    // will find.
                    execData[0] = createDateTime;
                    // Array.Copy boxes each Double? into an object. A null Double? becomes a null
                    // reference, so an empty slot is passed as a null parameter.
                    Array.Copy(processSpConsValue, 0, execData, 1, processSpConsValue.Length);
                    // Success means exactly one affected row. By this point the delete for this
                    // day has already been issued, so a false return here comes after the day's
                    // previous row was removed.
                    if (SQLiteDBAccess.Instance.ExecuteNonQuery(
                                            "INSERT INTO spcons_data_day( date_time\r\n" +
                                                                         "                                                                         ,value_0001\r\n" +
                                                                         "                                                                         ,value_0002\r\n" +
                                                                         "                                                                         ,value_0003\r\n" +
                                                                         "                                                                         ,value_0004\r\n" +
                                                                         "                                                                         ,value_0005\r\n" +
                                                                         "                                                                         ,value_0006\r\n" +
                                                                         "                                                                         ,value_0007\r\n" +
                                                                         "                                                                         ,value_0008\r\n" +
                                                                         "                                                                         ,value_0009\r\n" +
                                                                         "                                                                         ,value_0010\r\n" +
                                                                         "                                                                         ,value_0011\r\n" +
                                                                         "                                                                         ,value_0012\r\n" +
                                                                         "                                                                         ,value_0013\r\n" +
                                                                         "                                                                         ,value_0014\r\n" +
                                                                         "                                                                         ,value_0015\r\n" +
                                                                         "                                                                         ,value_0016\r\n" +
                                                                         "                                                                         ,value_0017\r\n" +
                                                                         "                                                                         ,value_0018\r\n" +
                                                                         "                                                                         ,value_0019\r\n" +
                                                                         "                                                                         ,value_0020\r\n" +
                                                                         "                                                                         ,value_0021\r\n" +
                                                                         "                                                                         ,value_0022\r\n" +
                                                                         "                                                                         ,value_0023\r\n" +
                                                                         "                                                                         ,value_0024\r\n" +
                                                                         "                                                                         ,value_0025\r\n" +
                                                                         "                                                                         ,value_0026\r\n" +
                                                                         "                                                                         ,value_0027\r\n" +
                                                                         "                                                                         ,value_0028\r\n" +
                                                                         "                                                                         ,value_0029\r\n" +
                                                                         "                                                                         ,value_0030\r\n" +
                                                                         "                                                                         ,value_0031\r\n" +
                                                                         "                                                                         ,value_0032\r\n" +
                                                                         "                                                                         ,value_0033\r\n" +
                                                                         "                                                                         ,value_0034\r\n" +
                                                                         "                                                                         ,value_0035\r\n" +
                                                                         "                                                                         ,value_0036\r\n" +
                                                                         "                                                                         ,value_0037\r\n" +
                                                                         "                                                                         ,value_0038\r\n" +
                                                                         "                                                                         ,value_0039\r\n" +
                                                                         "                                                                         ,value_0040\r\n" +
                                                                         "                                                                         ,value_0041\r\n" +
                                                                         "                                                                         ,value_0042\r\n" +
                                                                         "                                                                         ,value_0043\r\n" +
                                                                         "                                                                         ,value_0044\r\n" +
                                                                         "                                                                         ,value_0045\r\n" +
                                                                         "                                                                         ,value_0046\r\n" +
                                                                         "                                                                         ,value_0047\r\n" +
                                                                         "                                                                         ,value_0048\r\n" +
                                                                         "                                                                         ,value_0049\r\n" +
                                                                         "                                                                         ,value_0050\r\n" +
                                                                         "                                                                         ,value_0051\r\n" +
                                                                         "                                                                         ,value_0052\r\n" +
                                                                         "                                                                         ,value_0053\r\n" +
                                                                         "                                                                         ,value_0054\r\n" +
                                                                         "                                                                         ,value_0055\r\n" +
                                                                         "                                                                         ,value_0056\r\n" +
                                                                         "                                                                         ,value_0057\r\n" +
                                                                         "                                                                         ,value_0058\r\n" +
                                                                         "                                                                         ,value_0059\r\n" +
                                                                         "                                                                         ,value_0060\r\n" +
                                                                         "                                                                         ,value_0061\r\n" +
                                                                         "                                                                         ,value_0062\r\n" +
                                                                         "                                                                         ,value_0063\r\n" +
                                                                         "                                                                         ,value_0064\r\n" +
                                                                         "                                                                         ,value_0065\r\n" +
                                                                         "                                                                         ,value_0066\r\n" +
                                                                         "                                                                         ,value_0067\r\n" +
                                                                         "                                                                         ,value_0068\r\n" +
                                                                         "                                                                         ,value_0069\r\n" +
                                                                         "                                                                         ,value_0070\r\n" +
                                                                         "                                                                         ,value_0071\r\n" +
                                                                         "                                                                         ,value_0072\r\n" +
                                                                         "                                                                         ,value_0073\r\n" +
                                                                         "                                                                         ,value_0074\r\n" +
                                                                         "                                                                         ,value_0075\r\n" +
                                                                         "                                                                         ,value_0076\r\n" +
                                                                         "                                                                         ,value_0077\r\n" +
                                                                         "                                                                         ,value_0078\r\n" +
                                                                         "                                                                         ,value_0079\r\n" +
                                                                         "                                                                         ,value_0080\r\n" +
                                                                         "                                                                         ,value_0081\r\n" +
                                                                         "                                                                         ,value_0082\r\n" +
                                                                         "                                                                         ,value_0083\r\n" +
                                                                         "                                                                         ,value_0084\r\n" +
                                                                         "                                                                         ,value_0085\r\n" +
                                                                         "                                                                         ,value_0086\r\n" +
                                                                         "                                                                         ,value_0087\r\n" +
                                                                         "                                                                         ,value_0088\r\n" +
                                                                         "                                                                         ,value_0089\r\n" +
                                                                         "                                                                         ,value_0090\r\n" +
                                                                         "                                                                         ,value_0091\r\n" +
                                                                         "                                                                         ,value_0092\r\n" +
                                                                         "                                                                         ,value_0093\r\n" +
                                                                         "                                                                         ,value_0094\r\n" +
                                                                         "                                                                         ,value_0095\r\n" +
                                                                         "                                                                         ,value_0096\r\n" +
                                                                         "                                                                         ,value_0097\r\n" +
                                                                         "                                                                         ,value_0098\r\n" +
                                                                         "                                                                         ,value_0099\r\n" +
                                                                         "                                                                         ,value_0100\r\n" +
                                                                         "                                                                         ,value_0101\r\n" +
                                                                         "                                                                         ,value_0102\r\n" +
                                                                         "                                                                         ,value_0103\r\n" +
                                                                         "                                                                         ,value_0104\r\n" +
                                                                         "                                                                         ,value_0105\r\n" +
                                                                         "                                                                         ,value_0106\r\n" +
                                                                         "                                                                         ,value_0107\r\n" +
                                                                         "                                                                         ,value_0108\r\n" +
                                                                         "                                                                         ,value_0109\r\n" +
                                                                         "                                                                         ,value_0110\r\n" +
                                                                         "                                                                         ,value_0111\r\n" +
                                                                         "                                                                         ,value_0112\r\n" +
                                                                         "                                                                         ,value_0113\r\n" +
                                                                         "                                                                         ,value_0114\r\n" +
                                                                         "                                                                         ,value_0115\r\n" +
                                                                         "                                                                         ,value_0116\r\n" +
                                                                         "                                                                         ,value_0117\r\n" +
                                                                         "                                                                         ,value_0118\r\n" +
                                                                         "                                                                         ,value_0119\r\n" +
                                                                         "                                                                         ,value_0120\r\n" +
                                                                         "                                                                         ,value_0121\r\n" +
                                                                         "                                                                         ,value_0122\r\n" +
                                                                         "                                                                         ,value_0123\r\n" +
                                                                         "                                                                         ,value_0124\r\n" +
                                                                         "                                                                         ,value_0125\r\n" +
                                                                         "                                                                         ,value_0126\r\n" +
                                                                         "                                                                         ,value_0127\r\n" +
                                                                         "                                                                         ,value_0128\r\n" +
                                                                         "                                                                         ,value_0129\r\n" +
                                                                         "                                                                         ,value_0130\r\n" +
                                                                         "                                                                         ,value_0131\r\n" +
                                                                         "                                                                         ,value_0132\r\n" +
                                                                         "                                                                         ,value_0133\r\n" +
                                                                         "                                                                         ,value_0134\r\n" +
                                                                         "                                                                         ,value_0135\r\n" +
                                                                         "                                                                         ,value_0136\r\n" +
                                                                         "                                                                         ,value_0137\r\n" +
                                                                         "                                                                         ,value_0138\r\n" +
                                                                         "                                                                         ,value_0139\r\n" +
                                                                         "                                                                         ,value_0140\r\n" +
                                                                         "                                                                         ,value_0141\r\n" +
                                                                         "                                                                         ,value_0142\r\n" +
                                                                         "                                                                         ,value_0143\r\n" +
                                                                         "                                                                         ,value_0144\r\n" +
                                                                         "                                                                         ,value_0145\r\n" +
                                                                         "                                                                         ,value_0146\r\n" +
                                                                         "                                                                         ,value_0147\r\n" +
                                                                         "                                                                         ,value_0148\r\n" +
                                                                         "                                                                         ,value_0149\r\n" +
                                                                         "                                                                         ,value_0150\r\n" +
                                                                         "                                                                         ,value_0151\r\n" +
                                                                         "                                                                         ,value_0152\r\n" +
                                                                         "                                                                         ,value_0153\r\n" +
                                                                         "                                                                         ,value_0154\r\n" +
                                                                         "                                                                         ,value_0155\r\n" +
                                                                         "                                                                         ,value_0156\r\n" +
                                                                         "                                                                         ,value_0157\r\n" +
                                                                         "                                                                         ,value_0158\r\n" +
                                                                         "                                                                         ,value_0159\r\n" +
                                                                         "                                                                         ,value_0160\r\n" +
                                                                         "                                                                         ,value_0161\r\n" +
                                                                         "                                                                         ,value_0162\r\n" +
                                                                         "                                                                         ,value_0163\r\n" +
                                                                         "                                                                         ,value_0164\r\n" +
                                                                         "                                                                         ,value_0165\r\n" +
                                                                         "                                                                         ,value_0166\r\n" +
                                                                         "                                                                         ,value_0167\r\n" +
                                                                         "                                                                         ,value_0168\r\n" +
                                                                         "                                                                         ,value_0169\r\n" +
                                                                         "                                                                         ,value_0170\r\n" +
                                                                         "                                                                         ,value_0171\r\n" +
                                                                         "                                                                         ,value_0172\r\n" +
                                                                         "                                                                         ,value_0173\r\n" +
                                                                         "                                                                         ,value_0174\r\n" +
                                                                         "                                                                         ,value_0175\r\n" +
                                                                         "                                                                         ,value_0176\r\n" +
                                                                         "                                                                         ,value_0177\r\n" +
                                                                         "                                                                         ,value_0178\r\n" +
                                                                         "                                                                         ,value_0179\r\n" +
                                                                         "                                                                         ,value_0180\r\n" +
                                                                         "                                                                         ,value_0181\r\n" +
                                                                         "                                                                         ,value_0182\r\n" +
                                                                         "                                                                         ,value_0183\r\n" +
                                                                         "                                                                         ,value_0184\r\n" +
                                                                         "                                                                         ,value_0185\r\n" +
                                                                         "                                                                         ,value_0186\r\n" +
                                                                         "                                                                         ,value_0187\r\n" +
                                                                         "                                                                         ,value_0188\r\n" +
                                                                         "                                                                         ,value_0189\r\n" +
                                                                         "                                                                         ,value_0190\r\n" +
                                                                         "                                                                         ,value_0191\r\n" +
                                                                         "                                                                         ,value_0192\r\n" +
                                                                         "                                                                         ,value_0193\r\n" +
                                                                         "                                                                         ,value_0194\r\n" +
                                                                         "                                                                         ,value_0195\r\n" +
                                                                         "                                                                         ,value_0196\r\n" +
                                                                         "                                                                         ,value_0197\r\n" +
                                                                         "                                                                         ,value_0198\r\n" +
                                                                         "                                                                         ,value_0199\r\n" +
                                                                         "                                                                         ,value_0200\r\n" +
                                                                         "                                                                         ,value_0201\r\n" +
                                                                         "                                                                         ,value_0202\r\n" +
                                                                         "                                                                         ,value_0203\r\n" +
                                                                         "                                                                         ,value_0204\r\n" +
                                                                         "                                                                         ,value_0205\r\n" +
                                                                         "                                                                         ,value_0206\r\n" +
                                                                         "                                                                         ,value_0207\r\n" +
                                                                         "                                                                         ,value_0208\r\n" +
                                                                         "                                                                         ,value_0209\r\n" +
                                                                         "                                                                         ,value_0210\r\n" +
                                                                         "                                                                         ,value_0211\r\n" +
                                                                         "                                                                         ,value_0212\r\n" +
                                                                         "                                                                         ,value_0213\r\n" +
                                                                         "                                                                         ,value_0214\r\n" +
                                                                         "                                                                         ,value_0215\r\n" +
                                                                         "                                                                         ,value_0216\r\n" +
                                                                         "                                                                         ,value_0217\r\n" +
                                                                         "                                                                         ,value_0218\r\n" +
                                                                         "                                                                         ,value_0219\r\n" +
                                                                         "                                                                         ,value_0220\r\n" +
                                                                         "                                                                         ,value_0221\r\n" +
                                                                         "                                                                         ,value_0222\r\n" +
                                                                         "                                                                         ,value_0223\r\n" +
                                                                         "                                                                         ,value_0224\r\n" +
                                                                         "                                                                         ,value_0225\r\n" +
                                                                         "                                                                         ,value_0226\r\n" +
                                                                         "                                                                         ,value_0227\r\n" +
                                                                         "                                                                         ,value_0228\r\n" +
                                                                         "                                                                         ,value_0229\r\n" +
                                                                         "                                                                         ,value_0230\r\n" +
                                                                         "                                                                         ,value_0231\r\n" +
                                                                         "                                                                         ,value_0232\r\n" +
                                                                         "                                                                         ,value_0233\r\n" +
                                                                         "                                                                         ,value_0234\r\n" +
                                                                         "                                                                         ,value_0235\r\n" +
                                                                         "                                                                         ,value_0236\r\n" +
                                                                         "                                                                         ,value_0237\r\n" +
                                                                         "                                                                         ,value_0238\r\n" +
                                                                         "                                                                         ,value_0239\r\n" +
                                                                         "                                                                         ,value_0240\r\n" +
                                                                         "                                                                         ,value_0241\r\n" +
                                                                         "                                                                         ,value_0242\r\n" +
                                                                         "                                                                         ,value_0243\r\n" +
                                                                         "                                                                         ,value_0244\r\n" +
                                                                         "                                                                         ,value_0245\r\n" +
                                                                         "                                                                         ,value_0246\r\n" +
                                                                         "                                                                         ,value_0247\r\n" +
                                                                         "                                                                         ,value_0248\r\n" +
                                                                         "                                                                         ,value_0249\r\n" +
                                                                         "                                                                         ,value_0250\r\n" +
                                                                         "                                                                         ,value_0251\r\n" +
                                                                         "                                                                         ,value_0252\r\n" +
                                                                         "                                                                         ,value_0253\r\n" +
                                                                         "                                                                         ,value_0254\r\n" +
                                                                         "                                                                         ,value_0255\r\n" +
                                                                         "                                                                         ,value_0256)\r\n" +
                                                           "VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?\r\n" +
                                                                 ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                                                                 execData) != 1)
                    {
                        // Days before this one stay rewritten, and the loop stops without moving
                        // on to the next day.
                        return false;
                    }

                    // This counts days rewritten, not entries calculated. A day whose entries were
                    // all skipped adds nothing.
                    InsertCount++;
                }

                //時間を追加
                spConsOutDay = spConsOutDay.AddDays(addNum);
            }

            //終了処理時間
            sw.Stop();
            // The elapsed time covers the calculations and deletes as well as the inserts, and the
            // count is in days.
            Console.WriteLine(string.Format("■■■データベース（原単位データ - 日毎）インサート 終了 | （{0}） | 経過時間：{1}ミリ秒| インサート件数：{2}件", DateTime.Now, sw.ElapsedMilliseconds, this.InsertCount));

            //ストップウォッチをリセットします
            sw.Reset();

            #endregion

            // This is also true when no day was rewritten, for example with an empty range, no
            // configured entries, or every entry skipped.
            return true;
        }
    }
}

/*
 * Fills detailedGraph with DevExpress chart series for selectedLineId over the diagnosis period.
 * The series are chosen by the perspective combo box index and by changePerspectiveGroup's
 * EditValue, where "0" is the detailed view and "1" is the simple view. The detailed view restores
 * the threshold controls from deterioration_thsh_info, then draws bars from one of four SQLite
 * event tables or from the shared finalDiagnosisDataTable, plus a flat line at a stored threshold;
 * with no data it draws a two-row placeholder. The simple view draws per-day power bars and, when
 * the matching view flag is on, writes advice and a yearly reduction amount from el_day_data.
 * IsHaveGraphData and readDataBaseFailFlg carry the outcome out to the rest of the class.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using EdgeApp.Common;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// グラフデーダを表示する処理
        /// </summary>
        public void SetGraphDataShow()
        {
            // 視点のコンボボックスを選択値を取得
            var evValue = ChangePerspectiveComboBoxEnergyLossIdx(perspectiveComboBoxEnergyLoss.SelectedIndex) + 1;

            // 開始日
            var dateTimeStart = diagnosisStartDate;
            // 終了日
            var dateTimeEnd = diagnosisEndDate;

            // 開始日時
            var dateStart = new DateTime(dateTimeStart.Year, dateTimeStart.Month, dateTimeStart.Day, SystemSettings.Instance.DayStart, 1, 0);
            // 終了日時
            var dateTimeEnd20 = new DateTime(dateTimeEnd.Year, dateTimeEnd.Month, dateTimeEnd.Day, SystemSettings.Instance.DayStart, 0, 0);
            // TimeSpan.Days truncates toward zero, so this test is true on the last day DateTime
            // can represent, where adding a day to dateTimeEnd20 would pass DateTime.MaxValue and
            // throw ArgumentOutOfRangeException. An end less than a full day before that day's
            // midnight also gives 0 and lands here.
            if (dateTimeEnd.Subtract(new DateTime(9999, 12, 31)).Days >= 0)
            {// 終了日付 >= 9999/12/31 の場合
                // On that last day the window is capped at 23:59 instead of DayStart on the
                // following day, so the query's upper bound stays a valid DateTime.
                dateTimeEnd20 = new DateTime(9999, 12, 31, 23, 59, 0);
            }
            else
            {
                // Moves the upper bound to DayStart on the day after the end date, so each
                // selected day covers one DayStart-to-DayStart span. With DayStart 8 and days D1
                // to D2, the window runs from D1 08:01 to D2+1 08:00, and both bounds are
                // inclusive in the queries below. A row stamped exactly D1 08:00 falls outside
                // this window while one at D2+1 08:00 falls inside, so adjacent windows do not
                // share a boundary row.
                dateTimeEnd20 = dateTimeEnd20.AddDays(1);
            }


            //　表示切替(詳細)を選択する場合
            if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0"))
            {
                #region グラフタブの表示

                // 制御閾値・実績閾値・手動閾値 取得処理
                DataTable lastThresholdDT = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery($"SELECT\r\n" +
                                                        $"                                                    deterioration_id as deteriorationId,-- 悪化箇所閾値種別\r\n" +
                                                        $"                                                    thsh -- 閾値\r\n" +
                                                        $"                                                    from deterioration_thsh_info\r\n" +
                                                        $"                                                    where line_id = {selectedLineId}\r\n" +
                                                        $"                                                    and ev_id = {evValue}");
                // 取得した結果がNULLではなく、かつ、データ件数が0件ではない場合
                if (lastThresholdDT != null && lastThresholdDT.Rows.Count > 0)
                {
                    // 悪化箇所閾値種別が手動閾値の場合
                    if (lastThresholdDT.Rows[0]["deteriorationId"] != DBNull.Value && Convert.ToInt16(lastThresholdDT.Rows[0]["deteriorationId"]) == 10)
                    {
                        // 手動閾値ラジオボタンをチェック
                        manualThresholdCheckEdit.Checked = true;

                        // 手動閾値入力テキストを活性化
                        manualThresholdTextEdit.Enabled = true;

                        // テキストエリアに取得値を設定
                        manualThresholdTextEdit.Text = Convert.ToString(lastThresholdDT.Rows[0]["thsh"]);
                    }
                    else
                    {
                        // 自動閾値ラジオボタンをチェック
                        automaticThresholdCheckEdit.Checked = true;

                        // 自動閾値選択コンボボックスに取得値を設定
                        automaticThresholdComboBox.SelectedIndex = lastThresholdDT.Rows[0]["deteriorationId"] != DBNull.Value ? Convert.ToInt16(lastThresholdDT.Rows[0]["deteriorationId"]) : 1;

                        // 手動閾値入力テキスト活性化しない
                        manualThresholdTextEdit.Enabled = false;

                        // テキストエリアを空する
                        manualThresholdTextEdit.Text = "";
                    }
                }
                else if (lastThresholdDT == null)
                {
                    // 読み込んだデータがNULLの場合 DBから情報を取得失敗。
                    // アラートメッセージを表示
                    readDataBaseFailFlg = true;
                    // The flag is set before the message box, and the method does not return here,
                    // so the chart below is still built from whatever the later queries return.
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                }
                else
                {
                    // 自動閾値ラジオボタンをチェック
                    automaticThresholdCheckEdit.Checked = true;

                    // Monthが自動閾値選択コンボボックスのリストインデックスは１ように、SelectedIndexは1設定
                    automaticThresholdComboBox.SelectedIndex = 1;

                    // 手動閾値入力テキスト活性化しない
                    manualThresholdTextEdit.Enabled = false;

                    // テキストエリアを空する
                    manualThresholdTextEdit.Text = "";
                }


                // 最終診断日の閾値低設定値/閾値高設定値を取得する
                GetLastThshData(selectedLineId);

                // チャートのデータステューターをクリアする
                detailedGraph.Series.Clear();

                // チャートのデータステューターがあるかどうか
                IsHaveGraphData = false;

                // 視点のコンボボックスで「全体」(SelectedIndexは0)を選択する場合
                if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0)
                {
                    // Selects startup events for the line whose date_time lies in the window, with
                    // strtup_date_time as the x value, formatted by strftime as zero-padded
                    // 'YYYY/MM/DD HH:MM'. Rows with a null or empty event time are dropped. The
                    // bounds are quoted strings, so DATETIME_FORMAT_YMDHM must produce the same
                    // layout as the stored date_time text for the range to hold. The interpolated
                    // {"dateTime"} only inserts the alias dateTime, and ordering by that
                    // zero-padded text is chronological.
                    string Sql = $"SELECT \r\n" +
                  $"\t                                                        strftime('%Y/%m/%d %H:%M', strtup_date_time) as {"dateTime"},\r\n" +
                  $"\t                                                        evaluation_value as evaluationValue  \r\n" +
                  $"                                                        from el_startup_data\r\n" +
                  $"                                                        where line_id= {selectedLineId}\r\n                                                            and strtup_date_time is not null\r\n                                                            and strtup_date_time != ''\r\n" +
                  $"\t                                                        and date_time >= '{dateStart.ToString(DATETIME_FORMAT_YMDHM)}'\r\n" +
                  $"\t                                                        and date_time <= '{dateTimeEnd20.ToString(DATETIME_FORMAT_YMDHM)}' ORDER BY {"dateTime"};";
                    // Following the null check on the threshold query above, a null result stands
                    // for a failed read. Here a null result and an empty table both leave
                    // IsHaveGraphData false, which leads to the placeholder chart further down,
                    // with no error message.
                    DataTable diagnosisGraphDT = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(Sql);
                    // Each dateTime text is rewritten in place with the current culture's 'g'
                    // pattern (short date plus short time), so axis labels follow the machine's
                    // regional settings. The ORDER BY in the SQL has already fixed the row order,
                    // and the qualitative axis keeps that order.
                    if (diagnosisGraphDT != null && diagnosisGraphDT.Rows.Count > 0)
                    {
                        // 表示時間を日付形式に変更する
                        diagnosisGraphDT.AsEnumerable().ToList().ForEach(x => x["dateTime"] = Convert.ToDateTime(x["dateTime"]).ToString("g"));

                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series pricingSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        pricingSeries.DataSource = diagnosisGraphDT;
                        // 値を表示する列
                        pricingSeries.ArgumentDataMember = "dateTime";
                        // Bars take their height from evaluationValue. On a qualitative argument
                        // scale each formatted time string is its own evenly spaced category, so
                        // the time between events is not drawn to scale.
                        pricingSeries.ValueDataMembers[0] = "evaluationValue";

                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        pricingSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(pricingSeries);

                        // 最終診断日の閾値開始を持っている場合
                        if (esdLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = diagnosisGraphDT.Copy();
                            // Copy duplicates the schema and rows, so adding the threshold column
                            // leaves diagnosisGraphDT, which is already bound to the bars, without
                            // it.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("esdLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow esdLastThshEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Every row gets the same threshold, so the line series is flat at
                                // that level across all event categories; with a threshold of 0.8,
                                // every point sits at 0.8.
                                esdLastThshEachRow["esdLastThsh"] = esdLastThsh;
                            }

                            // 系列の設定（最終診断日の閾値開始）
                            Series lastThreOpeningSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            lastThreOpeningSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            lastThreOpeningSeries.ArgumentDataMember = "dateTime";
                            // The line uses the same dateTime column and the same formatted
                            // strings as the bars, so each line point falls on a bar's category.
                            lastThreOpeningSeries.ValueDataMembers[0] = "esdLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            lastThreOpeningSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(lastThreOpeningSeries);
                        }
                    }
                }
                // 視点のコンボボックスで「付加用役」(SelectedIndexは1)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1)
                {
                    // Same shape as the startup query but for shutdown events: it reads
                    // el_shutdown_data and uses shtdwn_date_time for the x value, dropping rows
                    // where that column is null or empty. It still filters on date_time.
                    var Sql = $"SELECT \r\n" +
                  $"\t                                                            strftime('%Y/%m/%d %H:%M', shtdwn_date_time) as {"dateTime"},\r\n" +
                  $"\t                                                            evaluation_value as evaluationValue \r\n" +
                  $"                                                            from el_shutdown_data\r\n" +
                  $"                                                            where line_id= {selectedLineId}\r\n                                                                and shtdwn_date_time is not null\r\n                                                                and shtdwn_date_time != ''\r\n" +
                  $"\t                                                            and date_time >= '{dateStart.ToString(DATETIME_FORMAT_YMDHM)}'\r\n" +
                  $"\t                                                            and date_time <= '{dateTimeEnd20.ToString(DATETIME_FORMAT_YMDHM)}' ORDER BY {"dateTime"};";
                    // A null or empty result again adds no bars and leaves the placeholder logic
                    // to draw the chart.
                    DataTable diagnosisGraphDT = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(Sql);
                    // From here the steps mirror the startup branch; only the threshold field and
                    // its column name, eshdLastThsh, differ.
                    if (diagnosisGraphDT != null && diagnosisGraphDT.Rows.Count > 0)
                    {
                        // 表示時間を日付形式に変更する
                        diagnosisGraphDT.AsEnumerable().ToList().ForEach(x => x["dateTime"] = Convert.ToDateTime(x["dateTime"]).ToString("g"));

                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series pricingSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        pricingSeries.DataSource = diagnosisGraphDT;
                        // 値を表示する列
                        pricingSeries.ArgumentDataMember = "dateTime";
                        // Bar heights come from evaluation_value of el_shutdown_data.
                        pricingSeries.ValueDataMembers[0] = "evaluationValue";

                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        pricingSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(pricingSeries);

                        // 最終診断日の閾値終了を持っている場合
                        if (eshdLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = diagnosisGraphDT.Copy();
                            // The added decimal column on the copy carries the shutdown threshold;
                            // the original table bound to the bars is unchanged.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("eshdLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow esdLastThshEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Despite the loop variable's name, this writes eshdLastThsh into
                                // each row, which gives a flat line.
                                esdLastThshEachRow["eshdLastThsh"] = eshdLastThsh;
                            }

                            // 系列の設定（最終診断日の閾値終了）
                            Series lastThreEndSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            lastThreEndSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            lastThreEndSeries.ArgumentDataMember = "dateTime";
                            // The shutdown threshold line shares its dateTime arguments with the
                            // bars.
                            lastThreEndSeries.ValueDataMembers[0] = "eshdLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            lastThreEndSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(lastThreEndSeries);
                        }
                    }
                }
                // 視点のコンボボックスで「休憩時間」(SelectedIndexは2)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2)
                {
                    // Unlike the two event queries, this reads el_util_startup_data and uses
                    // date_time both as the x value and as the filter, so it has no separate null
                    // or empty check on an event column.
                    string Sql = $"SELECT \r\n" +
                  $"\t                                                            strftime('%Y/%m/%d %H:%M', date_time) as {"dateTime"},\r\n" +
                  $"\t                                                            evaluation_value as evaluationValue  \r\n" +
                  $"                                                            from el_util_startup_data\r\n" +
                  $"                                                            where line_id= {selectedLineId}\r\n" +
                  $"\t                                                            and date_time >= '{dateStart.ToString(DATETIME_FORMAT_YMDHM)}'\r\n" +
                  $"\t                                                            and date_time <= '{dateTimeEnd20.ToString(DATETIME_FORMAT_YMDHM)}' ORDER BY {"dateTime"};";
                    // A null or empty table leaves IsHaveGraphData false here too.
                    DataTable diagnosisGraphDT = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(Sql);
                    // Formatting and the bar series follow the same steps as the startup branch,
                    // with eusdLastThsh as the threshold for the line.
                    if (diagnosisGraphDT != null && diagnosisGraphDT.Rows.Count > 0)
                    {
                        // 表示時間を日付形式に変更する
                        diagnosisGraphDT.AsEnumerable().ToList().ForEach(x => x["dateTime"] = Convert.ToDateTime(x["dateTime"]).ToString("g"));

                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series pricingSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        pricingSeries.DataSource = diagnosisGraphDT;
                        // 値を表示する列
                        pricingSeries.ArgumentDataMember = "dateTime";
                        // Bars show evaluation_value from el_util_startup_data.
                        pricingSeries.ValueDataMembers[0] = "evaluationValue";

                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        pricingSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(pricingSeries);

                        // 最終診断日の施設調整時間開始を持っている場合
                        if (eusdLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = diagnosisGraphDT.Copy();
                            // The eusdLastThsh column exists only on the copy bound to the line
                            // series.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("eusdLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow esdLastThshEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Each row gets eusdLastThsh, so the line stays flat at that value
                                // across the period.
                                esdLastThshEachRow["eusdLastThsh"] = eusdLastThsh;
                            }

                            // 系列の設定（最終診断日の施設調整時間開始）
                            Series lastThreEUSDSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            lastThreEUSDSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            lastThreEUSDSeries.ArgumentDataMember = "dateTime";
                            // The line reads the added column and shares dateTime with the bars.
                            lastThreEUSDSeries.ValueDataMembers[0] = "eusdLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            lastThreEUSDSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(lastThreEUSDSeries);
                        }
                    }
                }
                // 視点のコンボボックスで「用役停止時間」(SelectedIndexは3)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3)
                {
                    // Reads el_util_shutdown_data, using date_time as both filter and x value, in
                    // the same form as the index 2 query.
                    var Sql = $"SELECT \r\n" +
                  $"\t                                                                strftime('%Y/%m/%d %H:%M', date_time) as {"dateTime"},\r\n" +
                  $"\t                                                                evaluation_value as evaluationValue \r\n" +
                  $"                                                                from el_util_shutdown_data\r\n" +
                  $"                                                                where line_id= {selectedLineId}\r\n" +
                  $"\t                                                                and date_time >= '{dateStart.ToString(DATETIME_FORMAT_YMDHM)}'\r\n" +
                  $"\t                                                                and date_time <= '{dateTimeEnd20.ToString(DATETIME_FORMAT_YMDHM)}' ORDER BY {"dateTime"};";
                    // As in the other branches, a failed read and an empty result are handled
                    // alike: both fall through to the placeholder.
                    DataTable diagnosisGraphDT = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(Sql);
                    // The remaining steps match index 2 but use eushLastThsh as the threshold.
                    if (diagnosisGraphDT != null && diagnosisGraphDT.Rows.Count > 0)
                    {
                        // 表示時間を日付形式に変更する
                        diagnosisGraphDT.AsEnumerable().ToList().ForEach(x => x["dateTime"] = Convert.ToDateTime(x["dateTime"]).ToString("g"));

                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series pricingSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        pricingSeries.DataSource = diagnosisGraphDT;
                        // 値を表示する列
                        pricingSeries.ArgumentDataMember = "dateTime";
                        // Bars show evaluation_value from el_util_shutdown_data.
                        pricingSeries.ValueDataMembers[0] = "evaluationValue";

                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        pricingSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(pricingSeries);

                        // 最終診断日の用役停止時間開始を持っている場合
                        if (eushLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = diagnosisGraphDT.Copy();
                            // Adds the eushLastThsh column to the copy only.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("eushLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow esdLastThshEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Writes the same eushLastThsh value into every row, giving a flat
                                // line.
                                esdLastThshEachRow["eushLastThsh"] = eushLastThsh;
                            }

                            // 系列の設定（最終診断日の用役停止時間開始）
                            Series lastThreEUSDSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            lastThreEUSDSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            lastThreEUSDSeries.ArgumentDataMember = "dateTime";
                            // The series variable name repeats the one in the index 2 branch, but
                            // it binds the eushLastThsh column.
                            lastThreEUSDSeries.ValueDataMembers[0] = "eushLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            lastThreEUSDSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(lastThreEUSDSeries);
                        }
                    }
                }


                // 処理時間及び効果額のデータ有無場合
                if (finalDiagnosisDataTable != null && finalDiagnosisDataTable.Rows.Count > 0)
                {
                    // 視点のコンボボックスで「機会損失額」(SelectedIndexは5)を選択する場合
                    if (perspectiveComboBoxEnergyLoss.SelectedIndex == 5)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series lossSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        lossSeries.DataSource = finalDiagnosisDataTable;

                        // 値を表示する列
                        lossSeries.ArgumentDataMember = "dailyDate";
                        // Index 5 plots the per-day column evaluationValue5 of the shared
                        // finalDiagnosisDataTable against dailyDate instead of running a query.
                        // This block only tests indexes 4 and 5, so indexes 0 to 3 pass through it
                        // without adding series. Its data must already be in
                        // finalDiagnosisDataTable before this method runs.
                        lossSeries.ValueDataMembers[0] = "evaluationValue5";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lossSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lossSeries);

                        // 最終診断日の閾値低設定値を持っている場合
                        if (onrateLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = finalDiagnosisDataTable.Copy();
                            // The threshold column goes on a copy, so the shared
                            // finalDiagnosisDataTable, which the simple view also binds, does not
                            // gain an extra column.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("onrateLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow onrateLastThreEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Every day row gets onrateLastThsh, which gives a flat reference
                                // line.
                                onrateLastThreEachRow["onrateLastThsh"] = onrateLastThsh;
                            }

                            // 系列の設定（最終診断日の閾値低設定値）
                            Series evRatelastThreSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            evRatelastThreSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            evRatelastThreSeries.ArgumentDataMember = "dailyDate";
                            // The onrateLastThsh line uses dailyDate, so it matches the bars'
                            // categories.
                            evRatelastThreSeries.ValueDataMembers[0] = "onrateLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            evRatelastThreSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(evRatelastThreSeries);
                        }
                    }
                    // 視点のコンボボックスで「台建たり原単位」(SelectedIndexは4)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 4)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series unitSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        unitSeries.DataSource = finalDiagnosisDataTable;

                        // 値を表示する列
                        unitSeries.ArgumentDataMember = "dailyDate";
                        // Index 4 bars use evaluationValue6 from the same shared table.
                        unitSeries.ValueDataMembers[0] = "evaluationValue6";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        unitSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(unitSeries);

                        // 最終診断日の閾値高設定値を持っている場合
                        if (spconLastThsh != null)
                        {
                            // テーブルの内容をクローンして作成する
                            DataTable diagnosisGraphLastThshDT = finalDiagnosisDataTable.Copy();
                            // spconLastThsh is added only to the copy.
                            diagnosisGraphLastThshDT.Columns.Add(new DataColumn("spconLastThsh", typeof(decimal)));

                            // 全値を設定
                            foreach (DataRow spconLastThshEachRow in diagnosisGraphLastThshDT.Rows)
                            {
                                // Writes the same value into every day row, giving a flat line.
                                spconLastThshEachRow["spconLastThsh"] = spconLastThsh;
                            }

                            // 系列の設定（最終診断日の閾値高設定値）
                            Series unitLastThreSeries = new Series(null, ViewType.Line);

                            // グラフの表示するデータを設定
                            unitLastThreSeries.DataSource = diagnosisGraphLastThshDT;

                            // 値を表示する列
                            unitLastThreSeries.ArgumentDataMember = "dailyDate";
                            // The line binds spconLastThsh with dailyDate as its argument.
                            unitLastThreSeries.ValueDataMembers[0] = "spconLastThsh";

                            // データポントのデフォルトのスケールを「Qualitative」設定する
                            unitLastThreSeries.ArgumentScaleType = ScaleType.Qualitative;

                            // チャートのデータステューターを設定
                            detailedGraph.Series.Add(unitLastThreSeries);
                        }
                    }
                }

                // Reached when nothing above set IsHaveGraphData: a failed or empty query for
                // indexes 0 to 3, no rows in finalDiagnosisDataTable for index 4 or 5, or any
                // other index. The chart then gets a two-row table spanning the window, so the
                // axis and the threshold line still appear.
                if (!IsHaveGraphData)
                {
                    // グラフデータがない場合折れ線グラフを見なす
                    DataTable evColorDataTable = new DataTable();
                    // The argument column is a string, like the formatted dateTime of the real
                    // data.
                    evColorDataTable.Columns.Add("dateTime", typeof(string));
                    // evaluationValue is declared but no row below writes it, so the placeholder
                    // bars carry no values.
                    evColorDataTable.Columns.Add("evaluationValue", typeof(decimal));
                    // Columns for all four event thresholds are added whatever the perspective;
                    // only the one chosen further down is bound to the line series.
                    evColorDataTable.Columns.Add(new DataColumn("esdLastThsh", typeof(decimal)));
                    evColorDataTable.Columns.Add(new DataColumn("eshdLastThsh", typeof(decimal)));
                    evColorDataTable.Columns.Add(new DataColumn("eusdLastThsh", typeof(decimal)));
                    evColorDataTable.Columns.Add(new DataColumn("eushLastThsh", typeof(decimal)));

                    // Two rows are built: i = 1 holds the window start and i = 2 holds the window
                    // end.
                    const int lp = 2;
                    for (var i = 1; i <= lp; i++)
                    {
                        // NewRow creates a row with this table's schema but does not add it; unset
                        // cells stay DBNull.
                        DataRow newEvColorRow = evColorDataTable.NewRow();
                        if (i == 1)
                        {
                            // The start label uses dateStart with the same 'g' pattern as the data
                            // rows, so with DayStart 8 it shows the start day at 08:01 in the
                            // current culture's short form.
                            newEvColorRow["dateTime"] = dateStart.ToString("g");
                        }
                        else
                        {
                            // The end label is dateTimeEnd20: DayStart on the day after the end
                            // date, or 23:59 on the capped last day.
                            newEvColorRow["dateTime"] = dateTimeEnd20.ToString("g");
                        }
                        // A null threshold leaves its cell DBNull, so its line has no value
                        // points; each of the four thresholds is checked separately in the same
                        // way.
                        if (esdLastThsh != null)
                        {
                            newEvColorRow["esdLastThsh"] = esdLastThsh;
                        }
                        if (eshdLastThsh != null)
                        {
                            newEvColorRow["eshdLastThsh"] = eshdLastThsh;
                        }
                        if (eusdLastThsh != null)
                        {
                            newEvColorRow["eusdLastThsh"] = eusdLastThsh;
                        }
                        if (eushLastThsh != null)
                        {
                            newEvColorRow["eushLastThsh"] = eushLastThsh;
                        }

                        // Both rows are added before any series binds the table.
                        evColorDataTable.Rows.Add(newEvColorRow);
                    }

                    // 系列の設定（範囲)
                    Series pricingSeries = new Series(null, ViewType.Bar);
                    // グラフの表示するデータを設定
                    pricingSeries.DataSource = evColorDataTable;
                    // 値を表示する列
                    pricingSeries.ArgumentDataMember = "dateTime";
                    // evaluationValue is DBNull in both rows, so this bar series sets no bar
                    // heights and only supplies the two argument categories.
                    pricingSeries.ValueDataMembers[0] = "evaluationValue";
                    // データポントのデフォルトのスケールを「Qualitative」設定する
                    pricingSeries.ArgumentScaleType = ScaleType.Qualitative;
                    // チャートのデータステューターを設定
                    detailedGraph.Series.Add(pricingSeries);

                    // 系列の設定
                    Series stopPowerSeries = new Series(null, ViewType.Line);
                    // The line shares the placeholder table and its two string arguments with the
                    // empty bars.
                    stopPowerSeries.DataSource = evColorDataTable;
                    // 値を表示する列
                    stopPowerSeries.ArgumentDataMember = "dateTime";
                    // Picks the threshold column that matches indexes 0 to 3, and only when that
                    // threshold is non-null. For indexes 4 and 5, or for a null threshold, no
                    // value column is assigned here; the table has no columns for onrateLastThsh
                    // or spconLastThsh.
                    if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0 && esdLastThsh != null)
                    {
                        stopPowerSeries.ValueDataMembers[0] = "esdLastThsh";
                    }
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1 && eshdLastThsh != null)
                    {
                        stopPowerSeries.ValueDataMembers[0] = "eshdLastThsh";
                    }
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2 && eusdLastThsh != null)
                    {
                        stopPowerSeries.ValueDataMembers[0] = "eusdLastThsh";
                    }
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3 && eushLastThsh != null)
                    {
                        stopPowerSeries.ValueDataMembers[0] = "eushLastThsh";
                    }
                    // データポントのデフォルトのスケールを「Qualitative」設定する
                    stopPowerSeries.ArgumentScaleType = ScaleType.Qualitative;

                    // チャートのデータステューターを設定
                    detailedGraph.Series.Add(stopPowerSeries);
                }

                #endregion
            }
            // 表示切替(簡易)を選択する場合
            else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1"))
            {
                // The simple view clears existing series, then draws from finalDiagnosisDataTable
                // only; this branch runs no per-event queries.
                detailedGraph.Series.Clear();

                // 処理時間及び効果額のデータ有無場合
                if (finalDiagnosisDataTable != null && finalDiagnosisDataTable.Rows.Count > 0)
                {
                    // hours is another reference to the shared table, not a copy; the
                    // effect-amount section further down declares its own hours from a separate
                    // query.
                    var hours = finalDiagnosisDataTable;
                    // 視点のコンボボックスで「丸のみ」(SelectedIndexは0)を選択する場合
                    if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series stopPowerSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        stopPowerSeries.DataSource = hours;

                        // 値を表示する列
                        stopPowerSeries.ArgumentDataMember = "dailyDate";
                        // Index 0 bars show lStandPower per dailyDate; these column names match
                        // the aliases in the el_day_data query below.
                        stopPowerSeries.ValueDataMembers[0] = "lStandPower";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        stopPowerSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(stopPowerSeries);
                    }
                    // 視点のコンボボックスで「用役単体」(SelectedIndexは1)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series utilPowerSeries = new Series(null, ViewType.Bar);

                        // グラフの表示するデータを設定
                        utilPowerSeries.DataSource = hours;

                        // 値を表示する列
                        utilPowerSeries.ArgumentDataMember = "dailyDate";
                        // Index 1 uses uStandPower in a single bar series.
                        utilPowerSeries.ValueDataMembers[0] = "uStandPower";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        utilPowerSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(utilPowerSeries);
                    }
                    // 視点のコンボボックスで「休憩時間」(SelectedIndexは2)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series lPowerSeries = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries.ArgumentDataMember = "dailyDate";
                        // Index 2 adds three StackedBar series over the same dailyDate arguments,
                        // so linePower001, 002 and 003 stack into one bar per day whose height is
                        // their sum; with 5, 3 and 2 the bar reaches 10.
                        lPowerSeries.ValueDataMembers[0] = "linePower001";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries);

                        // 系列の設定
                        Series lPowerSeries2 = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries2.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries2.ArgumentDataMember = "dailyDate";
                        // Second segment of each day's stacked bar.
                        lPowerSeries2.ValueDataMembers[0] = "linePower002";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries2.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries2);

                        // 系列の設定
                        Series lPowerSeries3 = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries3.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries3.ArgumentDataMember = "dailyDate";
                        // Third segment, drawn on top of the first two.
                        lPowerSeries3.ValueDataMembers[0] = "linePower003";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries3.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries3);
                    }
                    // 視点のコンボボックスで「用役停止時間」(SelectedIndexは3)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3)
                    {
                        // グラフのデータがある
                        IsHaveGraphData = true;

                        // 系列の設定
                        Series lPowerSeries = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries.ArgumentDataMember = "dailyDate";
                        // Index 3 builds the same three-part stack from utilPower001, utilPower002
                        // and utilPower003.
                        lPowerSeries.ValueDataMembers[0] = "utilPower001";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries);

                        // 系列の設定
                        Series lPowerSeries2 = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries2.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries2.ArgumentDataMember = "dailyDate";
                        // Second utility segment in the same stack.
                        lPowerSeries2.ValueDataMembers[0] = "utilPower002";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries2.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries2);

                        // 系列の設定
                        Series lPowerSeries3 = new Series(null, ViewType.StackedBar);

                        // グラフの表示するデータを設定
                        lPowerSeries3.DataSource = hours;

                        // 値を表示する列
                        lPowerSeries3.ArgumentDataMember = "dailyDate";
                        // Third utility segment, which completes each day's bar.
                        lPowerSeries3.ValueDataMembers[0] = "utilPower003";
                        // データポントのデフォルトのスケールを「Qualitative」設定する
                        lPowerSeries3.ArgumentScaleType = ScaleType.Qualitative;

                        // チャートのデータステューターを設定
                        detailedGraph.Series.Add(lPowerSeries3);
                    }
                }

                // 裏画面従来機能のテーブルのチェックしたかどうか(Default:TRUE)
                var canShow = true;
                // 視点のコンボボックスで「丸のみ」(SelectedIndexは0)を選択する場合
                if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0)
                {
                    // チェックは入っていない場合
                    if (!ViewSettingStopPower)
                    {
                        // Index 0 shows its text only when ViewSettingStopPower is on. canShow
                        // starts true, so indexes outside 0 to 3 always pass this check.
                        canShow = false;
                    }
                }
                // 視点のコンボボックスで「用役単体」(SelectedIndexは1)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1)
                {
                    // チェックは入っていない場合
                    if (!ViewSettingUtillOffPower)
                    {
                        // Index 1 depends on ViewSettingUtillOffPower.
                        canShow = false;
                    }
                }
                // 視点のコンボボックスで「休憩時間」(SelectedIndexは2)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2)
                {
                    // チェックは入っていない場合
                    if (!ViewBreakTimePower)
                    {
                        // Index 2 depends on ViewBreakTimePower.
                        canShow = false;
                    }
                }
                // 視点のコンボボックスで「休憩時間」(SelectedIndexは3)を選択する場合
                else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3)
                {
                    // チェックは入っていない場合
                    if (!ViewSettingUtillBreakTimePower)
                    {
                        // Index 3 depends on ViewSettingUtillBreakTimePower.
                        canShow = false;
                    }
                }

                // チェックが入っていない場合
                if (!canShow)
                {
                    // エラーメッセージを表示し、「slice_point_title」と「slice_point_comment」を空する
                    reductionEffectComments.Text = ConstantAI.ENELOS01_MSG_ENERGYVIEWPOINT_INVALID;
                    // When the flag is off, the effect text holds the invalid-perspective message,
                    // the advice text is emptied and layoutControlItem27 is hidden. The chart
                    // drawn above stays in place.
                    reductionAdvices.Text = "";
                    // 削減提案エリアを非表示にする
                    layoutControlItem27.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    #region 削減提案文章設定

                    // 視点のコンボボックスで「丸のみ」(SelectedIndexは0)を選択する場合
                    if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0)
                    {
                        // Advice text is picked by index from fixed constants and is set before
                        // the area is made visible.
                        reductionAdvices.Text = ConstantAI.ENELOS02_CTRL_FACILITY_REDUCTION_ADVICE_DAWN;
                    }
                    // 視点のコンボボックスで「用役単体」(SelectedIndexは1)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1)
                    {
                        // Index 1 uses the utility advice constant.
                        reductionAdvices.Text = ConstantAI.ENELOS02_CTRL_UTIL_REDUCTION_ADVICE_DAWN;
                    }
                    // 視点のコンボボックスで「休憩時間」(SelectedIndexは2)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2)
                    {
                        // Index 2 uses the facility break-time advice constant.
                        reductionAdvices.Text = ConstantAI.ENELOS02_CTRL_FACILITY_BK_REDUCTION_ADVICE_DAWN;
                    }
                    // 視点のコンボボックスで「休憩時間」(SelectedIndexは3)を選択する場合
                    else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3)
                    {
                        // Index 3 uses the utility break-time advice constant.
                        reductionAdvices.Text = ConstantAI.ENELOS02_CTRL_UTIL_BK_REDUCTION_ADVICE_DAWN;
                    }
                    // 削減提案エリアを表示する
                    layoutControlItem27.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    #endregion

                    #region 削減効果額文章設定

                    // 削減効果額[万円/年]
                    decimal? effectAmount = null;
                    // 視点のコンボボックスで「停止時間」に選択する場合
                    DataTable hours = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery($"SELECT \r\n" +
                                                        $"\t                                                strftime('%Y/%m/%d', date_time) as {"dailyDate"},\r\n" +
                                                        $"\t                                                line_standby_power as lStandPower, -- 1.設備停止時の電力量\r\n" +
                                                        $"\t                                                util_standby_power as uStandPower, -- 2.ユーティリティOFF時の電力量\r\n" +
                                                      $"                                                    breaktime_line_power_sum as lPowerSum, -- 3.休憩時間の電力量合計値（設備）\r\n" +
                                                      $"\t                                                breaktime_util_power_sum as uPowerSum, -- 4.休憩時間の電力量合計値（ユーティリティ）\r\n" +
                                                        $"\t                                                breaktime_line_power_001 as linePower001, -- 5.休憩時間の電力量1（設備）\r\n" +
                                                        $"\t                                                breaktime_line_power_002 as linePower002, -- 6.休憩時間の電力量2（設備）\r\n" +
                                                        $"\t                                                breaktime_line_power_003 as linePower003, -- 7.休憩時間の電力量3（設備）\r\n" +
                                                        $"\t                                                breaktime_util_power_001 as utilPower001, -- 8.休憩時間の電力量1（ユーティリティ）\r\n" +
                                                        $"\t                                                breaktime_util_power_002 as utilPower002, -- 9.休憩時間の電力量2（ユーティリティ）\r\n" +
                                                        $"\t                                                breaktime_util_power_003 as utilPower003 -- 10.休憩時間の電力量3（ユーティリティ）\r\n" +
                                                    $"\t                                            from el_day_data\r\n" +
                                                    $"\t                                            where line_id= {selectedLineId}\r\n" +
                                                    $"\t                                            and date_time >= '{dateTimeStart.ToString(DATETIME_FORMAT_YMD)}'\r\n" +
                                                    $"\t                                            and date_time <= '{dateTimeEnd.ToString(DATETIME_FORMAT_YMD)}' ORDER BY {"dailyDate"};");
                    // The el_day_data query uses dateTimeStart and dateTimeEnd in the date-only
                    // DATETIME_FORMAT_YMD layout, both inclusive, not the DayStart window of the
                    // detailed view. Going by the comments on each call, the SumValue index
                    // follows the SELECT list position: 1 is lStandPower, 2 uStandPower, 3
                    // lPowerSum and 4 uPowerSum, so reordering the list changes which column is
                    // summed. A null or empty result leaves effectAmount null, and the text then
                    // shows an empty amount.
                    if (hours != null && hours.Rows.Count > 0)
                    {
                        // 視点のコンボボックスで「丸のみ」(SelectedIndexは0)を選択する場合
                        if (perspectiveComboBoxEnergyLoss.SelectedIndex == 0)
                        {
                            // 設備停止時の電力量の合計値取得
                            effectAmount = Convert.ToDecimal(DiagnosisUtils.SumValue(hours, 1));
                        }
                        // 視点のコンボボックスで「用役単体」(SelectedIndexは1)を選択する場合
                        else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 1)
                        {
                            // ユーティリティOFF時の電力量の合計値取得
                            effectAmount = Convert.ToDecimal(DiagnosisUtils.SumValue(hours, 2));
                        }
                        // 視点のコンボボックスで「休憩」(SelectedIndexは2)を選択する場合
                        else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 2)
                        {
                            // 休憩時間の電力量(設備)の合計値取得
                            effectAmount = Convert.ToDecimal(DiagnosisUtils.SumValue(hours, 3));
                        }
                        // 視点のコンボボックスで「用役停止」(SelectedIndexは3)を選択する場合
                        else if (perspectiveComboBoxEnergyLoss.SelectedIndex == 3)
                        {
                            // 休憩時間の電力量(ユーティリティ)の合計値取得
                            effectAmount = Convert.ToDecimal(DiagnosisUtils.SumValue(hours, 4));
                        }
                    }

                    // 削減効果額の計算値がある場合
                    if (effectAmount.HasValue)
                    {
                        // 使用回数 : 期間中に 診断を実施した日数（operationDays）
                        int operationDays = diagnosisDay;
                        // 単価 : 電力使用単価
                        decimal unitPrice = SystemSettingsDiagnosis.Instance.ElectricityUnitPrice;
                        // 単位 : 単位名称（円、千円、万円、百万円、億円）
                        string unitMoney = SystemSettingsDiagnosis.Instance.UnitMoney;

                        // 削減効果額[万円/年]
                        decimal effectAmountValue = Convert.ToDecimal(effectAmount) * 365 / operationDays * unitPrice;
                        // Holds the display form of the amount; both branches below assign it.
                        string effectAmountStr = "";
                        // The yearly figure scales the period sum to 365 days and then prices it.
                        // A sum of 120 over 30 days at a unit price of 25 gives 120 * 365 = 43800,
                        // then / 30 = 1460, then * 25 = 36500. A diagnosisDay of 0 makes the
                        // decimal division throw DivideByZeroException. Rounding is to whole units
                        // with midpoints away from zero, so 1460.5 becomes 1461 and -2.5 becomes
                        // -3.
                        effectAmountValue = Math.Round(effectAmountValue, 0, MidpointRounding.AwayFromZero);

                        // 12桁を超える場合
                        if (effectAmountValue > 999999999999)
                        {
                            // Clamped to twelve nines so the formatted figure never exceeds twelve
                            // digits.
                            effectAmountValue = 999999999999;
                        }
                        // -12桁以下
                        else if (effectAmountValue < -999999999999)
                        {
                            // Negative amounts are clamped the same way, at minus twelve nines.
                            effectAmountValue = -999999999999;
                        }

                        // 取得した削減効果額は0でない場合
                        if (effectAmountValue != 0)
                        {
                            // '###,###' groups thousands with the current culture's separator, so
                            // 36500 becomes '36,500' and -1234 becomes '-1,234'. The pattern
                            // prints nothing for zero, which is why zero takes the other branch.
                            effectAmountStr = effectAmountValue.ToString("###,###");
                        }
                        else
                        {
                            // Explicit zero text, because '###,###' would give an empty string for
                            // 0.
                            effectAmountStr = "0";
                        }

                        // 削減効果額文章エリアを表示する
                        reductionEffectComments.Visible = true;

                        // 文章削減効果額
                        reductionEffectComments.Text = string.Format(ConstantAI.ENELOS02_CTRL_FACILITY_DAWN, unitMoney, effectAmountStr);
                    }
                    else
                    {
                        // 削減効果額文章エリアを表示する
                        reductionEffectComments.Visible = true;

                        // 文章削減効果額
                        reductionEffectComments.Text = string.Format(ConstantAI.ENELOS02_CTRL_FACILITY_DAWN, SystemSettingsDiagnosis.Instance.UnitMoney, "");
                    }

                    #endregion
                }
            }
        }
    }
}

/*
 * Handles the dashboard ribbon and builds the dashboard's panels. The display-mode checkboxes
 * write their state to the view model's DashboardModel, and a timer cycles through the sheet tabs.
 * The auto-update checkbox and EdgeScheduler keep each other in sync in both directions.
 * CreatePanel places each new panel on its sheet's board and starts loading its data. For
 * diagnosis panels, UpdateDiagnosisPanelDataSouce runs LoadDiagnosisPanelData off the UI thread;
 * that method queries two SQLite databases and returns a DataTable plus an info text, which are
 * then shown in the panel's grid or bar chart.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード画面（デザイナーで登録されたイベントと補助処理）
    /// </summary>
    public partial class Dashboard : DevExpress.XtraEditors.XtraUserControl
    {
        #region ファイル・設定

        // 開くボタンクリック
        private void openButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // All file-opening work happens in OnOpenFileAction; this handler only forwards the
            // click.
            OnOpenFileAction();
        }

        // HTML自動出力設定ボタンクリック
        private void dashboardSettingButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The using block disposes the settings form once its modal ShowDialog call returns,
            // whatever the user chose.
            using (ExportSettingForm form = new ExportSettingForm())
            {
                form.ShowDialog();
            }
        }

        #endregion

        #region 表示モード

        // 全画面表示チェック
        private void fullScreenChangeCheckbox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Only the model flag is set here; nothing on screen changes in this handler.
            _viewModel.DashboardModel.FullScreenChecked = fullScreenChangeCheckbox.Checked;
        }

        // タブ表示チェック
        private void tabVisibleCheckBox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            _viewModel.DashboardModel.TabVisibleChecked = tabVisibleCheckBox.Checked;
        }

        // 自動切替チェック（間隔は自動切替時のみ選択可）
        private void automaticSwitchingCheckBox_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            _viewModel.DashboardModel.AutomaticSwitchingChecked = automaticSwitchingCheckBox.Checked;
            // The interval combo is enabled only while automatic switching is checked, so no
            // interval can be chosen while switching is off.
            intervalComboBoxItem.Enabled = automaticSwitchingCheckBox.Checked;
        }

        // 自動切替間隔（秒）
        private void intervalCombBoxItem_EditValueChanged(object sender, EventArgs e)
        {
            int seconds;
            // Null, non-numeric, zero or negative values are ignored and the timer keeps its
            // previous interval; for example "10" gives 10 × 1000 = 10000 ms.
            if (intervalComboBoxItem.EditValue != null && int.TryParse(intervalComboBoxItem.EditValue.ToString(), out seconds) && seconds > 0)
            {
                automaticSwitchingTimer.Interval = seconds * 1000;
            }
        }

        // 自動切替（次のタブ、最後の次は最初）
        private void automaticSwitchingTimer_Tick(object sender, EventArgs e)
        {
            // This guard prevents a modulo by zero when no tab pages exist.
            if (_dashboardTab.TabPages.Count > 0)
            {
                // The index wraps around: with 3 tabs, index 2 becomes (2 + 1) % 3 = 0, so the
                // first tab follows the last.
                _dashboardTab.SelectedTabPageIndex = (_dashboardTab.SelectedTabPageIndex + 1) % _dashboardTab.TabPages.Count;
            }
        }

        #endregion

        #region 自動更新

        private void autoUpdateCheckEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A click on the auto-update item only calls CheckTabRenameText; starting and stopping
            // happen in the EditValueChanged handler.
            CheckTabRenameText();
        }

        private void autoUpdateCheckEdit_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
        }

        private void autoUpdateCheckEdit_ShownEditor(object sender, ItemClickEventArgs e)
        {
        }

        // 自動更新を止める時は確認する
        private void autoUpdateRepositoryItemCheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The prompt appears only when the new value is a bool false and the scheduler is
            // running. Button2 (No) is the default button, and any answer other than Yes cancels
            // the change, so the box stays checked and EditValueChanged never fires.
            if (e.NewValue is bool on && !on && EdgeScheduler.IsRunDashboardUpdate
                && AppUtils.ShowAlertMessageYesNo(Constant.DASHBOARD_AUTOUPDATE_ALERT_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        // 自動更新チェックの変更で自動更新を開始・停止する
        private void autoUpdateCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A null or non-bool EditValue counts as off.
            bool on = autoUpdateCheckEdit.EditValue is bool b && b;
            // Comparing against the scheduler's state keeps auto-update from being started twice.
            // It also means that when ChangeCheckAutoUpdateCheckEdit writes the scheduler state
            // back into the box, this handler finds both states equal and does nothing, so no loop
            // forms.
            if (on && !EdgeScheduler.IsRunDashboardUpdate)
            {
                EdgeScheduler.StartDashboardUpdate(DateTime.Now);
            }
            else if (!on && EdgeScheduler.IsRunDashboardUpdate)
            {
                EdgeScheduler.StopDashboardUpdate();
            }
        }

        // 自動更新の開始・停止の通知でチェックを合わせる
        private void ChangeCheckAutoUpdateCheckEdit()
        {
            // Scheduler notifications may arrive on a worker thread. BeginInvoke re-posts this
            // method to the UI thread without blocking the caller, and the return stops the
            // off-thread call from touching the control.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ChangeCheckAutoUpdateCheckEdit));
                return;
            }
            // The checkbox mirrors the scheduler, so stopping or starting from elsewhere updates
            // the ribbon.
            autoUpdateCheckEdit.EditValue = EdgeScheduler.IsRunDashboardUpdate;
        }

        private void dashboardRibbonControl_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dashboardRibbonControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region パネル生成

        /// <summary>
        /// パネルデータからパネルを作成し、そのシートのボードに載せる（パネルのバインドから呼ばれる）
        /// </summary>
        private Control CreatePanel(PanelData panelData)
        {
            DevExpress.XtraEditors.PanelControl panel;
            // Gauge panels are built as card panels, and every type not listed here, including all
            // diagnosis types, falls to the diagnosis builder.
            switch (panelData.PanelType)
            {
                case PanelData.DashboardPanelType.PANEL_GRAPH:
                    panel = CreateGraphPanel(panelData);
                    break;
                case PanelData.DashboardPanelType.PANEL_GAUGE:
                    panel = CreateCardPanel(panelData);
                    break;
                case PanelData.DashboardPanelType.PANEL_IMAGE:
                    panel = CreateImagePanel(panelData);
                    break;
                default:
                    panel = CreateDiagnosisPanel(panelData);
                    break;
            }

            // パネルのシートのボード（見つからない場合は最後に作成したボード）
            Panel board = _dashboardPanel;
            // The loop has no break, so if several pages carry the same DashboardId the last one
            // wins. Each matching page is expected to contain a control named "dashboardPanel".
            foreach (XtraTabPage page in _dashboardTab.TabPages)
            {
                if (page.Tag is DashboardData data && data.Id == panelData.DashboardId)
                {
                    board = (Panel)AppUtils.GetAllControls(page, "dashboardPanel")[0];
                }
            }
            board.Controls.Add(panel);
            // BringToFront puts the newest panel on top of the board's z-order.
            panel.BringToFront();

            // When _autoExportFlg is set, the panel gets no drag handlers and no data load from
            // here.
            if (!_autoExportFlg)
            {
                // 移動用のマウスイベント
                SetEventHandler(panel);

                // グラフデータの読み込み
                if (panel is CustomPanel customPanel && customPanel.Chart != null)
                {
                    // The returned task is discarded (fire-and-forget); asyncFlg true makes the
                    // query run on the thread pool so panel creation does not wait for it.
                    _ = UpdateGraphPanelDataSouce(customPanel.Chart, false, true);
                }
                else if (panel is CustomPanel diagnosisPanel && panelData.IsDiagnosisType())
                {
                    _ = UpdateDiagnosisPanelDataSouce(diagnosisPanel, false, true);
                }
            }
            return panel;
        }

        #endregion

        #region グラフパネル補助

        /// <summary>
        /// グラフパネルのタイトル（間隔・ポイント・期間）を設定する
        /// </summary>
        private void SetGraphTitle(PanelData panelData)
        {
            string graphName, fromName, toName, dateFormat;
            // pointName stays empty when there are no points. A unit is appended in brackets, so
            // name "Flow" with unit "m3" gives "Flow[m3]".
            string pointName = "";
            if (panelData.PointList != null && panelData.PointList.Count >= 1)
            {
                pointName = panelData.PointList[0].Name;
                if (panelData.PointList[0].Unit != null)
                {
                    pointName += string.Format("[{0}]", panelData.PointList[0].Unit);
                }
            }

            // A box graph is checked before the interval, so it always uses the time title and
            // short-date format whatever DisplayInterval says; the fallback uses "g", a short date
            // plus time.
            if (panelData.Graph == PanelData.GraphType.BOX)
            {
                graphName = Constant.DASHBOARD_GRAPH_PANEL_TITLE_TIME;
                dateFormat = "d";
            }
            else if (panelData.DisplayInterval == PanelData.Interval.DAY)
            {
                graphName = Constant.DASHBOARD_GRAPH_PANEL_TITLE_DAILY;
                dateFormat = "d";
            }
            else if (panelData.DisplayInterval == PanelData.Interval.MONTH)
            {
                graphName = Constant.DASHBOARD_GRAPH_PANEL_TITLE_MONTHLY;
                dateFormat = DATETIME_FORMAT_YYYYMM;
            }
            else if (panelData.DisplayInterval == PanelData.Interval.YEAR)
            {
                graphName = Constant.DASHBOARD_GRAPH_PANEL_TITLE_YEARLY;
                dateFormat = DATETIME_FORMAT_YYYY;
            }
            else
            {
                graphName = Constant.DASHBOARD_GRAPH_PANEL_TITLE_TIME;
                dateFormat = "g";
            }
            fromName = panelData.FromDate1.ToString(dateFormat);
            toName = panelData.ToDate1.ToString(dateFormat);

            // The title cases are tried in this order: a time series with a comp-date Y axis shows
            // no period; a histogram shows the point name and the period, with two trailing
            // spaces; a point X axis shows no period; every other graph shows the period but no
            // point name.
            if (panelData.Graph == PanelData.GraphType.TIME_SERIES && panelData.AxisY == PanelData.Axis.COMP_DATE)
            {
                panelData.GraphTitle = string.Format("{0} {1}", graphName, pointName);
            }
            else if (panelData.Graph == PanelData.GraphType.HISTOGRAM)
            {
                panelData.GraphTitle = string.Format("{0} {1} {2} - {3}  ", graphName, pointName, fromName, toName);
            }
            else if (panelData.AxisX == PanelData.Axis.POINT)
            {
                panelData.GraphTitle = string.Format("{0} {1}", graphName, pointName);
            }
            else
            {
                panelData.GraphTitle = string.Format("{0} {1} - {2}", graphName, fromName, toName);
            }
        }

        /// <summary>
        /// 2つの日付の間の月数
        /// </summary>
        private static int GetElapsedMonths(DateTime from, DateTime to)
        {
            // Days are ignored: from the 31st of one month to the 1st of the next counts as 1.
            // From month 11 of one year to month 2 of the next gives 1 × 12 + 2 − 11 = 3.
            return (to.Year - from.Year) * 12 + to.Month - from.Month;
        }

        /// <summary>
        /// 指定月の指定日を "dd 00:00" で返す（月末を超える日は月末日）
        /// </summary>
        private static string AdjustmentFromDateTime(DateTime month, int day)
        {
            int lastDay = DateTime.DaysInMonth(month.Year, month.Month);
            // The day is clamped to the month's length: day 31 in a 30-day month gives "30 00:00",
            // and day 5 gives "05 00:00".
            return string.Format("{0:D2} 00:00", Math.Min(day, lastDay));
        }

        /// <summary>
        /// 現在固定の表示期間を設定する
        /// </summary>
        private static void SetNowFixedDateTime(PanelData panelData, string fromDateTime, string toDateTime)
        {
            // DateTime.Parse uses the current culture and throws FormatException if either string
            // cannot be parsed.
            panelData.FromDate1 = DateTime.Parse(fromDateTime);
            panelData.ToDate1 = DateTime.Parse(toDateTime);
        }

        /// <summary>
        /// 診断パネルの表示更新（過去：登録時の診断結果、現在：自動診断の最新結果を表・グラフに表示する）
        /// </summary>
        private async Task UpdateDiagnosisPanelDataSouce(CustomPanel panel, bool updateFlg, bool asyncFlg)
        {
            // The panel's Tag is expected to hold its PanelData.
            PanelData pd = (PanelData)panel.Tag;
            // A bookId of -1 is passed when no book is loaded.
            int bookId = _viewModel.Book == null ? -1 : _viewModel.Book.Id;
            string info = null;
            // The lambda captures info so the out value set during loading is readable after the
            // await.
            Func<DataTable> load = () => LoadDiagnosisPanelData(pd, bookId, out info);
            // When this method is called from the UI thread, the await resumes on that thread, so
            // the control updates below run on the UI thread.
            DataTable table = asyncFlg ? await Task.Run(load) : load();
            // A null table means one of the queries failed; the panel keeps its previous contents.
            if (table == null)
            {
                return;
            }
            panel.DiagnosisInfo.Text = info;
            // A panel shows either a grid or a chart: grid captions are rewritten from field
            // names, and the chart is rebuilt from scratch.
            if (panel.DiagnosisGridCtrl != null)
            {
                panel.DiagnosisGridCtrl.DataSource = table;
                panel.DiagnosisGridCtrl.RefreshDataSource();
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in ((DevExpress.XtraGrid.Views.Grid.GridView)panel.DiagnosisGridCtrl.MainView).Columns)
                {
                    column.Caption = DiagnosisGridCaption(pd.PanelType, column.FieldName);
                }
            }
            else if (panel.DiagnosisChart != null)
            {
                // 系列0：改善前（改善EV期間）、系列1：改善後（現在の期間）
                panel.DiagnosisChart.Series.Clear();
                string[] names = { pd.KaizenKaizenEvDate(ConstantAI.DASHBOARD_DIAGNOSIS_CHART_LEGEND_BEFORE), pd.KaizenOriginalDate(ConstantAI.DASHBOARD_DIAGNOSIS_CHART_LEGEND_AFTER) };
                for (int i = 0; i < names.Length; i++)
                {
                    Series series = new Series(names[i], ViewType.Bar);
                    foreach (DataRow row in table.Rows)
                    {
                        // Column 0 is the argument (the day number), and column i + 1 holds the
                        // before or after value. A DBNull cell becomes a point with no value
                        // instead of zero.
                        series.Points.Add(row.IsNull(i + 1) ? new SeriesPoint(row[0]) : new SeriesPoint(row[0], Convert.ToDouble(row[i + 1])));
                    }
                    panel.DiagnosisChart.Series.Add(series);
                }
            }
        }

        /// <summary>
        /// 診断パネルの表示データを診断DBから読む（エラー時は null）
        /// </summary>
        private static DataTable LoadDiagnosisPanelData(PanelData pd, int bookId, out string info)
        {
            // Registration-time results and line names come from the setting database, and the
            // automatic-diagnosis results come from the diagnosis database.
            SQLiteDBAccess setting = SQLiteDBAccess.DiagnosisSettingInstance;
            SQLiteDBAccess diag = SQLiteDBAccess.DiagnosisInstance;
            bool past = pd.DataDisplayPeriod == PanelData.DataPeriod.PAST;
            // 呼出したパネルはダッシュボードに保存した結果、一覧から置いたパネルは診断画面で登録した結果
            int sheetId = pd.OriginalDashboadId > 0 ? pd.OriginalDashboadId : pd.DashboardId;
            // The "now" queries filter on this automatic extract type.
            int auto = (int)EnergylossExtract.EnergylossExtract.EXTRACT_TYPE.AUTO;
            string format = Constant.TIME_FORMAT_YYYYMMDD;
            // from and to start as the registered period; the "now" branches overwrite them with
            // the period of the latest automatic result.
            DateTime from = pd.OriginalFromDate, to = pd.OriginalToDate;
            DataTable table = null;
            info = null;
            switch (pd.PanelType)
            {
                case Constant.PANEL_TYPE_WORST_ORDER:
                    if (past)
                    {
                        // Panels opened from a saved dashboard are looked up by panel, book and
                        // sheet; panels placed fresh are looked up by panel id alone.
                        table = pd.OpenPanel ? setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_WORSTRANKING_PAST, pd.PanelId, bookId, sheetId)
                                             : setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_WORSTRANKING_PASTNEW, pd.PanelId);
                    }
                    else
                    {
                        DataTable attention = diag.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_WORSTRANKING_NOW_ATTENTION, auto);
                        if (attention == null)
                        {
                            return null;
                        }
                        // WorstType indexes this array directly, so its value must be 0, 1 or 2;
                        // it selects which result column drives the ranking.
                        string key = new[] { "variation", "roomfor_kaizen_5", "roomfor_kaizen_3" }[(int)pd.WorstType];
                        table = new DataTable();
                        table.Columns.Add("rank", typeof(long));
                        table.Columns.Add("line", typeof(long));
                        table.Columns.Add("name", typeof(string));
                        table.Columns.Add("value", typeof(double));
                        // An empty filter returns every row, sorted by the key descending with
                        // ties broken by line_id ascending. The rank is the row count plus one,
                        // giving 1, 2, 3 and so on.
                        foreach (DataRow row in attention.Select("", key + " DESC, line_id ASC"))
                        {
                            DataTable line = setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_LINE_INFO, row["line_id"]);
                            // A line id with no row in the line info query gets a null name.
                            table.Rows.Add(table.Rows.Count + 1, row["line_id"], line != null && line.Rows.Count > 0 ? line.Rows[0]["name"] : null, row[key]);
                            // The period is reassigned for every row, so the info shows the last
                            // ranked row's dates.
                            from = DateTime.Parse(Convert.ToString(row["from_date"]));
                            to = DateTime.Parse(Convert.ToString(row["to_date"]));
                        }
                    }
                    pd.DiagnosisWorstRanking = table;
                    break;

                case Constant.PANEL_TYPE_FACTOR:
                    if (past)
                    {
                        table = pd.OpenPanel ? setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_FACTOR_EV_PAST, pd.PanelId, bookId, sheetId)
                                             : setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_FACTOR_EV_PASTNEW, pd.PanelId);
                    }
                    else
                    {
                        table = diag.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_FACTOR_EV_NOW, pd.LineId, (int)pd.FactorEvType, auto);
                        // The period is taken from the first row. The date columns are then
                        // removed so they do not show up as grid columns.
                        if (table != null && table.Rows.Count > 0)
                        {
                            from = DateTime.Parse(Convert.ToString(table.Rows[0]["from_date"]));
                            to = DateTime.Parse(Convert.ToString(table.Rows[0]["to_date"]));
                        }
                        if (table != null)
                        {
                            table.Columns.Remove("from_date");
                            table.Columns.Remove("to_date");
                        }
                    }
                    pd.DiagnosisRanking = table;
                    break;

                case Constant.PANEL_TYPE_ENERGY_LOSS:
                    if (!past)
                    {
                        DataTable thsh = diag.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_LAST_THSH_DATA, pd.LineId, auto);
                        if (thsh != null && thsh.Rows.Count > 0)
                        {
                            from = DateTime.Parse(Convert.ToString(thsh.Rows[0]["from_date"]));
                            to = DateTime.Parse(Convert.ToString(thsh.Rows[0]["to_date"]));
                        }
                    }
                    // The date_time primary key lets each EV query merge its values into one row
                    // per date.
                    table = new DataTable();
                    table.PrimaryKey = new[] { table.Columns.Add("date_time", typeof(string)) };
                    foreach (PanelData.Ev_Type ev in DiagnosisEvTypes)
                    {
                        // Types from STOP_POWER upward form the BASIC3 group. Only the group
                        // matching EnergylossType and the EVs marked visible in the panel's
                        // settings get a column.
                        bool basic3 = ev >= PanelData.Ev_Type.STOP_POWER;
                        if (basic3 != (pd.EnergylossType == PanelData.Energyloss_Type.BASIC3) || !IsDiagnosisEvVisible(pd, ev))
                        {
                            continue;
                        }
                        string column = DiagnosisEvColumn(ev);
                        // The day table name and the EV column are formatted into the SQL text,
                        // while the line id and the date strings are passed as parameters.
                        DataTable values = diag.ExecuteQuery(string.Format(DiagConstSQL.S_DIAGNOSIS_ENERGYLOSS_DATA, "energyloss_data_day", column), pd.LineId, from.ToString(format), to.ToString(format));
                        if (values == null)
                        {
                            return null;
                        }
                        // A column is added only after its query succeeds; any failure returns
                        // null for the whole panel.
                        table.Columns.Add(column, typeof(double));
                        // Rows.Find reuses an existing date row and Rows.Add creates one
                        // otherwise, so EVs with different dates still line up.
                        foreach (DataRow row in values.Rows)
                        {
                            (table.Rows.Find(row["date_time"]) ?? table.Rows.Add(row["date_time"]))[column] = row["value"];
                        }
                    }
                    break;

                case Constant.PANEL_TYPE_KAIZEN_COST:
                case Constant.PANEL_TYPE_KAIZEN_FACTOR:
                    // 現在：登録時と同じ日数で昨日までの期間
                    pd.KaizenToDateNow = past ? to : DateTime.Today.AddDays(-1);
                    // Example: a registered period from the 1st to the 10th spans 9 days, so "now"
                    // ends yesterday and starts 9 days earlier, again covering 10 days.
                    pd.KaizenFromDateNow = past ? from : pd.KaizenToDateNow - (to - from);
                    from = pd.KaizenFromDateNow;
                    to = pd.KaizenToDateNow;
                    // 改善EV：設備の電力量、要因改善：要因EVのエネルギーロス
                    bool cost = pd.PanelType == Constant.PANEL_TYPE_KAIZEN_COST;
                    // The kaizen cost type reads daily power from the kaizen EV query; the factor
                    // type reads the daily energy loss of KaizenFactorEvtype.
                    Func<DateTime, DateTime, DataTable> query = (f, t) => cost
                        ? diag.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_KAIZEN_EV_EL_DAY_DATA, pd.LineId, f.ToString(format), t.ToString(format))
                        : diag.ExecuteQuery(string.Format(DiagConstSQL.S_DIAGNOSIS_ENERGYLOSS_DATA, "energyloss_data_day", DiagnosisEvColumn(pd.KaizenFactorEvtype)), pd.LineId, f.ToString(format), t.ToString(format));
                    // Index 0 is the before period (KaizenFromDate2 to KaizenToDate2) and index 1
                    // is the after period. starts holds their first days for aligning rows by
                    // offset.
                    DataTable[] periods = { query(pd.KaizenFromDate2, pd.KaizenToDate2), query(from, to) };
                    DateTime[] starts = { pd.KaizenFromDate2, from };
                    if (periods[0] == null || periods[1] == null)
                    {
                        return null;
                    }
                    // 横軸は期間の何日目か
                    table = new DataTable();
                    table.Columns.Add("day", typeof(int));
                    table.Columns.Add("before", typeof(double));
                    table.Columns.Add("after", typeof(double));
                    // The row count is the longer period's day span plus one, so periods of 10 and
                    // 7 days give 10 rows numbered 1 to 10.
                    for (int day = 1; day <= Math.Max((pd.KaizenToDate2 - pd.KaizenFromDate2).Days, (to - from).Days) + 1; day++)
                    {
                        table.Rows.Add(day);
                    }
                    for (int i = 0; i < periods.Length; i++)
                    {
                        foreach (DataRow row in periods[i].Rows)
                        {
                            // The zero-based day offset is used as the row index. A date 3 days
                            // after the start lands in row 3 (day 4), and offsets outside the
                            // table are skipped.
                            int day = (DateTime.Parse(Convert.ToString(row["date_time"])) - starts[i]).Days;
                            if (day >= 0 && day < table.Rows.Count)
                            {
                                // Column 1 receives the before values and column 2 the after
                                // values, matching the two chart series.
                                table.Rows[day][i + 1] = row[cost ? "power" : "value"];
                            }
                        }
                    }
                    break;
            }
            // 表示情報（設備名・期間）
            DataTable lineInfo = pd.LineId > 0 ? setting.ExecuteQuery(DiagConstSQL.S_DIAGNOSIS_LINE_INFO, pd.LineId) : null;
            string lineName = lineInfo != null && lineInfo.Rows.Count > 0 ? Convert.ToString(lineInfo.Rows[0]["name"]) : "";
            string period = from.ToString(format) + " - " + to.ToString(format);
            // The before period is shown only for the two kaizen types.
            string before = pd.KaizenFromDate2.ToString(format) + " - " + pd.KaizenToDate2.ToString(format);
            string[] items;
            // The default case covers the kaizen factor type and any other type.
            switch (pd.PanelType)
            {
                case Constant.PANEL_TYPE_WORST_ORDER:
                    items = new[] { ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_INFO_PERIOD, period };
                    break;
                case Constant.PANEL_TYPE_ENERGY_LOSS:
                    items = new[] { ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_LINE_NAME, lineName, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_PERIOD, period };
                    break;
                case Constant.PANEL_TYPE_FACTOR:
                    items = new[] { ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_LINE_NAME, lineName, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_PERIOD, period };
                    break;
                case Constant.PANEL_TYPE_KAIZEN_COST:
                    items = new[] { ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_LINE_NAME, lineName, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_BEFORE, before, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_AFTER, period };
                    break;
                default:
                    items = new[] { ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_LINE_NAME, lineName, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_BEFORE, before, ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_AFTER, period };
                    break;
            }
            // Items come in label/value pairs, each joined as "label : value" on its own line; 6
            // items give 3 lines.
            info = string.Join(Environment.NewLine, Enumerable.Range(0, items.Length / 2).Select(i => items[2 * i] + " : " + items[2 * i + 1]));
            return table;
        }

        // 診断パネルの表の見出し
        private static string DiagnosisGridCaption(int panelType, string fieldName)
        {
            // Fields with no mapping keep their raw name as the caption, as the energy-loss EV
            // columns do.
            switch (fieldName)
            {
                case "rank": return panelType == Constant.PANEL_TYPE_WORST_ORDER ? ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_RANKING : ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_RANKING;
                case "line": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_ID;
                case "name": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_LINE_NAME;
                case "cause_id": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_TYPE;
                case "cause_detail": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_DETAIL;
                case "cause_kaizen": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_EXPECT_IMPROVEMENT;
                case "date_time": return ConstantAI.DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_HEADER_DATE;
                default: return fieldName;
            }
        }

        // 要因EV種別（番号は診断ラインのポイント番号と同じ）と、そのエネルギーロス（日）の列
        private static readonly PanelData.Ev_Type[] DiagnosisEvTypes =
        {
            PanelData.Ev_Type.STARTUP, PanelData.Ev_Type.SHUTDOWN, PanelData.Ev_Type.UTIL_STARTUP, PanelData.Ev_Type.UTIL_SHUTDOWN, PanelData.Ev_Type.ONRATE,
            PanelData.Ev_Type.SPCON, PanelData.Ev_Type.STOP_POWER, PanelData.Ev_Type.UTILOFF_POWER, PanelData.Ev_Type.BREAKTIME_POWER, PanelData.Ev_Type.UTIL_BREAKTIME_POWER,
        };

        /// <summary>
        /// The column name is read from a point id built with 0 and the EV number.
        /// </summary>
        private static string DiagnosisEvColumn(PanelData.Ev_Type ev) => new Models.PointId(0, (int)ev).DBLineColumnName;

        // 視点設定（表示する要因EV）
        private static bool IsDiagnosisEvVisible(PanelData pd, PanelData.Ev_Type ev)
        {
            // The array order matches DiagnosisEvTypes.
            PanelData.Visible[] visible = { pd.StartupVisible, pd.ShutdownVisible, pd.UtilStartupVisible, pd.UtilShutdownVisible, pd.OnrateVisible, pd.SpconVisible,
                                            pd.StopPowerVisible, pd.UtilOffPowerVisible, pd.BreaktimePowerVisible, pd.UtilBreaktimePowerVisible };
            // The index is the EV number minus 1 below STOP_POWER and minus 4 from it upward. This
            // lands the first six types on 0–5 and the last four on 6–9 only if their numbers
            // leave exactly that gap.
            return visible[ev >= PanelData.Ev_Type.STOP_POWER ? (int)ev - 4 : (int)ev - 1] == PanelData.Visible.VISIBLE;
        }

        #endregion
    }
}

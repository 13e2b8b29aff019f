using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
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
            OnOpenFileAction();
        }

        // HTML自動出力設定ボタンクリック
        private void dashboardSettingButton_ItemClick(object sender, ItemClickEventArgs e)
        {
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
            intervalComboBoxItem.Enabled = automaticSwitchingCheckBox.Checked;
        }

        // 自動切替間隔（秒）
        private void intervalCombBoxItem_EditValueChanged(object sender, EventArgs e)
        {
            int seconds;
            if (intervalComboBoxItem.EditValue != null && int.TryParse(intervalComboBoxItem.EditValue.ToString(), out seconds) && seconds > 0)
            {
                automaticSwitchingTimer.Interval = seconds * 1000;
            }
        }

        // 自動切替（次のタブ、最後の次は最初）
        private void automaticSwitchingTimer_Tick(object sender, EventArgs e)
        {
            if (_dashboardTab.TabPages.Count > 0)
            {
                _dashboardTab.SelectedTabPageIndex = (_dashboardTab.SelectedTabPageIndex + 1) % _dashboardTab.TabPages.Count;
            }
        }

        #endregion

        #region 自動更新

        private void autoUpdateCheckEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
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
            if (e.NewValue is bool on && !on && EdgeScheduler.IsRunDashboardUpdate
                && AppUtils.ShowAlertMessageYesNo(Constant.DASHBOARD_AUTOUPDATE_ALERT_MESSAGE, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        // 自動更新チェックの変更で自動更新を開始・停止する
        private void autoUpdateCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            bool on = autoUpdateCheckEdit.EditValue is bool b && b;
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
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ChangeCheckAutoUpdateCheckEdit));
                return;
            }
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
            foreach (XtraTabPage page in _dashboardTab.TabPages)
            {
                if (page.Tag is DashboardData data && data.Id == panelData.DashboardId)
                {
                    board = (Panel)AppUtils.GetAllControls(page, "dashboardPanel")[0];
                }
            }
            board.Controls.Add(panel);
            panel.BringToFront();

            if (!_autoExportFlg)
            {
                // 移動用のマウスイベント
                SetEventHandler(panel);

                // グラフデータの読み込み
                if (panel is CustomPanel customPanel && customPanel.Chart != null)
                {
                    _ = UpdateGraphPanelDataSouce(customPanel.Chart, false, true);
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
            string pointName = "";
            if (panelData.PointList != null && panelData.PointList.Count >= 1)
            {
                pointName = panelData.PointList[0].Name;
                if (panelData.PointList[0].Unit != null)
                {
                    pointName += string.Format("[{0}]", panelData.PointList[0].Unit);
                }
            }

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
            return (to.Year - from.Year) * 12 + to.Month - from.Month;
        }

        /// <summary>
        /// 指定月の指定日を "dd 00:00" で返す（月末を超える日は月末日）
        /// </summary>
        private static string AdjustmentFromDateTime(DateTime month, int day)
        {
            int lastDay = DateTime.DaysInMonth(month.Year, month.Month);
            return string.Format("{0:D2} 00:00", Math.Min(day, lastDay));
        }

        /// <summary>
        /// 現在固定の表示期間を設定する
        /// </summary>
        private static void SetNowFixedDateTime(PanelData panelData, string fromDateTime, string toDateTime)
        {
            panelData.FromDate1 = DateTime.Parse(fromDateTime);
            panelData.ToDate1 = DateTime.Parse(toDateTime);
        }

        /// <summary>
        /// 診断パネルの表示更新（診断結果の表・グラフは診断機能側で作成する）
        /// </summary>
        private Task UpdateDiagnosisPanelDataSouce(CustomPanel panel, bool updateFlg, bool asyncFlg)
        {
            return Task.CompletedTask;
        }

        #endregion
    }
}

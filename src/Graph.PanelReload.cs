/*
 * Builds and refreshes graph panels: each panel carries its PanelData in Tag and holds a title
 * label plus a tab control with a chart page and a data-grid page. PanelCreate and
 * ReloadAllPanelData both run LoadDataAction through a OneShotTask while a cancellable wait panel
 * is shown and the surrounding controls are disabled, then re-enable them. The loader fills the
 * ChartDataModel at a given index of _chartDataModelList. Creation appends a new slot, while
 * reload uses the panel's position in _panelList, so these lists must stay aligned. The task
 * result then decides whether the chart and grid are bound, a histogram or error message is shown,
 * or a cancellation is reported.
 */
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EdgeApp
{
    /// <summary>
    /// グラフ操作画面クラス
    /// </summary>
    public partial class Graph : XtraUserControl
    {
        #region デリゲート

        // 非同期処理用
        public delegate void UpdateCollectTableDelegate(PanelControl panel, bool waitPanelFlg);


        #endregion

        /// <summary>
        /// パネルを生成し、データを読み込んでグラフとデータを表示する
        /// </summary>
        /// <returns>生成したパネル</returns>
        public async Task<PanelControl> PanelCreate(PanelData data)
        {

            //PanelControlの生成
            PanelControl panel = new PanelControl();

            //閉じるボタンの生成
            panel.Controls.Add(CreateCloseButton(panel));
            //メニューボタンの生成
            panel.Controls.Add(CreateMenuButton(panel));

            //パネルの設計
            panel.Location = new Point(0, 0);
            // The panel fills the whole graph area; the tab control, chart and grid sizes below
            // are derived from this size, so resizing here changes the entire layout.
            panel.Size = new Size(this.graphPanel.Width, this.graphPanel.Height);
            // Named with the current panel count, so the first panel is "0", the second "1", and
            // so on; the same count prefixes the tab page names below.
            panel.Name = _panelList.Count.ToString();
            panel.BorderStyle = BorderStyles.NoBorder;

            //パネルにデータ情報登録
            panel.Tag = data;


            //グラフ名称を表示するラベルを追加
            LabelControl lab_title = new LabelControl();

            // A missing name is replaced with the default and written back into data, so later
            // readers of data.GraphName see the label's text.
            if (!string.IsNullOrEmpty(data.GraphName))
            {
                lab_title.Text = data.GraphName;
            }
            else
            {
                lab_title.Text = DEFAULT_PANEL_NAME;
                data.GraphName = lab_title.Text;
            }
            lab_title.Font = new Font(Constant.FONT_NAME, 12f, FontStyle.Regular);
            lab_title.Location = new Point(5, 2);
            lab_title.Visible = data.GraphTitleVisible;

            // The fixed name lets other code find the title label among the panel's controls.
            lab_title.Name = "panelTitle";

            // Mnemonics are off so an '&' in a user's graph name is displayed literally rather
            // than turned into an access key.
            lab_title.UseMnemonic = false;
            panel.Controls.Add(lab_title);


            // The tab control sits below the title label, inset 10 pixels on each side: a 800x600
            // panel gives a 780x570 tab control.
            XtraTabControl tab = new XtraTabControl();
            tab.Location = new Point(10, 25);
            tab.Size = new Size(panel.Width - 20, panel.Height - 30);
            tab.TabPageWidth = 120;
            tab.Font = new Font(Constant.FONT_NAME, 12.5f, FontStyle.Regular);
            tab.BorderStyle = BorderStyles.NoBorder;


            // The graph page is added first, so it is TabPages[0]; ReloadAllPanelData depends on
            // this order and on the chart being the page's first control.
            XtraTabPage graphTab = new XtraTabPage();
            graphTab.Text = Constant.GRAPH_TAB_GRAPH;
            graphTab.Name = _panelList.Count.ToString() + graphTab.Text;
            graphTab.BackColor = Color.White;
            tab.TabPages.Add(graphTab);
            // 空のグラフ
            EDGChart graph = new EDGChart(data, EDGChart.Mode.GRAPH);
            graph.BorderOptions.Color = Color.White;
            graph.Location = new Point(10, 15);
            graph.Size = new Size(tab.Width - 30, tab.Height - 55);
            graph.BorderOptions.Visibility = DefaultBoolean.False;


            // 凡例の配置を設定
            if (data.Graph == PanelData.GraphType.SCATTER && graph.Titles.Count >= 2)
            {
                // For scatter charts with at least two titles, the second title is shown or hidden
                // in place of the legend; other graph types toggle the legend itself.
                graph.Titles[1].Visibility = data.LegendExist;
            }
            else
            {
                graph.Legend.Visibility = data.LegendExist;
            }
            // If the position matches none of the four values, the chart keeps its default legend
            // placement.
            if (data.Legend == PanelData.LegendPosition.TOP)
            {
                graph.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                graph.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
                graph.Legend.Direction = LegendDirection.LeftToRight;
            }
            else if (data.Legend == PanelData.LegendPosition.BOTTOM)
            {
                graph.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                graph.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                graph.Legend.Direction = LegendDirection.LeftToRight;
            }
            else if (data.Legend == PanelData.LegendPosition.LEFT)
            {
                graph.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.LeftOutside;
                graph.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                graph.Legend.Direction = LegendDirection.TopToBottom;
            }
            else if (data.Legend == PanelData.LegendPosition.RIGHT)
            {
                graph.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
                graph.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                graph.Legend.Direction = LegendDirection.TopToBottom;
            }


            graph.PaletteName = data.ColorPaletteName;

            graphTab.Controls.Add(graph);

            // The data page is TabPages[1]; reload reads its first control as the GridControl.
            XtraTabPage dataTab = new XtraTabPage();
            dataTab.Text = Constant.GRAPH_TAB_DATA;
            dataTab.Name = _panelList.Count.ToString() + graphTab.Text;
            dataTab.BackColor = Color.White;
            tab.TabPages.Add(dataTab);

            // XtraTabをPanelに追加
            panel.Controls.Add(tab);

            GridControl gridControl = new GridControl();
            gridControl.Location = new Point(10, 15);
            gridControl.Size = new Size(tab.Width - 30, tab.Height - 55);
            dataTab.Controls.Add(gridControl);

            //Grid
            GridView gridView = new GridView();
            // The grid is a read-only viewer: editing, column moving, column menus, searching and
            // filtering are all turned off below.
            gridView.OptionsView.ShowGroupPanel = false;   //グループパネル非表示
            gridControl.MainView = gridView;

            gridView.OptionsBehavior.Editable = false;  //編集不可
            gridView.OptionsCustomization.AllowColumnMoving = false;    //ドラッグによる列移動不可
            gridView.OptionsSelection.MultiSelect = true;   //行選択
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false; //フォーカスセルの色変更
            gridView.OptionsView.ShowIndicator = false; //行番号非表示
            gridView.OptionsView.ColumnAutoWidth = false;   //列の幅
            gridView.OptionsMenu.EnableColumnMenu = false; //ポップアップメニュー無効
            gridView.OptionsFind.AllowFindPanel = false;  //検索パネル非表示
            gridView.OptionsFilter.AllowFilterEditor = false; //フィルタできないように
            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never; // フィルターパネル非表示
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
            // Clicks on the grid go to DataTab_MouseClick, which keeps column header clicks from
            // sorting.
            gridControl.MouseClick += DataTab_MouseClick;  //列選択でのソート無効



            // 各イベントハンドラの登録
            panel.MouseDown += new MouseEventHandler(panel_MouseDown);

            // Handlers are attached before loading, so the panel responds even when the load fails
            // or is cancelled.
            SetEventHandler(panel);

            // The wait panel's cancel action is CancelChartData; the splitter, ribbon and
            // navigation bar are disabled until every result branch has been handled.
            AppUtils.ShowWaitPanel(this, this.CancelChartData, false);
            this.splitContainerControl.Enabled = false;

            this.ribbonControl.Enabled = false;
            ((MainForm)ParentForm).NaviBarEnabled(false);

            // A new model slot and cancel flag are appended for this panel, so its index is the
            // last one, Count - 1, which is passed to the loader.
            _chartDataModelList.Add(new ChartDataModel());
            _cancelFlagList.Add(false);

            _task = new OneShotTask();
            // The result decides what follows: 0 is success, 1 is cancellation, and -1 (or 0
            // without a data source) is shown as an error.
            int rs = await _task.Start("Graph", this.LoadDataAction, new object[] { _chartDataModelList.Count - 1, data });

            // Clears any message label left on the chart before a new one may be added.
            graph.Controls.Clear();
            _task = null;
            if (rs == 0 && _chartDataModelList[_chartDataModelList.Count - 1].DataSource != null)
            {
                DataTable dt = (DataTable)_chartDataModelList[_chartDataModelList.Count - 1].DataSource;
                // "ZeroData" is tested first, so a table with that name gets this message even
                // when it also has no rows.
                if (data.Graph == PanelData.GraphType.HISTOGRAM && dt.TableName == "ZeroData")
                {
                    graph.Series.Clear();
                    LabelControl lc = new LabelControl();
                    lc.Dock = System.Windows.Forms.DockStyle.Fill;
                    lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                    lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    lc.Text = Constant.GRAPH_MSG_ZERO_DATA_HISTOGRAM;
                    graph.Controls.Add(lc);
                }
                else if (data.Graph == PanelData.GraphType.HISTOGRAM && dt.Rows.Count == 0)
                {
                    // A histogram whose table has no rows shows a different empty-data message
                    // instead of an empty chart.
                    graph.Series.Clear();
                    LabelControl lc = new LabelControl();
                    lc.Dock = System.Windows.Forms.DockStyle.Fill;
                    lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                    lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    lc.Text = Constant.GRAPH_MSG_ZERO_HISTOGRAM;
                    graph.Controls.Add(lc);
                }
                else
                {
                    // The grid gets a copy and the chart gets the loaded table, so the two
                    // controls never share one DataTable instance.
                    gridControl.DataSource = ((DataTable)_chartDataModelList[_chartDataModelList.Count - 1].DataSource).Copy();
                    graph.DataSource = _chartDataModelList[_chartDataModelList.Count - 1].DataSource;
                    // Columns are set up after the data source is assigned, so the grid's columns
                    // already exist when they are configured.
                    SettingGridColumn(gridControl, data);
                    SetGraphTitle();
                    graph.UpdatePanelTitle(data);
                }
            }
            else if (rs == -1 || rs == 0)
            {
                // Reached on -1, or on 0 with no data source; the chart is emptied, an error label
                // fills it and the grid is unbound, but the titles are still refreshed.
                graph.Series.Clear();
                LabelControl lc = new LabelControl();
                lc.Dock = System.Windows.Forms.DockStyle.Fill;
                lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                lc.Text = Constant.GRAPH_MSG_ERROR;
                graph.Controls.Add(lc);
                gridControl.DataSource = null;
                SetGraphTitle();
                graph.UpdatePanelTitle(data);
            }
            else if (rs == 1)
            {
                // On cancellation the chart and grid are left as they are and only a message is
                // shown.
                AppUtils.ShowMessageOK(Constant.GRAPH_CANCEL_MESSAGE);
            }

            // Re-enabling runs after every result branch, including cancellation and result values
            // that match no branch.
            this.splitContainerControl.Enabled = true;
            this.ribbonControl.Enabled = true;
            ((MainForm)ParentForm).NaviBarEnabled(true);
            AppUtils.HideWaitPanel(this);
            // The panel is returned whatever the load result, so the caller always gets a usable
            // panel.
            return panel;
        }

        /// <summary>
        /// 指定パネルのデータを読み込みなおして、チャートをリセットする
        /// </summary>
        public async void ReloadAllPanelData(PanelControl panel, bool waitPanelFlag)
        {
            // With no panels there is nothing to reload.
            if (_panelList.Count == 0) return;

            SetGraphTitle();

            // The PanelData stored by PanelCreate is reused, so the reload reflects any changes
            // made to that object.
            PanelData data = (PanelData)panel.Tag;
            foreach (Control control in panel.Controls)
            {
                // Only an exact XtraTabControl matches; every other control on the panel, such as
                // the title and the buttons, is skipped.
                if (!control.GetType().Equals(typeof(XtraTabControl))) continue;
                XtraTabControl tabControl = (XtraTabControl)control;
                // Page 0 holds the chart and page 1 the grid, in the order PanelCreate adds them.
                XtraTabPage page1 = tabControl.TabPages[0];
                XtraTabPage page2 = tabControl.TabPages[1];
                // Old columns and the data source are cleared before loading, so a failed or
                // cancelled load leaves the grid empty.
                GridView dataGrid = (GridView)((GridControl)page2.Controls[0]).MainView;
                dataGrid.Columns.Clear();
                ((GridControl)page2.Controls[0]).DataSource = null;



                // When waitPanelFlag is false the wait panel is not shown and the splitter, ribbon
                // and theme editor stay enabled; the navigation bar is disabled either way.
                if (waitPanelFlag)
                {
                    AppUtils.ShowWaitPanel(this, this.CancelChartData, false);
                    this.splitContainerControl.Enabled = false;

                    this.ribbonControl.Enabled = false;
                    this.themeEditControl.Enabled = false;
                }
                ((MainForm)ParentForm).NaviBarEnabled(false);

                // The panel's position in _panelList is the slot in _chartDataModelList that
                // LoadDataAction fills and that is read below.
                int index = _panelList.IndexOf(panel);

                _task = new OneShotTask();
                int rs = await _task.Start("Graph", this.LoadDataAction, new object[] { index, data });


                // The task field is cleared once the load has finished, whatever its result.
                _task = null;

                if (page1.Controls.Count != 0)
                {
                    // Removes message labels from an earlier load before a new outcome is shown.
                    page1.Controls[0].Controls.Clear();
                }

                // In this success path the grid binds the loaded table and the chart gets a copy,
                // the reverse of PanelCreate; the two controls still never share one instance.
                if (rs == 0 && _chartDataModelList[index].DataSource != null)
                {
                    DataTable dt = (DataTable)_chartDataModelList[index].DataSource;
                    if (data.Graph == PanelData.GraphType.HISTOGRAM && dt.TableName == "ZeroData")
                    {
                        ((EDGChart)page1.Controls[0]).Series.Clear();
                        LabelControl lc = new LabelControl();
                        lc.Dock = System.Windows.Forms.DockStyle.Fill;
                        lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                        lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        lc.Text = Constant.GRAPH_MSG_ZERO_DATA_HISTOGRAM;
                        page1.Controls[0].Controls.Add(lc);
                    }
                    else if (data.Graph == PanelData.GraphType.HISTOGRAM && dt.Rows.Count == 0)
                    {
                        ((EDGChart)page1.Controls[0]).Series.Clear();
                        LabelControl lc = new LabelControl();
                        lc.Dock = System.Windows.Forms.DockStyle.Fill;
                        lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                        lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        lc.Text = Constant.GRAPH_MSG_ZERO_HISTOGRAM;
                        page1.Controls[0].Controls.Add(lc);
                    }
                    else
                    {
                        ((GridControl)page2.Controls[0]).DataSource = _chartDataModelList[index].DataSource;
                        // The chart receives the updated PanelData before its new data source, so
                        // the series are built from the current settings.
                        SettingGridColumn((GridControl)page2.Controls[0], data);


                        ((EDGChart)page1.Controls[0]).UpdatePanelData(data);

                        ((EDGChart)page1.Controls[0]).DataSource = dt.Copy();

                        SetGraphTitle();

                        ((EDGChart)page1.Controls[0]).UpdatePanelTitle(data);
                    }
                }
                else if (rs == 1)
                {
                    // Cancellation leaves the chart as it was, but the grid was already cleared
                    // above.
                    AppUtils.ShowMessageOK(Constant.GRAPH_CANCEL_MESSAGE);
                }
                else
                {
                    ((EDGChart)page1.Controls[0]).Series.Clear();
                    // Unlike PanelCreate, any result other than success or cancellation, including
                    // 0 with no data source, reaches this branch; a second chart title is removed
                    // before the error label is added.
                    if (((EDGChart)page1.Controls[0]).Titles.Count >= 2)
                    {
                        ((EDGChart)page1.Controls[0]).Titles.Remove(((EDGChart)page1.Controls[0]).Titles[1]);
                    }


                    LabelControl lc = new LabelControl();
                    lc.Dock = System.Windows.Forms.DockStyle.Fill;
                    lc.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                    lc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    lc.Text = Constant.GRAPH_MSG_ERROR;
                    page1.Controls[0].Controls.Add(lc);
                    SetGraphTitle();
                    ((EDGChart)page1.Controls[0]).UpdatePanelTitle(data);
                }
                ((MainForm)ParentForm).NaviBarEnabled(true);

                // Only restores what was disabled when waitPanelFlag was true; the navigation bar
                // was re-enabled just above in both cases.
                if (waitPanelFlag)
                {
                    this.splitContainerControl.Enabled = true;
                    this.ribbonControl.Enabled = true;
                    this.themeEditControl.Enabled = true;
                    AppUtils.HideWaitPanel(this);
                }
            }
        }
    }
}

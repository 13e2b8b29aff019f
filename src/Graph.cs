/*
 * Implements the graph data screen as a DevExpress user control: the constructor builds the
 * designer controls, sets ribbon and menu captions from Constant, and binds the open and delete
 * buttons to a GraphViewModel. It also prepares the measure-point tree and subscribes to the
 * scheduler's "ManualCollection" notifications. Table-change notices pass through updateTables,
 * which ignores any table not in _monitoringTables and hands the rest to the UI thread to reload
 * the point or group tree. Mouse clicks anywhere inside a graph panel reach panel_MouseDown
 * through handlers added by SetEventHandler. panel_MouseDown climbs to the owning PanelControl
 * and, if it differs from the current one, updates _selectedIndex and _selectedGraphData and
 * refreshes the editing controls from that panel's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using System.Security.Cryptography;
using DevExpress.XtraCharts;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils.MVVM;
using System.Xml.XPath;
using DevExpress.Spreadsheet;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.Main;

/// <summary>
/// Graphデータ画面制御クラス
/// </summary>
namespace EdgeApp
{
    public partial class Graph : XtraUserControl
    {
        /// <summary>
        /// グラフ表示期間制限値（時）
        /// </summary>
        private const int MAX_PERIOD_HOUR = 6;

        /// <summary>
        /// グラフ表示期間制限値（日）
        /// </summary>
        private const int MAX_PERIOD_DAY = 364;

        /// <summary>
        /// グラフ表示期間制限値（月）
        /// </summary>
        private const int MAX_PERIOD_MONTH = 119;

        /// <summary>
        /// グラフ表示期間制限値（年）
        /// </summary>
        private const int MAX_PERIOD_YEAR = 9;

        /// <summary>
        /// グラフ表示期間デフォルト値.時
        /// </summary>
        private const int DEFAULT_PERIOD_HOUR = 23;

        /// <summary>
        /// グラフ表示期間デフォルト値.日
        /// </summary>
        private const int DEFAULT_PERIOD_DAY = 30;

        /// <summary>
        /// グラフ表示期間デフォルト値.月
        /// </summary>
        private const int DEFAULT_PERIOD_MONTH = 11;

        /// <summary>
        /// グラフ表示期間デフォルト値.年
        /// </summary>
        private const int DEFAULT_PERIOD_YEAR = 2;

        /// <summary>
        /// グラフ表示時間の幅.日
        /// </summary>
        private const int PERIOD_WIDTH_DAY = 120;

        /// <summary>
        /// グラフ表示時間の幅.月
        /// </summary>
        private const int PERIOD_WIDTH_MONTH = 80;

        /// <summary>
        /// グラフ表示時間の幅.年
        /// </summary>
        private const int PERIOD_WIDTH_YEAR = 60;

        /// <summary>
        /// 時間親ノードの名称フォーマット
        /// </summary>
        private const string DATETIME_FORMAT_HOUR = "g";

        /// <summary>
        /// 日親ノードの名称フォーマット
        /// </summary>
        private const string DATETIME_FORMAT_DAY = "d";

        /// <summary>
        /// 月親ノードの名称フォーマット
        /// </summary>
        private string DATETIME_FORMAT_MONTH = Constant.DATETIME_FORMAT_YYYYMM;

        /// <summary>
        /// 年親ノードの名称フォーマット
        /// </summary>
        private const string DATETIME_FORMAT_YEAR = "yyyy";

        /// <summary>
        /// Split 水平配置設定位置
        /// </summary>
        private const int HORIZONTAL_SPLITTER_POSITION = 400;

        /// <summary>
        /// Split 垂直配置設定位置
        /// </summary>
        private const int VERTICAL_SPLITTER_POSITION = 350;

        /// <summary>
        /// パネル名デフォルト値
        /// </summary>
        private const string DEFAULT_PANEL_NAME = "Panel";

        /// <summary>
        /// パレット名デフォルト値
        /// </summary>
        private const string DEFAULT_PALETTE_NAME = "ecoServer";

        /// <summary>
        /// パネル名最大文字数
        /// </summary>
        private const int MAX_PANEL_NAME = 32;

        /// <summary>
        /// グラフパネル水平配置時測定点一覧コンボボックスのコントロールの位置情報
        /// </summary>
        private Point MEASURE_POINT_COMBO_BOX_HORIZONTAL_LOCATION = new Point(10, 50);

        /// <summary>
        /// グラフパネル水平配置時測定点一覧ツリーリストのコントロールの位置情報
        /// </summary>
        private Point MEASURE_POINT_TREE_LIST_HORIZONTAL_LOCATION = new Point(10, 95);

        /// <summary>
        /// グラフパネル水平配置時項目一覧のコントロールの位置情報
        /// </summary>
        private Point TARGET_POINT_TREE_LIST_HORIZONTAL_LOCATION = new Point(10, 330);

        /// <summary>
        /// グラフパネル水平配置時期間一覧のコントロールの位置情報
        /// </summary>
        private Point PERIOD_TREE_LIST_HORIZONTAL_LOCATION = new Point(10, 486);

        /// <summary>
        /// グラフパネル垂直配置時測定点一覧コンボボックスのコントロールの位置情報
        /// </summary>
        private Point MEASURE_POINT_COMBO_BOX_VERTICAL_LOCATION = new Point(20, 50);

        /// <summary>
        /// グラフパネル垂直配置時測定点一覧ツリーリストのコントロールの位置情報
        /// </summary>
        private Point MEASURE_POINT_TREE_LIST_VERTICAL_LOCATION = new Point(20, 95);

        /// <summary>
        /// グラフパネル垂直配置時項目一覧のコントロールの位置情報
        /// </summary>
        private Point TARGET_POINT_TREE_LIST_VERTICAL_LOCATION = new Point(500, 95);

        /// <summary>
        /// グラフパネル垂直配置時期間一覧のコントロールの位置情報
        /// </summary>
        private Point PERIOD_TREE_LIST_VERTICAL_LOCATION = new Point(500, 257);

        /// <summary>
        /// グラフパネル水平配置時測定点一覧コンボボックスのコントロールのサイズ情報
        /// </summary>
        private Size MEASURE_POINT_COMBO_BOX_SIZE = new Size(380, 22);

        /// <summary>
        /// グラフパネル水平配置時測定点一覧ツリーリストのコントロールのサイズ情報
        /// </summary>
        private Size MEASURE_POINT_TREE_LIST_SIZE = new Size(380, 210);

        /// <summary>
        /// グラフパネル水平配置時項目一覧のコントロールのサイズ情報
        /// </summary>
        private Size TARGET_POINT_TREE_LIST_SIZE = new Size(380, 150);

        /// <summary>
        /// グラフパネル水平配置時期間一覧のコントロールのサイズ情報
        /// </summary>
        private Size PERIOD_TREE_LIST_SIZE = new Size(380, 63);

        /// <summary>
        /// 更新対象テーブルの配列
        /// </summary>
        private string[] _monitoringTables = { "system_info",
                                               "point_info",
                                               "manual_point_info",
                                               "spcons_point_info",
                                               "timezone_point_info",
                                               "operation_point_info",
                                               "point_group_member"};

        /// <summary>
        /// リソース
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph));

        /// <summary>
        /// DB更新はメインスレッドで行われるため、invokeを使用して非同期で実行する
        /// </summary>
        delegate void updateTableDelegate(string tableName);

        #region プロパティ
        /// <summary>
        /// Point tree data; InitializeExtractionPointTreeList rebinds measurePointTreeList to its
        /// DataSource after each refresh.
        /// </summary>
        private PointTreeModel _treeModel;
        /// <summary>
        /// Group tree data, refreshed when the point_group_member table changes.
        /// </summary>
        private GroupTreeModel _groupTreeModel;
        /// <summary>
        /// Taken from graphMvvmContext in the constructor; supplies the OpenButtonEnabled and
        /// DeleteButtonEnabled values bound in InitializeBindings.
        /// </summary>
        private GraphViewModel _viewModel;
        /// <summary>
        /// The PanelData stored in the Tag of the selected panel; panel_MouseDown replaces it
        /// whenever the selection moves to another panel.
        /// </summary>
        PanelData _selectedGraphData;

        /// <summary>
        /// 描画グラフパネルリスト
        /// </summary>
        List<PanelControl> _panelList = new List<PanelControl>();

        /// <summary>
        /// グラフ描画データリスト
        /// </summary>
        List<Models.ChartDataModel> _chartDataModelList = new List<Models.ChartDataModel>();
        /// <summary>
        /// グラフ描画中止リスト
        /// </summary>
        List<bool> _cancelFlagList = new List<bool>();

        /// <summary>
        /// 選択されているパネルのインデックス
        /// </summary>
        int _selectedIndex = 0;

        /// <summary>
        /// 測定点を追加可能な上限（現在の仕様でしか機能しない）
        /// </summary>
        private int _targetPointLimit;

        //削除対象のID
        private List<int> _deleteId;

        /// <summary>
        /// update機能
        /// </summary>
        private OneShotTask _task;

        /// <summary>
        /// 対象チャート
        /// </summary>
        private EDGChart targetChart;

        //選択しているグリッドコントロール
        Control _selectedGrid;
        #endregion

        #region コントロール
        /// <summary>
        /// Designer component container created by InitializeComponent; every control field below
        /// is assigned there before the constructor's later steps use it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem newButton;
        private DevExpress.XtraBars.BarButtonItem openButton;
        private DevExpress.XtraBars.BarButtonItem saveButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup filePageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup editPageGroup;
        private DevExpress.XtraBars.PopupMenu savePopupMenu;
        private DevExpress.XtraBars.BarButtonItem overWriteButton;
        private DevExpress.XtraBars.BarButtonItem saveAsButton;
        private DevExpress.XtraBars.BarButtonItem displaySelectItemPanelButton;
        private DevExpress.XtraBars.BarButtonItem changeThemeButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup displayPeriodPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup displayItemPageGroup;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton menuButton;
        private DevExpress.XtraEditors.LabelControl displayItemsLabel;
        /// <summary>
        /// Holds two items added in InitializeText; index 0 is the all-points entry and index 1 the
        /// model entry, and a tree refresh always puts it back to index 0.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit measurePointComboBox;
        private DevExpress.XtraBars.PopupMenu displayItemsPanelPopupMenu;
        private DevExpress.XtraBars.BarEditItem fromDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemFromDateEdit;
        private DevExpress.XtraBars.BarEditItem toDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemToDateEdit;
        private DevExpress.XtraBars.BarButtonItem changePanelNameButton;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer;
        private DevExpress.XtraBars.Ribbon.RibbonPage graphRibbonPage;
        private DevExpress.XtraBars.BarButtonItem intervalHourButton;
        private DevExpress.XtraBars.BarButtonItem intervalDayButton;
        private DevExpress.XtraBars.BarButtonItem intervalMonthButton;
        private DevExpress.XtraBars.BarButtonItem intervalYearButton;
        private DevExpress.XtraEditors.PanelControl graphPanel;
        private DevExpress.XtraEditors.PanelControl displayItemsPanel;
        /// <summary>
        /// Bound to _treeModel.DataSource; after a refresh its DataSource is cleared and set again.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList measurePointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraTreeList.TreeList targetPointTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn targetTreeListColumn;
        private DevExpress.XtraBars.BarEditItem fromHourEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemFromHourComboBox;
        private DevExpress.XtraBars.BarEditItem toHourEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemToHourComboBox;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup intervalPageGroup;
        private PaletteEditControl themeEditControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemMenuButtonEdit;
        private DevExpress.XtraBars.PopupMenu settingHourPopupMenu;
        private DevExpress.XtraBars.BarEditItem dayOfTheWeekEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditDayOfTheWeek;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditWeek;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup extractionPageGroup;
        private DevExpress.XtraTreeList.TreeList periodTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnFromDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnToDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditPeriodFrom;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditPeriodTo;
        /// <summary>
        /// Gives the control its GraphViewModel and the fluent binding API; its IsDesignMode flag
        /// decides whether bindings are created.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext graphMvvmContext;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn unitColumn;
        private DevExpress.XtraBars.BarButtonItem deleteButton;
        /// <summary>
        /// The constructor shows only Panel2 of this splitter at start-up.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.Utils.ImageCollection graphImageCollection;
        private DevExpress.XtraTreeList.Columns.TreeListColumn menuButtonTreeListColumn;
        private DevExpress.XtraTreeList.TreeList targetPointSubTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn targetSubTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn menuButtonSubTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemSubButtonEdit;
        private DevExpress.XtraBars.BarCheckItem showPanelTitleCheckItem;
        private DevExpress.XtraBars.PopupMenu graphPanelPopupMenu;
        private DevExpress.XtraBars.BarCheckItem showLegendCheckItem;
        private DevExpress.XtraBars.BarSubItem selectLegendPositionSubItem;
        private DevExpress.XtraBars.BarCheckItem legendPositionTopCheckItem;
        private DevExpress.XtraBars.BarCheckItem legendPositionBottomCheckItem;
        private DevExpress.XtraBars.BarCheckItem legendPositionLeftCheckItem;
        private DevExpress.XtraBars.BarCheckItem legendPositionRightCheckItem;
        private DevExpress.XtraBars.PopupMenu itemPanelPopupMenu;
        private DevExpress.XtraBars.PopupMenu pointListPopupMenu;
        private DevExpress.XtraBars.BarButtonItem itemPanelCloseButtonItem;
        private DevExpress.XtraBars.BarSubItem itemPanelMoveSubItem;
        private DevExpress.XtraBars.BarCheckItem itemPanelTopCheckItem;
        private DevExpress.XtraBars.BarCheckItem itemPanelBottomCheckItem;
        private DevExpress.XtraBars.BarCheckItem itemPanelLeftCheckItem;
        private DevExpress.XtraBars.BarCheckItem itemPanelRightCheckItem;
        private DevExpress.XtraBars.BarButtonItem graphTypeChangeButtonItem;
        private DevExpress.XtraBars.BarSubItem setAxisSubItem;
        private DevExpress.XtraBars.BarCheckItem axisFirstCheckItem;
        private DevExpress.XtraBars.BarCheckItem axisSecondCheckItem;
        private DevExpress.XtraBars.BarCheckItem axisThirdCheckItem;
        private DevExpress.XtraBars.BarButtonItem deletePointButtonItem;
        private DevExpress.XtraBars.PopupMenu periodListPopupMenu;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem periodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem targetPointSubLayoutControlItem;
        private DevExpress.XtraBars.BarButtonItem tabDataCopyButtonItem;
        private DevExpress.XtraBars.PopupMenu dataTabPopupMenu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;
        #endregion

        #region 初期化
        //コンストラクタ
        public Graph()
        {
            // Must run first, because every later step reads or writes controls that it creates.
            InitializeComponent();
            // Runs after InitializeComponent so the Constant captions replace the designer's
            // texts, and the combo box and weekday list get their items.
            InitializeText();
            // At design time no bindings are set, but the view model is still fetched below.
            if (!graphMvvmContext.IsDesignMode)
            {
                InitializeBindings();
            }

            // Fetched from the same context the bindings were set on, so property changes made
            // through this instance reach the bound buttons.
            _viewModel = graphMvvmContext.GetViewModel<GraphViewModel>();
            _treeModel = new PointTreeModel();
            _groupTreeModel = new GroupTreeModel();

            // Called after InitializeBindings, so any bound property it changes is already passed
            // on to the open and delete buttons.
            _viewModel.ChangeFileButtonEnabled();

            InitializePointTreeList(measurePointTreeList);
            // Panel1 of the splitter is hidden here, leaving only Panel2 visible when the screen
            // opens.
            splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel2;

            //LT用　Altキー, F10キー操作を無効化
            ribbonControl.Manager.UseF10KeyForMenu = false;
            ribbonControl.Manager.UseAltKeyForMenu = false;

            //手動入力を検知した場合処理を行い、パネルのデータ内容を更新
            Scheduler.Instance.AddObserver("ManualCollection", UpdateGraphManualData);
        }

        /// <summary>
        /// 各テーブルの更新対象テーブルかを確認する
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        private void updateTables(string tableName)
        {
            // Contains on the array compares names exactly and case-sensitively. For example,
            // "point_info" goes on to the reload, while "Point_Info" or "graph_data" returns here
            // without touching the UI.
            if (!_monitoringTables.Contains(tableName))
            {
                return;
            }
            // DB更新は非同期で行う
            BeginInvoke(new updateTableDelegate(InitializeExtractionPointTreeList), tableName);
        }

        /// <summary>
        /// Reached through BeginInvoke, so it starts on the UI thread. After each await it resumes
        /// on that thread through the WinForms synchronization context, so the control updates
        /// below are made there.
        /// </summary>
        private async void InitializeExtractionPointTreeList(string tableName)
        {
            // Only point_group_member reloads the group tree; every other monitored table reloads
            // the point tree. For example, "timezone_point_info" goes to UpdatePointTreeList.
            if (tableName == "point_group_member")
            {
                await UpdateGroupTreeList();
            }
            else
            {
                await UpdatePointTreeList();
            }

            // Both branches end here, so the combo box returns to its first item whichever tree
            // was reloaded.
            measurePointComboBox.SelectedIndex = 0;
            // Clearing the source first means the next assignment is a real change. The tree list
            // then rebuilds its nodes even when the same DataSource object comes back.
            measurePointTreeList.DataSource = null;
            // The tree list is bound to the point model's source whichever table started the
            // refresh.
            measurePointTreeList.DataSource = _treeModel.DataSource;
        }
        #endregion

        /// <summary>
        /// Only the open and delete buttons get their Enabled state from the view model. Other
        /// buttons, such as overWriteButton, are switched directly in code.
        /// </summary>
        private void InitializeBindings()
        {
            // Typed fluent API for graphMvvmContext. Each SetBinding call links a control property
            // (first lambda) to a view-model property (second lambda).
            MVVMContextFluentAPI<GraphViewModel> fluentAPI = graphMvvmContext.OfType<GraphViewModel>();
            // openButton.Enabled follows GraphViewModel.OpenButtonEnabled.
            fluentAPI.SetBinding(openButton,
         x => x.Enabled,
         x => x.OpenButtonEnabled);
            // deleteButton.Enabled follows GraphViewModel.DeleteButtonEnabled.
            fluentAPI.SetBinding(deleteButton,
             x => x.Enabled,
             x => x.DeleteButtonEnabled);
        }

        /// <summary>
        /// Walks the control tree depth first and subscribes every descendant's MouseDown to
        /// panel_MouseDown. Handlers are added, not replaced, so calling it twice on the same
        /// subtree raises panel_MouseDown twice per click. The handler is a lambda, so it cannot be
        /// taken off again with -= by naming panel_MouseDown.
        /// </summary>
        private void SetEventHandler(Control objControl)
        {
            // Only the Graph control itself is skipped; a panel passed as the root gets the
            // handler along with its children.
            if (objControl != this)
            {
                // The sender passed on is the control actually clicked, which panel_MouseDown then
                // uses to find the owning panel.
                objControl.MouseDown += new System.Windows.Forms.MouseEventHandler((sender, e) => panel_MouseDown(sender, e));
            }
            if (objControl.Controls.Count > 0)
            {
                // 配下の子コントロールを再帰的に操作する
                foreach (Control child in objControl.Controls)
                {
                    // Children added after this call are not covered, so a control placed into a
                    // panel later needs its own call.
                    SetEventHandler(child);
                }
            }
        }

        /// <summary>
        /// Sets captions and texts for ribbon groups, buttons and context menus from Constant. The
        /// same position captions serve both the legend items and the item-panel move items.
        /// </summary>
        private void InitializeText()
        {
            filePageGroup.Text = Constant.GRAPH_RIBBON_GROUP_FILE;
            intervalPageGroup.Text = Constant.GRAPH_RIBBON_GROUP_INTERVAL;
            displayPeriodPageGroup.Text = Constant.GRAPH_RIBBON_GROUP_PERIOD;
            extractionPageGroup.Text = Constant.GRAPH_RIBBON_GROUP_EXTRACTION;
            displayItemPageGroup.Text = Constant.GRAPH_RIBBON_GROUP_DISPLAY_ITEM;
            editPageGroup.Text = Constant.GRAPH_RIBBON_GROUP_EDIT;
            newButton.Caption = Constant.GRAPH_RIBBON_NEW;
            openButton.Caption = Constant.GRAPH_RIBBON_OPEN;
            saveButton.Caption = Constant.GRAPH_RIBBON_SAVE;
            saveAsButton.Caption = Constant.GRAPH_RIBBON_SAVE_AS;
            overWriteButton.Caption = Constant.GRAPH_RIBBON_OVERWRITE;
            deleteButton.Caption = Constant.GRAPH_RIBBON_DELETE;
            intervalHourButton.Caption = Constant.GRAPH_RIBBON_HOUR;
            intervalDayButton.Caption = Constant.GRAPH_RIBBON_DAY;
            intervalMonthButton.Caption = Constant.GRAPH_RIBBON_MONTH;
            intervalYearButton.Caption = Constant.GRAPH_RIBBON_YEAR;
            fromDateEdit.Caption = Constant.GRAPH_RIBBON_PERIOD_START;
            toDateEdit.Caption = Constant.GRAPH_RIBBON_PERIOD_END;
            dayOfTheWeekEdit.Caption = Constant.GRAPH_RIBBON_DAY_OF_THE_WEEK;
            displaySelectItemPanelButton.Caption = Constant.GRAPH_RIBBON_ITEM_SELECTION_PANEL;
            changeThemeButton.Caption = Constant.GRAPH_RIBBON_CHANGE_THEME;
            changePanelNameButton.Caption = Constant.GRAPH_RIBBON_EDIT_PANEL_NAME;
            graphTypeChangeButtonItem.Caption = Constant.GRAPH_CREATE_MENU_TYPE;
            deletePointButtonItem.Caption = Constant.GRAPH_CREATE_MENU_DELETE;
            showPanelTitleCheckItem.Caption = Constant.GRAPH_MENU_TITLE_DISPLAY;
            legendPositionTopCheckItem.Caption = Constant.GRAPH_MENU_POSITION_TOP;
            legendPositionBottomCheckItem.Caption = Constant.GRAPH_MENU_POSITION_BOTTOM;
            legendPositionLeftCheckItem.Caption = Constant.GRAPH_MENU_POSITION_LEFT;
            legendPositionRightCheckItem.Caption = Constant.GRAPH_MENU_POSITION_RIGHT;
            displayItemsLabel.Text = Constant.GRAPH_RIBBON_GROUP_DISPLAY_ITEM;
            tabDataCopyButtonItem.Caption = Constant.GRAPH_TABDDATA_COPY_BUTTON;
            itemPanelMoveSubItem.Caption = Constant.GRAPH_MENU_POSITION_MOVE;
            itemPanelCloseButtonItem.Caption = Constant.GRAPH_LIST_BUTTON_CLOSE;
            itemPanelTopCheckItem.Caption = Constant.GRAPH_MENU_POSITION_TOP;
            itemPanelBottomCheckItem.Caption = Constant.GRAPH_MENU_POSITION_BOTTOM;
            itemPanelLeftCheckItem.Caption = Constant.GRAPH_MENU_POSITION_LEFT;
            itemPanelRightCheckItem.Caption = Constant.GRAPH_MENU_POSITION_RIGHT;
            // The edit value is set before the items are added; it is the first item, so the list
            // starts on the individual points, as the reload path leaves it.
            measurePointComboBox.EditValue = Constant.GRAPH_CREATE_ITEM_ALL_POINT;
            // Two items, in this order, so index 0 is the all-points choice and index 1 the model
            // choice.
            measurePointComboBox.Properties.Items.AddRange(new string[] { Constant.GRAPH_CREATE_ITEM_ALL_POINT,
                                                                          Constant.GRAPH_CREATE_ITEM_MODEL });

            // The list is cleared first, so it ends with exactly the seven weekday entries even if
            // the designer had already added some.
            repositoryItemCheckedComboBoxEditDayOfTheWeek.Items.Clear();
            // Each item takes its value, its display text and its state. All seven start Checked,
            // so every day of the week is selected until the user clears one.
            repositoryItemCheckedComboBoxEditDayOfTheWeek.Items.AddRange(new CheckedListBoxItem[] { new CheckedListBoxItem(Constant.GRAPH_WEEK_SUNDAY,Constant.GRAPH_SUNDAY_CHECK_BOX_TEXT, CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_MONDAY, Constant.GRAPH_MONDAY_CHECK_BOX_TEXT, CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_TUESDAY, Constant.GRAPH_TUESDAY_CHECK_BOX_TEXT, CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_WEDNESDAY, Constant.GRAPH_WEDNESDAY_CHECK_BOX_TEXT,CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_THURSDAY, Constant.GRAPH_THURSDAY_CHECK_BOX_TEXT, CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_FRIDAY, Constant.GRAPH_FRIDAY_CHECK_BOX_TEXT,CheckState.Checked),
                                                                                                    new CheckedListBoxItem(Constant.GRAPH_WEEK_SATURDAY, Constant.GRAPH_SATURDAY_CHECK_BOX_TEXT, CheckState.Checked)});
            // The axis submenu and its three check items get their captions here, after the
            // weekday list is filled.
            setAxisSubItem.Caption = Constant.GRAPH_MENU_AXIS_SETTING;
            axisFirstCheckItem.Caption = Constant.GRAPH_MENU_AXIS_FIRST;
            axisSecondCheckItem.Caption = Constant.GRAPH_MENU_AXIS_SECOND;
            axisThirdCheckItem.Caption = Constant.GRAPH_MENU_AXIS_THIRD;
        }

        /// <summary>
        /// Works out which graph panel owns the clicked control by its exact runtime type. It
        /// assumes the nesting PanelControl &gt; XtraTabControl &gt; XtraTabPage &gt; chart or
        /// grid, with buttons placed directly on the panel. If the sender matches none of the
        /// types, the current panel is kept, so nothing changes.
        /// </summary>
        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            //切り替え前に指定していたパネルがEmphasize(青色)なら元に戻す（Normal=白色）
            PanelControl currentPanel = _panelList[_selectedIndex];
            // GetType().Equals matches only the exact type, so a subclass of these controls falls
            // through to the PanelControl test or to the default.
            if (sender.GetType().Equals(typeof(EDGChart)))
            {
                // A chart sits three levels below its panel: tab page, then tab control, then
                // panel. The cast throws if the layout differs.
                currentPanel = (PanelControl)((Control)sender).Parent.Parent.Parent;
            }
            else if (sender.GetType().Equals(typeof(GridControl)))
            {
                // Grids sit at the same depth as charts, inside a tab page of the panel's tab
                // control.
                currentPanel = (PanelControl)((Control)sender).Parent.Parent.Parent;
            }
            else if (sender.GetType().Equals(typeof(XtraTabPage)))
            {
                // A tab page is two levels below the panel.
                currentPanel = (PanelControl)((Control)sender).Parent.Parent;
            }
            else if (sender.GetType().Equals(typeof(XtraTabControl)))
            {
                // The tab control sits directly on the panel.
                currentPanel = (PanelControl)((Control)sender).Parent;
            }
            else if (sender.GetType().Equals(typeof(SimpleButton)))
            {
                // Buttons, such as the panel's close or menu buttons, sit directly on the panel.
                currentPanel = (PanelControl)((Control)sender).Parent;
            }
            else if ((Control)sender is PanelControl)
            {
                // Uses "is", unlike the checks above, so PanelControl subclasses are accepted too.
                currentPanel = (PanelControl)(Control)sender;
            }

            // Reference comparison: a click inside the already selected panel skips all of the
            // updates below.
            if (currentPanel != _panelList[_selectedIndex])
            {
                // The panel's position in _panelList becomes the selection that later code reads
                // through _selectedIndex.
                _selectedIndex = _panelList.IndexOf(currentPanel);

                //今回選択したパネルをハイライト
                EmphasizeSelectedPanel();

                // The panel's Tag must hold a PanelData, or this cast throws.
                _selectedGraphData = (PanelData)(_panelList[_selectedIndex].Tag);
                //PanelDataの情報からコントロールに情報を格納
                updateFlowLayoutPanel(_selectedGraphData);

                //削除予定のパネルを選択した場合、上書き保存ボタンを非活性にする
                if (_selectedGraphData.PanelId == 0)
                {
                    // A PanelId of 0 disables overwrite. For example, a panel with PanelId 0
                    // leaves overWriteButton disabled, while PanelId 3 enables it here.
                    overWriteButton.Enabled = false;
                }
                else
                {
                    // This may still be undone by the _deleteId check that follows, which runs
                    // after this branch.
                    overWriteButton.Enabled = true;
                }

                //削除対象テーブルに対象のパネルIDが存在するかを確認する
                if (_deleteId != null && _deleteId.Exists(n => (n + 1) == _selectedGraphData.PanelId))
                {

                    // Entries are compared as n + 1, so a stored value of 4 matches PanelId 5. A
                    // null _deleteId skips the test, and a match turns off overwrite even when the
                    // branch above enabled it.
                    overWriteButton.Enabled = false;
                }

                //タイルの期間間追加/編集パネルの表示要素を初期化
                InitInterval();

                // 抽出設定GUI編集
                SetExtraction();
            }
        }
    }
}

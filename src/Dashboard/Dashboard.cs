/*
 * Sets up the dashboard user control: designer controls, diagnosis ribbon handlers, view-model
 * bindings, ribbon menus, display text and skin colors. When the control is not built for
 * automatic export, it also subscribes to SQLite setting-table changes and scheduler events.
 * Changes to "panel_data" in either setting store reload the graph panel list, and changes to the
 * point-info tables raise a flag. CustomInitializeSkins runs at the end of setup and whenever the
 * skin changes. It reapplies the current skin colors to every tab and panel whose colors the user
 * never changed, moving through tabs with the view model and then returning to the tab that was
 * selected.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using EdgeApp.Common;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using DevExpress.XtraTab;
using EdgeApp.Main;
using DevExpress.XtraRichEdit;
using System.Data.SQLite;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using Res = global::EdgeApp.Properties.Resources;
using DevExpress.XtraSpreadsheet;
using SpreadDocument = DevExpress.Spreadsheet.Workbook;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード画面
    /// </summary>
    public partial class Dashboard : XtraUserControl
    {
        #region フィールド

        /// <summary>
        /// Win32 PrintWindow from User32.dll copies the image of the window hwnd into the device
        /// context hDC; nFlags selects capture options and the return value reports success.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool PrintWindow(IntPtr hwnd, IntPtr hDC, UInt32 nFlags);

        // パネルとタブのコントロール
        private List<Control> _panels = new List<Control>();
        private bool _firstCreate = true;

        // データソース
        private DashboardViewModel _viewModel;

        // キャンパスパネル
        private Panel _emptySpacePanel;
        private Panel _dashboardPanel;
        private List<LabelControl> _panelTitleLabels = new List<LabelControl>();
        private LabelControl[] _dashboardTitleLabels;

        // タブビューアー
        private int _beforeTabPage;
        private XtraTabControl _dashboardTab = new XtraTabControl();

        // コントロールの移動、サイズ変更用ポイント情報
        private Control _selectedControl;
        private Control _moveControl;
        private bool _paintFlg = true;

        // タブの色情報
        private Color _nowCardPanelBackColor;
        private Color _nowDashboardBackColor;
        private Color _nowTextColor;

        // 自動エクスポート実行かどうかのフラグ
        private bool _autoExportFlg;

        /// <summary>
        /// CustomInitializeComponent turns each entry into a size combo box item through
        /// PanelSizeString, so the items appear in this order, largest first; the trailing comments
        /// give each entry's aspect ratio.
        /// </summary>
        private Size[] _sizeTable = new Size[]
            {new Size(1920, 1080),    // 16:9
             new Size(1680, 1050),    // 16:10
             new Size(1600, 900),     // 16:9
             new Size(1440, 900),     // 16:10
             new Size(1400, 1050),    // 4:3
             new Size(1366, 768),     // 16:9
             new Size(1360, 768),     // 16:9
             new Size(1280, 1024),    // 5:4
             new Size(1280, 960),     // 4:3
             new Size(1280, 800),     // 16:10
             new Size(1280, 768),     // 5:3
             new Size(1280, 720),     // 16:9
             new Size(1280, 600),     // 16:9
             new Size(1152, 864),     // 4:3
             new Size(1024, 768),     // 4:3
             new Size(800, 600)};     // 4:3
        /// <summary>
        /// Holds the check box images of the active skin; CustomInitializeSkins fills it again on
        /// every skin change, so it always matches the current look and feel.
        /// </summary>
        private ImageCollection _checkImages;

        // 監視対象のポイント情報テーブル
        private string[] _monitoringTables = new string[]
            {"system_info", "point_info", "manual_point_info", "spcons_point_info", "timezone_point_info", "operation_point_info"};

        /// <summary>
        /// UpdatePointInfoTables sets this to true whenever one of the tables in _monitoringTables
        /// changes; nothing in this code sets it back to false.
        /// </summary>
        private bool _settingDataChangeFlg;

        // タイトル・タイムスタンプ編集中管理フラグ
        private bool _titleEditFlg;

        private bool[] _titleVisibleFlgs;

        // パラメータチェックで使用する定数
        private const int MINIMUM_PANEL_WIDTH = 60;
        private const int C_DRAWLINE_WIDTH = 20;
        private const int MAX_RETENTION_PERIOD = 10;
        private const string DATETIME_FORMAT_YYYY = "yyyy";
        private const string DATETIME_FORMAT_YYYYMM = "yyyy/MM";
        private const string DATETIME_FORMAT_YYYYMMDD = "yyyy/MM/dd";
        /// <summary>
        /// In .NET custom formats the zeros after the hour are copied literally, so a time of 14:35
        /// prints as 14:00 and only the hour is shown.
        /// </summary>
        private const string DATETIME_FORMAT_YYYYMMDDHH = "yyyy/MM/dd HH:00";

        // ダッシュボードの余白
        private const int DASHBOARD_EMPTY_SPACE = 25;

        private Point _mouseDownPoint = Point.Empty;
        private int _seveMouseLocationY;

        // グラフパネルの操作
        private XtraTabPage _targetTabPage;
        private OneShotTask _orverwriteTask;
        private Point? _diffPoint = null;
        private Control _moveSizeChangeControl;
        private Point _referencePoint;

        // グラフパネル一覧のヒット情報
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        #endregion

        #region コントロール

        /// <summary>
        /// InitializeComponentAI and CustomInitializeComponent use these controls right after
        /// InitializeComponent returns, so all of them must exist by then.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl dashboardRibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage fileRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileRibbonPageGroup;
        private BarButtonItem graphPanelButton;
        private BarButtonItem imagePanelButton;
        private BarButtonItem saveButton;
        private BarButtonItem openButton;
        private BarButtonItem displayModeButton;
        private BarCheckItem fullScreenChangeCheckbox;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup displayRibbonPageGroup;
        private BarButtonItem cardPanelButton;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ImageList graphPanelImageList;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup dashboardRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup formattingRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup addPanelRbbonPageGroup;
        private BarEditItem sizeChangeComboBox;
        private RepositoryItemComboBox sizeChangeItemComboBox;
        private BarButtonItem backGroundColorButton;
        private BarButtonItem backGroundImageButton;
        private BarCheckItem meshVisibleChangeChackBox;
        private BarButtonItem titleFormatButton;
        private PanelControl graphPanel;
        private LabelControl graphPanelDescriptionLabel;
        private LabelControl graphPanelTitleLabel;
        private SimpleButton graphPanelDeleteButton;
        private BarButtonItem timeStampFormatButton;
        private System.Windows.Forms.Timer automaticSwitchingTimer;
        private BarCheckItem tabVisibleCheckBox;
        private BarCheckItem automaticSwitchingCheckBox;
        private BarCheckItem titleVisibleChangeCheckBox;
        private DevExpress.XtraBars.Ribbon.RibbonPage layoutRibbonPage;
        private BarButtonItem moveBackButton;
        private BarButtonItem arrangementButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup arrangementRibbonPageGroup;
        private BarButtonItem moveFrontButton;
        private BarButtonItem clearButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup exportRibbonPageGroup;
        private BarButtonItem dashboardSettingButton;
        private BarButtonItem htmlExportButton;
        private BarButtonItem deleteButton;
        private BarCheckItem timestampChangeCheckBox;
        private BarButtonItem fitSizeButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup exportSettingRibbonPageGroup;
        private PopupMenu moveFrontPopupMenu;
        private BarButtonItem moveFrontBarButtonItem;
        private BarButtonItem moveFrontMostBarButtonItem;
        private PopupMenu moveBackPopupMenu;
        private BarButtonItem moveBackBarButtonItem;
        private BarButtonItem moveSendToBackBarButtonItem;
        private BarButtonItem leftAlignBarButtonItem;
        private BarButtonItem centerRightAndLeftAlignBarButtonItem;
        private BarButtonItem rightAlignBarButtonItem;
        private BarButtonItem topAlignBarButtonItem;
        private BarButtonItem centerVerticallyAlignedBarButtonItem;
        private BarButtonItem bottomAlignBarButtonItem;
        private BarButtonItem alignHorizontallyBarButtonItem;
        private BarButtonItem alignUpAndDownBarButtonItem;
        private PopupMenu arrangementPopupMenu;
        private DevExpress.Utils.MVVM.MVVMContext dashboardMvvmContext;
        private DevExpress.XtraBars.Ribbon.RibbonPage displayRibbonPage;
        private BarStaticItem spaceBarStaticItem2;
        private PopupMenu savaPopupMenu;
        private BarButtonItem orverwriteSaveBarButtonItem;
        private BarButtonItem saveAsBarButtonItem;
        private BarButtonItem newButton;
        private BarButtonItem closeButton;
        private BarStaticItem spaceBarStaticItem1;
        private BarStaticItem spaceBarStaticItem3;
        private SplitContainerControl splitContainerControl;
        private BarEditItem intervalComboBoxItem;
        private RepositoryItemComboBox intervalItemCombBox;
        private GridControl graphPanelListGridControl;
        private GridView graphPanelListGridView;
        private ImageCollection graphImageCollection;
        private SkinPaletteRibbonGalleryBarItem skinPaletteRibbonGalleryBarItem1;
        private BarEditItem autoUpdateCheckEdit;
        private RepositoryItemCheckEdit autoUpdateRepositoryItemCheckEdit;
        private BarButtonItem releaseDisplayModeButton;
        private PopupMenu displayModeReleasePopupMenu;
        private BarSubItem graphTitleChangeSubItem;
        private BarButtonItem graphTitleOnButton;
        private BarButtonItem graphTitleOffButton;
        private BarSubItem legendDisplayChangeSubItem;
        private BarButtonItem legendOnButton;
        private BarButtonItem legendOffButton;
        private BarSubItem legendDisplayPositionSubItem;
        private BarButtonItem legendTopButton;
        private BarButtonItem legendBottomButton;
        private BarButtonItem legendLeftButton;
        private BarButtonItem legendRightButton;
        private BarSubItem orderSubItem;
        private BarButtonItem panelMoveFrontButton;
        private BarButtonItem panelMoveFrontMostButton;
        private BarButtonItem panelBackButton;
        private BarButtonItem panelMoveSendToBackButton;
        private BarButtonItem graphTitleFormatTButton;
        private BarSubItem dataDisplayPeriodSubItem;
        private BarButtonItem pastButton;
        private BarButtonItem nowButton;
        private BarButtonItem nowFixedButton;
        private PopupMenu graphOperationPopupMenu;
        private PopupMenu imageOperationPopupMenu;
        private BarSubItem cardTitleDisplayChangeSubItem;
        private BarButtonItem cardTitleOnButton;
        private BarButtonItem cardTitleOffButton;
        private BarButtonItem cardTitleFormatButton;
        private BarSubItem measuringPointInfoDisplayChangeSubItem;
        private BarButtonItem measuringPointInfoOnButton;
        private BarButtonItem measuringPointInfoOffButton;
        private BarButtonItem measuringPointInfoFormatButton;
        private BarSubItem cardValuePositionChangeSubItem;
        private BarButtonItem cardValueLeftAlignmentButton;
        private BarButtonItem cardValueCenterAlignmentButton;
        private BarButtonItem cardValueRightAlignmentButton;
        private BarButtonItem cardValueFormatButton;
        private BarButtonItem cardPanelBackColorChangeButton;
        private PopupMenu cardOperationPopupMenu;
        private BarButtonItem copyTabButton;
        private PopupMenu tabCopyPopupMenu;
        private System.Windows.Forms.OpenFileDialog backImageOpenFileDialog;
        private System.Windows.Forms.FolderBrowserDialog exportFolderBrowserDialog;
        private BarButtonItem diagnosisPanelButton;
        private ImageCollection diagnosisImageCollection;
        private BarSubItem diagnosisWrapSubItem;
        private PopupMenu diagnosisOperationPopupMenu;
        private BarSubItem diagnosisTitleChangeSubItem;
        private BarButtonItem diagnosisTitleOnButton;
        private BarButtonItem diagnosisTitleOffButton;
        private BarButtonItem diagnosisLegendOnButton;
        private BarButtonItem diagnosisLegendOffButton;
        private BarSubItem diagnosisLegendDisplayChangeSubItem;
        private BarButtonItem diagnosisTitleFormatTButton;
        private BarSubItem diagnosisLegendDisplayPositionSubItem;
        private BarSubItem diagnosisOrderSubItem;
        private BarSubItem diagnosisDataDisplayPeriodSubItem;
        private BarButtonItem diagnosisWrapOnButton;
        private BarButtonItem diagnosisWrapOffButton;
        private BarButtonItem diagnosisLegendTopButton;
        private BarButtonItem diagnosisLegendBottomButton;
        private BarButtonItem diagnosisLegendLeftButton;
        private BarButtonItem diagnosisLegendRightButton;
        private BarButtonItem diagnosisPanelMoveFrontButton;
        private BarButtonItem diagnosisPanelMoveFrontMostButton;
        private BarButtonItem diagnosisPanelBackButton;
        private BarButtonItem diagnosisPanelMoveSendToBackButton;
        private BarButtonItem diagnosisPastButton;
        private BarButtonItem diagnosisNowButton;
        #endregion

        #region プロパティ

        /// <summary>
        /// 名前変更用エディタ
        /// </summary>
        public TextEdit RenameEditor { get; set; }

        /// <summary>
        /// 表示フラグ
        /// </summary>
        public bool ShowFlg { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Dashboard(bool IsAuto)
        {
            // Stored before any other setup because CustomInitializeComponent reads this flag to
            // decide whether to attach mouse, key and auto-update handlers.
            _autoExportFlg = IsAuto;

            // InitializeComponent creates the designer controls; InitializeComponentAI attaches
            // handlers to some of them, so the two calls must stay in this order.
            InitializeComponent();
            InitializeComponentAI();
            // This editor is only created here; this constructor does not add it to any control
            // collection.
            RenameEditor = new TextEdit();

            // Bindings are skipped when the MVVM context runs inside the designer.
            // CustomInitializeComponent then calls members of _viewModel directly.
            if (!dashboardMvvmContext.IsDesignMode)
                InitializeBindings();

            // Runs after the bindings are set up because it changes ribbon, file-button and
            // split-panel state through _viewModel.
            CustomInitializeComponent();

            // An auto-export instance does no table monitoring and makes no scheduler
            // subscriptions, so data changes after construction never reach it.
            if (!_autoExportFlg)
            {
                // "panel_data" is watched in both the diagnosis setting store and the general
                // setting store. A change in either store calls the graph panel list reload.
                SQLiteDBAccess.DiagnosisSettingInstance.AddMonitorTable("panel_data");
                SQLiteDBAccess.DiagnosisSettingInstance.AddObserver(graphPanelListGridView_Load);
                SQLiteDBAccess.SettingInstance.AddMonitorTable("panel_data");
                // Because SettingInstance also watches "panel_data", UpdatePointInfoTables,
                // registered later on the same instance, also receives that table name and ignores
                // it.
                SQLiteDBAccess.SettingInstance.AddObserver(graphPanelListGridView_Load);

                // Adds the point-info tables to the same SettingInstance, so one instance watches
                // panel data and point data together.
                StartPointInfoTableMonitoring();

                // Start and stop both call the same handler, which must read the current scheduler
                // state to set the auto-update check box correctly.
                EdgeScheduler.ObserverStartDashboardUpdate += new Action(ChangeCheckAutoUpdateCheckEdit);
                EdgeScheduler.ObserverStopDashboardUpdate += new Action(ChangeCheckAutoUpdateCheckEdit);

                // After each "ManualAfterCollection" scheduler event, DashboardUpdate runs as an
                // asynchronous observer, so the dashboard refreshes once a manual collection ends.
                Scheduler.Instance.AddAsyncObserver("ManualAfterCollection", DashboardUpdate);
            }
        }

        /// <summary>
        /// Called once from the constructor. Events in C# add a new delegate on every +=, so a
        /// second call would make each diagnosis button run its handler twice.
        /// </summary>
        private void InitializeComponentAI() {
            diagnosisPanelButton.DownChanged += new ItemClickEventHandler(diagnosisPanelButton_DownChanged);

            diagnosisWrapOnButton.ItemClick += new ItemClickEventHandler(diagnosisWrapOnButton_ItemClick);
            diagnosisWrapOffButton.ItemClick += new ItemClickEventHandler(diagnosisWrapOffButton_ItemClick);
            diagnosisTitleFormatTButton.ItemClick += new ItemClickEventHandler(diagnosisTitleFormatTButton_ItemClick);
            diagnosisPanelMoveFrontButton.ItemClick += new ItemClickEventHandler(diagnosisPanelMoveFrontButton_ItemClick);
            diagnosisPanelMoveFrontMostButton.ItemClick += new ItemClickEventHandler(diagnosisPanelMoveFrontMostButton_ItemClick);
            diagnosisPanelBackButton.ItemClick += new ItemClickEventHandler(diagnosisPanelBackButton_ItemClick);
            diagnosisPanelMoveSendToBackButton.ItemClick += new ItemClickEventHandler(diagnosisPanelMoveSendToBackButton_ItemClick);
        }

        // ポイント情報テーブル監視開始
        private void StartPointInfoTableMonitoring()
        {
            // Registers every name in _monitoringTables with SettingInstance before the observer
            // is added, so the observer only gets notices for tables that are watched.
            foreach (string monitoringTable in _monitoringTables)
            {
                SQLiteDBAccess.SettingInstance.AddMonitorTable(monitoringTable);
            }

            // オブザーバー登録
            SQLiteDBAccess.SettingInstance.AddObserver(UpdatePointInfoTables);
        }

        // ポイント情報テーブル更新通知
        private void UpdatePointInfoTables(string tableName)
        {
            // Receives each change notice from SettingInstance. For example, "point_info" raises
            // the flag, while "panel_data" passes through the loop and leaves the flag unchanged.
            foreach (string monitoringTable in _monitoringTables)
            {
                if (tableName == monitoringTable)
                {
                    _settingDataChangeFlg = true;
                }
            }
        }

        /// <summary>
        /// Adds one size combo item per _sizeTable entry, sets up ribbon and file buttons through
        /// the view model, hides the split panel and selects the first interval item. It then
        /// rebuilds the arrangement menu as three horizontal items and a separate group of three
        /// vertical items (BeginGroup). Outside auto-export it gives every control a click handler
        /// (the ribbon gets its own), turns off Alt and F10 menu keys and attaches the auto-update
        /// handler. It applies the language last and calls CustomInitializeSkins with this control
        /// as sender.
        /// </summary>
        private void CustomInitializeComponent()
        {
            foreach (Size size in _sizeTable)
            {
                // サイズ変更ComboBox初期化
                sizeChangeItemComboBox.Items.Add(PanelSizeString(size));
            }

            // ファイルメニュー無効
            _viewModel.ChangeRibbonPageVisible();

            _viewModel.ChangeFileButtonEnabled();

            // スプリットパネル非表示
            _viewModel.DashboardModel.SplitContainerControlVisible = false;

            intervalComboBoxItem.EditValue = intervalItemCombBox.Items[0];

            // 矢印メニューの初期化
            arrangementPopupMenu.ClearLinks();
            arrangementPopupMenu.AddItem(leftAlignBarButtonItem);
            arrangementPopupMenu.AddItem(centerRightAndLeftAlignBarButtonItem);
            arrangementPopupMenu.AddItem(rightAlignBarButtonItem);
            arrangementPopupMenu.AddItem(topAlignBarButtonItem).BeginGroup = true;
            arrangementPopupMenu.AddItem(centerVerticallyAlignedBarButtonItem);
            arrangementPopupMenu.AddItem(bottomAlignBarButtonItem);

            if (!_autoExportFlg)
            {
                // フォーカスが外れた時の処理
                foreach (Control control in AppUtils.GetAllControls(this))
                {
                    if (control.GetType().Equals(typeof(DevExpress.XtraBars.Ribbon.RibbonControl)))
                    {
                        control.MouseClick += new MouseEventHandler(RibbonFocusOut_MouseClick);
                    }
                    else
                    {
                        control.MouseClick += new MouseEventHandler(FocusOut_MouseClick);
                    }
                }

                // Altキー、F10キー無効
                dashboardRibbonControl.Manager.UseF10KeyForMenu = false;
                dashboardRibbonControl.Manager.UseAltKeyForMenu = false;

                // 自動更新チェックボックスイベント登録
                autoUpdateCheckEdit.EditValueChanged += new EventHandler(autoUpdateCheckEdit_EditValueChanged);
            }

            // 言語を決定
            InitializeText();

            // スキン初期化
            CustomInitializeSkins(this, null);
        }

        /// <summary>
        /// スキンのカスタム初期化を行います。
        /// ユーザーにより、スキンが変更された場合は、スキンを再設定する目的でこのメソッドが呼ばれます。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        public void CustomInitializeSkins(object sender, EventArgs e)
        {
            // Throws when sender is null. The constructor passes the control itself, so that call
            // passes this check; the event argument is not used.
            if (sender == null)
                throw new ArgumentNullException();

            // 現在のスキン情報取得
            Skin currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            // Takes the skin's Window color for dashboard backgrounds, Control for card
            // backgrounds and WindowText for every kind of text color below.
            _nowDashboardBackColor = currentSkin.Colors.GetColor(CommonColors.Window);
            _nowCardPanelBackColor = currentSkin.Colors.GetColor(CommonColors.Control);
            _nowTextColor = currentSkin.Colors.GetColor(CommonColors.WindowText);

            // チェックボックスの画像読み込み
            SkinElement checkBoxElement = EditorsSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[EditorsSkins.SkinCheckBox];
            // Reloaded on every call, so check marks drawn later use the images of the skin that
            // is active now.
            _checkImages = checkBoxElement.Image.GetImages();

            // 現在のタブ画面保存
            _beforeTabPage = _dashboardTab.SelectedTabPageIndex;

            // ファイルから読み込んだタブがデフォルトの状態(背景、タイトル文字が白・黒になっているなど)のらデフォルトの色に変更する
            for (int count = 0; count < _dashboardTab.TabPages.Count; count++)
            {
                // CurrentTab is read after ChangeTab(count), so this loop assumes ChangeTab makes
                // tab count current. The selection saved just before the loop is restored at the
                // end.
                _viewModel.ChangeTab(count);
                AppUtils.GetAllControls(_dashboardTab.SelectedTabPage);

                // ChangeBackColorFlg records whether the user chose a background color; only tabs
                // without one follow the skin, so a chosen color survives a skin change.
                if (!_viewModel.CurrentTab.ChangeBackColorFlg)
                {
                    _viewModel.CurrentTab.BackColor = _nowDashboardBackColor;
                    // Finds the control named "dashboardPanel" inside the tab page and takes the
                    // first match, so the model value and the drawn background stay the same.
                    AppUtils.GetAllControls(_dashboardTab.TabPages[count], "dashboardPanel")[0].BackColor = _viewModel.CurrentTab.BackColor;
                }

                // Title color is handled the same way: the model value and the first control named
                // "dashboardTitle" get the skin's text color.
                if (!_viewModel.CurrentTab.ChangeTitleColorFlg)
                {
                    _viewModel.CurrentTab.TitleColor = _nowTextColor;
                    AppUtils.GetAllControls(_dashboardTab.TabPages[count], "dashboardTitle")[0].ForeColor = _viewModel.CurrentTab.TitleColor;
                }

                // Timestamp color is handled the same way, using the first control named
                // "dashboardTimestamp" in the page.
                if (!_viewModel.CurrentTab.ChangeTimeStampColorFlg)
                {
                    _viewModel.CurrentTab.TimestampColor = _nowTextColor;
                    AppUtils.GetAllControls(_dashboardTab.TabPages[count], "dashboardTimestamp")[0].ForeColor = _viewModel.CurrentTab.TimestampColor;
                }
            }

            // ファイルから読み込んだパネルがデフォルトの状態(背景、タイトル文字が白・黒になっているなど)のらデフォルトの色に変更する
            if (_viewModel.Panels != null)
            {
                // Unlike the tab loop, this loop changes only the PanelData values; no panel
                // control is recolored in this method.
                foreach (PanelData panelData in _viewModel.Panels)
                {
                    // フォントカラートップのタイトルのみ
                    if (!panelData.ChangePanelTitleColorFlg)
                    {
                        // Each Change…Flg is checked on its own, so a panel can keep a user title
                        // color while its card background still follows the skin.
                        panelData.PanelTitleColor = _nowTextColor;
                    }
                    if (!panelData.ChangeCardBackColorFlg)
                    {
                        // Cards get the skin's Control color instead of the Window color used for
                        // the dashboard background, so the two colors can differ.
                        panelData.CardBackColor = _nowCardPanelBackColor;
                    }
                    if (!panelData.ChangeCardValueColorFlg)
                    {
                        panelData.CardValueColor = _nowTextColor;
                    }
                    if (!panelData.ChangeKindColorFlg)
                    {
                        panelData.CardKindColor = _nowTextColor;
                    }
                }
            }

            // Selects the tab that was current before the loop again, because the loop leaves the
            // last tab selected.
            _viewModel.ChangeTab(_beforeTabPage);
        }
    }
}

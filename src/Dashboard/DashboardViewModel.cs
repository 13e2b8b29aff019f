/*
 * Keeps the in-memory model of one dashboard book: its tabs (Dashboards), one flat list of panels
 * from every tab (Panels, each tied to its tab through DashboardId) and the editor's selection. It
 * moves this model to and from two SQLiteDBAccess instances: SettingInstance for numeric, graph
 * and image panels and DiagnosisSettingInstance for diagnosis panels. Load rebuilds everything
 * from rows. Save, OrverWrite and Delete run their SQL inside Task.Run and renumber panels from 0,
 * so point and ranking rows written under the same id are found again on the next Load. Editing
 * methods act on CurrentTab, SelectedPanel and MultipleSelectedPanels, while _dashboardId tracks
 * the next free tab id. Close disposes images and nulls the collections, so Load or AllRemoveTab
 * must run before they are used again.
 */
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.Dashboard
{
    /// <summary>
    /// With DevExpress POCO view models, an instance created through ViewModelSource gets a
    /// generated subclass whose virtual auto-properties raise change notifications. The non-virtual
    /// members below (GraphPanelList, MultipleSelectedPanels, progresReport) do not notify bindings
    /// when they are reassigned.
    /// </summary>
    [POCOViewModel]
    public class DashboardViewModel
    {
        /// <summary>
        /// Panels of every tab share this one collection. A panel belongs to the tab whose
        /// DashboardData.Id equals its DashboardId, so per-tab work (counting, z-order compaction,
        /// copying, removal) filters on that id instead of using separate lists.
        /// </summary>
        public virtual ObservableCollection<PanelData> Panels { get; set; }
        /// <summary>
        /// Filled from dashboard_book by Load. ChangeRibbonPageVisible and ChangeFileButtonEnabled
        /// treat a null Book, which Close leaves behind, or an Id of 0 as no book being open.
        /// </summary>
        public virtual DashboardBook Book { get; set; }
        /// <summary>
        /// Holds the tabs in the order Load read them (ascending display_index) or the order they
        /// were added. On-screen order is DisplayIndex, which MoveLeftTab, MoveRightTab and
        /// RemoveTab renumber without reordering this collection.
        /// </summary>
        public virtual ObservableCollection<DashboardData> Dashboards { get; set; }
        /// <summary>
        /// The tab that AddPanel, RemovePanel, the count methods, the alignment bounds and
        /// ChangeSize work on. ChangeTab picks it by DisplayIndex, and AddTab and CopyTab point it
        /// at the new tab.
        /// </summary>
        public virtual DashboardData CurrentTab { get; set; }
        /// <summary>
        /// The primary selected panel. ReleasePanel and AllRemoveTab replace it with an empty
        /// PanelData rather than null, so reading its properties after a release sees default
        /// values instead of throwing.
        /// </summary>
        public virtual PanelData SelectedPanel { get; set; }
        /// <summary>
        /// Bound UI state: button enablement, ribbon page visibility and the split panel. The
        /// Change... methods derive it from the selection count and from Book.
        /// </summary>
        public virtual DashboardModel DashboardModel { get; set; }
        /// <summary>
        /// Panel templates offered for insertion. SetGraphPanelListData fills it from the graph
        /// panel_data table and SetDiagnosisPanelListData from the diagnosis one. It stays null
        /// until one of them runs, and UpdateValidInDB iterates it, so one of them must have run
        /// first.
        /// </summary>
        public List<PanelData> GraphPanelList { get; set; }
        /// <summary>
        /// All selected panels. After SelectPanel, the primary (red-bordered) panel is the last
        /// entry, and the remove branch of SelectPanel relies on that to pick the next primary.
        /// </summary>
        public List<PanelData> MultipleSelectedPanels { get; set; }
        /// <summary>
        /// Next free tab id. It starts at 1, is pushed past every sheet_id that Load reads, is
        /// consumed by AddTab and CopyTab, drops by one in RemoveTab and is reset to 1 in
        /// AllRemoveTab. Example: Load reads sheet ids 1, 2 and 3, so the next AddTab gets id 4.
        /// </summary>
        private int _dashboardId = 1;
        /// <summary>
        /// Size reference for FitPanelSize. SelectPanel sets it to the panel that became primary,
        /// and the other selected panels copy its width and height.
        /// </summary>
        private PanelData _lastSelectedPanel;
        /// <summary>
        /// Per-tab mesh flags that SaveMeshVisible captures and RestoreMeshVisible writes back,
        /// matched by position in Dashboards.
        /// </summary>
        private bool[] _tmpMeshVisible;
        /// <summary>
        /// Per-tab title flags that SaveTitleVisible captures and RestoreTitleVisble writes back,
        /// also matched by position.
        /// </summary>
        private bool[] _tmpTitleVisible;
        /// <summary>
        /// The last panel_data result read by SetGraphPanelListData or SetDiagnosisPanelListData,
        /// kept in the field after the method returns.
        /// </summary>
        private DataTable _graphPanelDataTable;
        /// <summary>
        /// panel_point rows read by SetGraphPanelListData, scanned once per panel to attach each
        /// panel's series.
        /// </summary>
        private DataTable _pointDataTable;

        private const int TAB_HEIGHT = 25;
        /// <summary>
        /// These custom formats keep the year, month, day or hour of a DateTime and write literal
        /// zeros for the smaller parts, giving the start of the current hour, day, month or year.
        /// At 14:37 the first one yields that date with 14:00. '/' and ':' become the current
        /// culture's separators, and SetKindData parses the result back with DateTime.Parse in the
        /// same culture.
        /// </summary>
        private const string DATETIME_FORMAT_YYYYMMDDHH00 = "yyyy/MM/dd HH:00";
        private const string DATETIME_FORMAT_YYYYMMDD0000 = "yyyy/MM/dd 00:00";
        private const string DATETIME_FORMAT_YYYYMM010000 = "yyyy/MM/01 00:00";
        private const string DATETIME_FORMAT_YYYY01010000 = "yyyy/01/01 00:00";

        /// <summary>
        /// Progress callback taking (current, total). Load calls it before each tab row and each
        /// panel row, and pumps the message loop right after so the caller's UI can repaint while
        /// loading.
        /// </summary>
        public Action<int, int> progresReport { get; set; }

        //　コンストラクタ
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public DashboardViewModel()
        {
            // Starts with empty collections, so bindings have objects to show before any Load, and
            // with all four view toggles in DashboardModel off.
            DashboardModel = new DashboardModel();
            Panels = new ObservableCollection<PanelData>();
            Book = new DashboardBook();
            Dashboards = new ObservableCollection<DashboardData>();
            MultipleSelectedPanels = new List<PanelData>();
            DashboardModel.FullScreenChecked = false;
            DashboardModel.TabVisibleChecked = false;
            DashboardModel.AutomaticSwitchingChecked = false;
            DashboardModel.AutoUpdateChecked = false;
        }

        //　ダッシュボードを閉じる
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void Close()
        {
            // Releases every image this model owns before dropping the collections. Each tab owns
            // its background Image, and disposing it frees the GDI+ resources behind it right
            // away.
            foreach (DashboardData tmpData in Dashboards)
            {
                if (tmpData.BackImage != null)
                {
                    tmpData.BackImage.Dispose();
                    tmpData.BackImage = null;
                }
            }

            // Only the Image objects of image panels are disposed. Other panel kinds are dropped
            // with their properties untouched.
            foreach (PanelData panelData in Panels)
            {
                //「パネル種別」が画像パネルの「対象画像」が空でない場合
                if (panelData.PanelType == Common.Constant.PANEL_TYPE_IMAGE && panelData.Image != null)
                {
                    //「対象画像」を開放する
                    panelData.Image.Dispose();
                    //「対象画像」にNULLをセットする
                    panelData.Image = null;
                }
            }

            // The collections are nulled rather than cleared. Any method that enumerates Panels,
            // Dashboards or MultipleSelectedPanels, or reads CurrentTab, throws until Load or
            // AllRemoveTab creates new ones. ChangeTab and UpdateDashboardTimerEvent check for a
            // null Dashboards and so stay callable.
            Panels = null;
            Book = null;
            Dashboards = null;
            SelectedPanel = null;
            MultipleSelectedPanels = null;
            CurrentTab = null;
            // Hides the split container. The DashboardModel instance itself is kept, so its bound
            // state survives Close.
            DashboardModel.SplitContainerControlVisible = false;
        }

        //　データを読み込む
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　0 ：正常終了
    　　//　-1：異常
    　　//---------------------------------------------
        public int Load(int bookId)
        {
            // Rebuilds the model of one book from five queries and returns 0, or -1 if any query
            // returns null. The collections are replaced first, so unsaved tabs and panels in
            // memory are discarded even when -1 is returned, and the model is left with empty
            // collections.
            Panels = new ObservableCollection<PanelData>();
            Book = new DashboardBook();
            Dashboards = new ObservableCollection<DashboardData>();
            SelectedPanel = new PanelData();
            MultipleSelectedPanels = new List<PanelData>();
            CurrentTab = new DashboardData();

            //　まとめ画面管理
            DataTable bookTable = null;
            //　まとめ画面詳細
            DataTable dashboardTable = null;
            //　まとめパネル詳細(数値と傾向グラフ)
            DataTable panelTable = null; ;
            //　まとめパネル選択　系列情報
            DataTable pointTable = null;
            //　まとめパネル詳細(診断結果パネル)
            DataTable diagnosisPanelTable = null;

            // Parameters bind positionally to the '?' placeholders. A null result is treated as a
            // failed query below. An empty but non-null result passes those checks, and
            // SetBookData then reads Rows[0], so the book row has to exist.
            bookTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            ( @"SELECT
                                                       id
                                                      ,book_nm
                                                      ,update_time
                                                      ,create_time
                                                   FROM dashboard_book
                                                   WHERE id = ?", bookId);

            // Ordered by display_index, so Dashboards fills in tab order and Dashboards[0] at the
            // end is the tab with the lowest display index.
            dashboardTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            ( @"SELECT
                                                    sheet_id
                                                   ,name
                                                   ,display_index
                                                   ,panel_count
                                                   ,title
                                                   ,title_width
                                                   ,title_height
                                                   ,title_font_name
                                                   ,title_font_size
                                                   ,title_font_style
                                                   ,title_color_rgb
                                                   ,title_font_gdicharset
                                                   ,timestamp
                                                   ,timestamp_x
                                                   ,timestamp_y
                                                   ,timestamp_font_name
                                                   ,timestamp_font_size
                                                   ,timestamp_font_style
                                                   ,timestamp_font_color_rgb
                                                   ,timestamp_font_gdicharset
                                                   ,board_height
                                                   ,board_width
                                                   ,background_color_rgb
                                                   ,background_image
                                                   ,mesh_visible
                                                   ,title_visible
                                                   ,timestamp_visible
                                                FROM dashboard_data
                                                WHERE book_id = ?
                                                ORDER BY display_index ASC", bookId);

            //　数値パネル、傾向グラフ
            panelTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            (
                @"SELECT
                                                            id
                                                           ,book_id
                                                           ,sheet_id
                                                           ,type
                                                           ,x
                                                           ,y
                                                           ,width
                                                           ,height
                                                           ,zindex
                                                           ,title
                                                           ,title_font_name
                                                           ,title_font_size
                                                           ,title_font_style
                                                           ,title_rgb
                                                           ,title_font_gdicharset
                                                           ,title_width
                                                           ,title_height
                                                           ,title_visible
                                                           ,data_display_period
                                                           ,graph_title
                                                           ,graph_type
                                                           ,axis_x
                                                           ,axis_y
                                                           ,display_interval
                                                           ,exist_date1
                                                           ,exist_date2
                                                           ,exist_date3
                                                           ,from_date1
                                                           ,to_date1
                                                           ,from_date2
                                                           ,to_date2
                                                           ,from_date3
                                                           ,to_date3
                                                           ,original_from_date
                                                           ,original_to_date
                                                           ,agg_year_start
                                                           ,agg_year_end
                                                           ,agg_month_start
                                                           ,agg_month_end
                                                           ,agg_day_start
                                                           ,agg_day_end
                                                           ,histogram_division
                                                           ,legend_position
                                                           ,legend_visible
                                                           ,extraction_dayofweeks
                                                           ,image
                                                           ,card_value
                                                           ,card_value_position
                                                           ,card_value_rgb
                                                           ,card_value_font_name
                                                           ,card_value_font_size
                                                           ,card_value_font_style
                                                           ,card_value_font_gdicharset
                                                           ,card_kind
                                                           ,card_kind_visible
                                                           ,card_kind_rgb
                                                           ,card_kind_font_name
                                                           ,card_kind_font_size
                                                           ,card_kind_font_style
                                                           ,card_kind_font_gdicharset
                                                           ,card_back_rgb
                                                           ,color_pallete_index
                                                           ,color_pallete_name
                                                     FROM  dashboard_panel_data
                                                     WHERE book_id = ?
                                                     ORDER BY zindex ASC",
                bookId
             );

            // Point rows for the whole book are read at once. Each panel's series are picked out
            // later with DataTable.Select on sheet_id and panel_data_id, so matching does not
            // depend on row order here.
            pointTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            (
                @"SELECT 
                                                         book_id
                                                        ,sheet_id
                                                        ,panel_data_id
                                                        ,point_id
                                                        ,low_system_id
                                                        ,graph_type
                                                        ,graph_color_rgb
                                                        ,graph_pattern
                                                        ,axis
                                                      FROM
                                                        dashboard_panel_point
                                                      WHERE book_id = ?",
                bookId
            );

            //　診断結果パネル
            diagnosisPanelTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery
            (
                @"SELECT 
                                                                     id
                                                                    ,book_id
                                                                    ,sheet_id
                                                                    ,type
                                                                    ,x
                                                                    ,y
                                                                    ,width
                                                                    ,height
                                                                    ,zindex
                                                                    ,title
                                                                    ,title_font_name
                                                                    ,title_font_size
                                                                    ,title_font_style
                                                                    ,title_rgb
                                                                    ,title_font_gdicharset
                                                                    ,title_width
                                                                    ,title_height
                                                                    ,title_visible
                                                                    ,data_display_period
                                                                    ,line_id 
                                                                    ,original_from_date
                                                                    ,original_to_date
                                                                    ,worst_type
                                                                    ,energyloss_type
                                                                    ,thsh_startup
                                                                    ,thsh_shutdown
                                                                    ,thsh_util_startup
                                                                    ,thsh_util_shutdown
                                                                    ,thsh_onrate
                                                                    ,thsh_spcon
                                                                    ,factor_evtype
                                                                    ,box_factor_cat
                                                                    ,kaizen_from_date2
                                                                    ,kaizen_to_date2
                                                                    ,legend_position
                                                                    ,legend_visible
                                                                    ,kaizen_factor_evtype
                                                                    ,startup_visible
                                                                    ,shutdown_visible
                                                                    ,utilstartup_visible
                                                                    ,utilshutdown_visible
                                                                    ,onrate_visible
                                                                    ,spcon_visible
                                                                    ,stoppower_visible
                                                                    ,utiloffpower_visible
                                                                    ,breaktimepower_visible
                                                                    ,utilbreaktimepower_visible
                                                                    ,wraptext_visible
                                                                FROM dashboard_panel_data
                                                                WHERE book_id = ?
                                                                ORDER BY zindex",
                bookId
            );

            // Each result is checked in turn, and a null means that query failed. The tables
            // already fetched are cleared and dropped before -1 is returned. Diagnosis rows come
            // from a table of the same name, dashboard_panel_data, but through
            // DiagnosisSettingInstance, which is why the two panel tables carry different column
            // sets.
            if (bookTable == null)
            {
                dashboardTable?.Clear();
                panelTable?.Clear();
                pointTable?.Clear();
                dashboardTable = null;
                panelTable = null;
                pointTable = null;

                diagnosisPanelTable?.Clear();
                diagnosisPanelTable = null;
                return -1;
            }

            if (dashboardTable == null)
            {
                bookTable.Clear();
                panelTable?.Clear();
                pointTable?.Clear();
                bookTable = null;
                panelTable = null;
                pointTable = null;

                diagnosisPanelTable?.Clear();
                diagnosisPanelTable = null;
                return -1;
            }

            if (panelTable == null)
            {
                bookTable.Clear();
                dashboardTable.Clear();
                pointTable?.Clear();
                bookTable = null;
                dashboardTable = null;
                pointTable = null;

                diagnosisPanelTable?.Clear();
                diagnosisPanelTable = null;
                return -1;
            }

            if (pointTable == null)
            {
                bookTable.Clear();
                dashboardTable.Clear();
                panelTable.Clear();
                bookTable = null;
                dashboardTable = null;
                panelTable = null;

                diagnosisPanelTable?.Clear();
                diagnosisPanelTable = null;

                return -1;
            }

            if (diagnosisPanelTable == null)
            {
                bookTable.Clear();
                dashboardTable.Clear();
                panelTable.Clear();
                pointTable.Clear();
                bookTable = null;
                dashboardTable = null;
                panelTable = null;
                pointTable = null;

                return -1;
            }

            // Must run before the tab loop, because SetDashboardData and SetPanelData pass Book.Id
            // to DashboardCommon.LoadImage when fetching background and panel images.
            SetBookData(bookTable,bookId);
            int i = 0;
            //　取得したデータテーブルの件数分、ダッシュボードデータを作成する
            int cnt = dashboardTable.Rows.Count + panelTable.Rows.Count;
            // Each tab row is turned into a DashboardData first, and its panels follow
            // immediately, so Panels fills tab by tab.
            foreach (DataRow dashboardTableRow in dashboardTable.Rows)
            {
                // DoEvents processes pending window messages so a progress display can repaint
                // during a long load. Any handler that runs during it sees Dashboards and Panels
                // only partly filled.
                progresReport?.Invoke(i++, cnt);
                System.Windows.Forms.Application.DoEvents();

                DashboardData dashboardData = SetDashboardData(dashboardTableRow);

                // DataTable.Select filter expressions. sheet_id is an integer, so it is
                // concatenated without quotes; tab id 3 gives "sheet_id = 3".
                DataRow[] panelRows = panelTable.Select("sheet_id = " + dashboardData.Id);
                DataRow[] diagnosisPanelRows = diagnosisPanelTable.Select("sheet_id = " + dashboardData.Id);

                // Z-Index順にソートするため、2種類合算してソート
                List<DataRow> panelDataRows = new List<DataRow>();
                // Graph-type rows and diagnosis rows for one tab are merged so that their shared
                // zindex sequence decides the order they enter Panels. Example: graph zindex 0 and
                // 2 with diagnosis zindex 1 come out 0, 1, 2.
                panelDataRows.AddRange(panelRows);
                panelDataRows.AddRange(diagnosisPanelRows);

                // 2種類の[Z-Index順]が混在した状態でのパネル読み込み処理
                foreach (DataRow panelDataRow in panelDataRows.OrderBy(x => x["zindex"]).ToArray())
                {
                    progresReport?.Invoke(i++, cnt);
                    System.Windows.Forms.Application.DoEvents();

                    PanelData panelData;

                    // 「まとめ画面詳細」.「パネル種別」≠「診断グラフ」
                    if (Convert.ToInt32(panelDataRow["type"]) == Constant.PANEL_TYPE_NUMERICAL ||
                        Convert.ToInt32(panelDataRow["type"]) == Constant.PANEL_TYPE_GRAPH ||
                        Convert.ToInt32(panelDataRow["type"]) == Constant.PANEL_TYPE_IMAGE)
                    {
                        // The branch follows the row's type value, not the table the row came
                        // from. Numeric, graph and image panels are built by SetPanelData and then
                        // get their series from pointTable.
                        panelData = SetPanelData(panelDataRow, dashboardData.Id);
                        {
                            // Points are matched on this row's id. SavePanel writes each panel's
                            // id and its points' panel_data_id from the same counter, which keeps
                            // this lookup in step across a save and reload.
                            DataRow[] adjustPanelRows = pointTable.Select(string.Format("sheet_id = {0} And panel_data_id = {1}"
                                                                                        , dashboardData.Id, Convert.ToInt32(panelDataRow["id"])));
                            SetPointData(adjustPanelRows, panelData);
                        }
                    }
                    // 「まとめ画面詳細」.「パネル種別」≠「診断結果」
                    else
                    {
                        // Every other type is built as a diagnosis panel. No series are attached
                        // to it from pointTable.
                        panelData = SetDiagnosisPanelData(panelDataRow, dashboardData.Id);
                    }

                    // The panel is added only after its series are attached, so CollectionChanged
                    // subscribers see a complete panel.
                    Panels.Add(panelData);
                }
            }

            // Overrides the CurrentTab that SetDashboardData left on the last tab and selects the
            // first tab by display_index. At least one dashboard_data row is required; with none,
            // Dashboards[0] throws ArgumentOutOfRangeException.
            CurrentTab = Dashboards[0];
            // On success the intermediate tables are cleared and dropped. The tabs and panels
            // already hold the values they need.
            bookTable.Clear();
            dashboardTable.Clear();
            panelTable.Clear();
            pointTable.Clear();
            bookTable = null;
            dashboardTable = null;
            panelTable = null;
            pointTable = null;
            diagnosisPanelTable.Clear();
            diagnosisPanelTable = null;

            return 0;
        }

        //　保存内容の設定を読み込む
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookTable：ユーザ定義管理画面情報,bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void SetBookData(DataTable bookTable, int bookId)
        {
            // Takes only the id and the name from the first row. A missing row throws here,
            // because Rows[0] is indexed directly.
            Book.Id = Convert.ToInt32(bookTable.Rows[0]["id"]);
            Book.BookName = bookTable.Rows[0].Field<string>("book_nm");
        }

        //　ダッシュボード情報を設定する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　tabDataRow：データテーブル（user定義画面情報）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private DashboardData SetDashboardData(DataRow tabDataRow)
        {
            //　スキンを取得
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            //　使用可能な背景色コンボボックス、鎖グラフシートの区分線（横軸／縦軸）ラベル用背景色を設定
            Color backColor = skin.Colors.GetColor(CommonColors.Window);
            //　使用可能な前景色コンボボックス、必要な箇所で区分線（横軸／縦軸）、グラフのタイトルラベル用背景色を設定
            Color foreColor = skin.Colors.GetColor(CommonColors.WindowText);

            // Builds one tab from a dashboard_data row, appends it to Dashboards and returns it.
            // Colours fall back to the current skin when their columns are NULL, and the skin
            // colours are read fresh on every call.
            DashboardData dashboardData = new DashboardData();
            dashboardData.Id = Convert.ToInt32(tabDataRow["sheet_id"]);

            // Keeps _dashboardId above every loaded sheet id, so AddTab and CopyTab do not reuse
            // one. Sheet ids 1, 4, 2 leave it at 5: 1 raises it to 2, 4 raises it to 5, and 2
            // changes nothing.
            if (dashboardData.Id >= _dashboardId)
            {
                _dashboardId = dashboardData.Id + 1;
            }
            dashboardData.Name = tabDataRow.Field<string>("name");
            dashboardData.DisplayIndex = Convert.ToInt32(tabDataRow["display_index"]);
            dashboardData.PanelCount = Convert.ToInt32(tabDataRow["panel_count"]);

            dashboardData.BoardTitle = tabDataRow.Field<string>("title");

            // The title area size comes from two integer columns. Convert.ToInt32 throws on
            // DBNull, so both must be stored.
            dashboardData.TitleSize = new Size(Convert.ToInt32(tabDataRow["title_width"]), Convert.ToInt32(tabDataRow["title_height"]));

            // The font parts are read only when a name is stored; otherwise TitleFont is not
            // assigned here. The size falls back to 0 when NULL, while style and charset must be
            // present, because Convert.ToInt32 throws on DBNull.
            if (tabDataRow.Field<string>("title_font_name") != null)
            {
                dashboardData.TitleFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                (
                    tabDataRow.Field<string>("title_font_name"),
                    (float)(tabDataRow.Field<double?>("title_font_size") ?? 0),
                    (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(tabDataRow["title_font_style"])),
                    Convert.ToByte(Convert.ToInt32(tabDataRow["title_font_gdicharset"]))
                );
            }

            // A NULL colour means the tab follows the skin. The skin's window text colour is used
            // and ChangeTitleColorFlg stays false, so SaveTab writes NULL again instead of
            // freezing the skin colour into the row. A stored value goes through
            // AppUtils.ColorWithARGB, and SaveTab writes it back with ARGBWithColor.
            if (tabDataRow["title_color_rgb"] is System.DBNull)
            {
                dashboardData.TitleColor = foreColor;
                dashboardData.ChangeTitleColorFlg = false;
            }
            else
            {
                dashboardData.TitleColor = AppUtils.ColorWithARGB(Convert.ToInt32(tabDataRow["title_color_rgb"]));
                dashboardData.ChangeTitleColorFlg = true;
            }
            
            // Timestamp text and position come straight from the row. UpdateTimeStampData later
            // overwrites the text on every tab when a collection date is available.
            dashboardData.TimestampText = tabDataRow.Field<string>("timestamp");
            dashboardData.TimestampLocation = new Point(Convert.ToInt32(tabDataRow["timestamp_x"]), Convert.ToInt32(tabDataRow["timestamp_y"]));

            // Same pattern as the title font: the parts are read only when a name is stored, and
            // the size defaults to 0.
            if (tabDataRow.Field<string>("timestamp_font_name") != null)
            {
                dashboardData.TimestampFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                (
                    tabDataRow.Field<string>("timestamp_font_name"),
                    (float)(tabDataRow.Field<double?>("timestamp_font_size") ?? 0),
                    (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(tabDataRow["timestamp_font_style"])),
                    Convert.ToByte(Convert.ToInt32(tabDataRow["timestamp_font_gdicharset"]))
                );
            }

            // Same skin-or-stored rule as the title colour, tracked by ChangeTimeStampColorFlg.
            if (tabDataRow["timestamp_font_color_rgb"] is System.DBNull)
            {
                dashboardData.TimestampColor = foreColor;
                dashboardData.ChangeTimeStampColorFlg = false;

            }
            else
            {
                dashboardData.TimestampColor = AppUtils.ColorWithARGB(Convert.ToInt32(tabDataRow["timestamp_font_color_rgb"]));
                dashboardData.ChangeTimeStampColorFlg = true;
            }

            // Board size in pixels. ChangeSize and GetDashboardSize convert between this size and
            // the size string by the tab control's width and height.
            dashboardData.BoardHeight = Convert.ToInt32(tabDataRow["board_height"]);
            dashboardData.BoardWidth = Convert.ToInt32(tabDataRow["board_width"]);

            // The background uses the skin's Window colour when NULL, tracked by
            // ChangeBackColorFlg for SaveTab.
            if (tabDataRow["background_color_rgb"] is System.DBNull)
            {
                dashboardData.BackColor = backColor;
                dashboardData.ChangeBackColorFlg = false;
            }
            else
            {
                dashboardData.BackColor = AppUtils.ColorWithARGB(Convert.ToInt32(tabDataRow["background_color_rgb"]));
                dashboardData.ChangeBackColorFlg = true;
            }

            int? backImageIndex = null;
            // background_image holds an image index, not image data. SaveTab stores 0 whenever the
            // tab has a background, and the image itself is fetched by book id, tab id and that
            // index.
            if (!(tabDataRow["background_image"] is System.DBNull))
            {
                backImageIndex = Convert.ToInt32(tabDataRow["background_image"]);
                dashboardData.BackImage = DashboardCommon.LoadImage(Book.Id, dashboardData.Id, backImageIndex);
            }

            // Field<bool> throws InvalidCastException on NULL, so all three flags must be stored
            // for every tab row.
            dashboardData.MeshFlg = tabDataRow.Field<bool>("mesh_visible");
            dashboardData.TitleVisibleFlg = tabDataRow.Field<bool>("title_visible");
            dashboardData.TimestampVisibleFlg = tabDataRow.Field<bool>("timestamp_visible");

            // Set for each row as it is read. Load replaces it with Dashboards[0] after all rows
            // are in.
            CurrentTab = dashboardData;
            Dashboards.Add(dashboardData);

            return dashboardData;
        }

        //　パネル情報を設定する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　panelDataRow：データモデル（パネル情報）,dashboardId：グラフパネルを載せているダッシュボード管理ID
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private PanelData SetPanelData(DataRow panelDataRow, int dashboardId)
        {
            //　スキンを取得
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            //　使用可能な背景色コンボボックス、鎖グラフシートの区分線（横軸／縦軸）ラベル用背景色を設定
            Color backColor = skin.Colors.GetColor(CommonColors.Control);
            //　使用可能な前景色コンボボックス、必要な箇所で区分線（横軸／縦軸）、グラフのタイトルラベル用背景色を設定
            Color foreColor = skin.Colors.GetColor(CommonColors.WindowText);

            // Builds a numeric, graph or image panel from a dashboard_panel_data row of the
            // settings store. PanelId is not taken from the row here; Load uses the row id only to
            // find the panel's points.
            PanelData panelData = new PanelData();
            panelData.DashboardId = dashboardId;

            // パネル種別
            panelData.PanelType = Convert.ToInt32(panelDataRow["type"]);
            // パネル座標Ｘ
            panelData.PanelPositionX = Convert.ToInt32(panelDataRow["x"]);
            // パネル座標Ｙ
            panelData.PanelPositionY = Convert.ToInt32(panelDataRow["y"]);
            // パネル幅
            panelData.PanelWidth = Convert.ToInt32(panelDataRow["width"]);
            // パネル高さ
            panelData.PanelHeight = Convert.ToInt32(panelDataRow["height"]);
            // パネルＺ－index
            panelData.ZIndex = Convert.ToInt32(panelDataRow["zindex"]);

            // パネルタイトル
            panelData.PanelTitle = panelDataRow.Field<string>("title");
            // The font parts are read only when a name is stored; otherwise PanelTitleFont stays
            // unset. In that case SavePanel writes a NULL name, size 0, style 0 and charset 0,
            // which reads back the same way.
            if (panelDataRow.Field<string>("title_font_name") != null)
            {
                panelData.PanelTitleFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                                              (
                                                  panelDataRow.Field<string>("title_font_name"),
                                                  (float)(panelDataRow.Field<double?>("title_font_size") ?? 0),
                                                  (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(panelDataRow["title_font_style"])),
                                                  Convert.ToByte(Convert.ToByte(Convert.ToInt32(panelDataRow["title_font_gdicharset"])))
                                              );
            }

            // A NULL colour means the skin's WindowText colour with ChangePanelTitleColorFlg
            // false. SavePanel writes NULL back whenever the flag is false.
            if (panelDataRow["title_rgb"] is System.DBNull)
            {
                panelData.PanelTitleColor = foreColor;
                panelData.ChangePanelTitleColorFlg = false;
            }
            else
            {
                panelData.PanelTitleColor = AppUtils.ColorWithARGB(Convert.ToInt32(panelDataRow["title_rgb"]));
                panelData.ChangePanelTitleColorFlg = true;
            }

            panelData.PanelTitleWidth = Convert.ToInt32(panelDataRow["title_width"]);
            panelData.PanelTitleHeight = Convert.ToInt32(panelDataRow["title_height"]);

            // パネルタイトル表示
            panelData.PanelTitleVisible = panelDataRow.Field<bool?>("title_visible") ?? true;
            // PanelTitleOn and PanelTitleOff form a menu pair kept opposite to PanelTitleVisible,
            // and a NULL title_visible counts as visible. ChangePanelTitleVisible maintains the
            // same pairing later.
            if (panelData.PanelTitleVisible)
            {
                panelData.PanelTitleOn = true;
                panelData.PanelTitleOff = false;
            }
            else
            {
                panelData.PanelTitleOn = false;
                panelData.PanelTitleOff = true;
            }

            // Enum.ToObject accepts any integer, so an unknown stored value becomes an undefined
            // DataPeriod. That value leaves all three menu flags false instead of throwing.
            panelData.DataDisplayPeriod = (PanelData.DataPeriod)Enum.ToObject(typeof(PanelData.DataPeriod), Convert.ToInt32(panelDataRow["data_display_period"]));
            panelData.PastToolStripMenuItemCheckStatus = false;
            panelData.NowToolStripMenuItemCheckStatus = false;
            panelData.NowFixedToolStripMenuItemCheckStatus = false;

            // Exactly one flag is set for PAST, NOW or NOWFIXED, matching what
            // ChangeDateDisplayPeriod sets for kinds 0, 1 and 2.
            if (panelData.DataDisplayPeriod == PanelData.DataPeriod.PAST)
            {
                panelData.PastToolStripMenuItemCheckStatus = true;
            }
            else if (panelData.DataDisplayPeriod == PanelData.DataPeriod.NOW)
            {
                panelData.NowToolStripMenuItemCheckStatus = true;
            }
            else if (panelData.DataDisplayPeriod == PanelData.DataPeriod.NOWFIXED)
            {
                panelData.NowFixedToolStripMenuItemCheckStatus = true;
            }

            // グラフタイトル
            panelData.GraphTitle = panelDataRow.Field<string>("graph_title");
            // グラフ種別
            panelData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(panelDataRow["graph_type"]));
            // 横軸種別
            panelData.AxisX = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(panelDataRow["axis_x"]));
            // 縦軸種別
            panelData.AxisY = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(panelDataRow["axis_y"]));

            // 差分期間
            panelData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), Convert.ToInt32(panelDataRow["display_interval"]));
            // NULL existence flags for the three comparison ranges default to true.
            panelData.ExistDate1 = panelDataRow.Field<bool?>("exist_date1") ?? true;
            panelData.ExistDate2 = panelDataRow.Field<bool?>("exist_date2") ?? true;
            panelData.ExistDate3 = panelDataRow.Field<bool?>("exist_date3") ?? true;
            // DateTime.Parse uses the current culture and throws ArgumentNullException on a NULL
            // column, so every date column must be filled. SavePanel writes these dates with
            // DateTime.ToString(), which is also culture-dependent, so the round trip assumes the
            // same culture.
            panelData.FromDate1 = DateTime.Parse(panelDataRow.Field<string>("from_date1"));
            panelData.ToDate1 = DateTime.Parse(panelDataRow.Field<string>("to_date1"));
            panelData.FromDate2 = DateTime.Parse(panelDataRow.Field<string>("from_date2"));
            panelData.ToDate2 = DateTime.Parse(panelDataRow.Field<string>("to_date2"));
            panelData.FromDate3 = DateTime.Parse(panelDataRow.Field<string>("from_date3"));
            panelData.ToDate3 = DateTime.Parse(panelDataRow.Field<string>("to_date3"));
            panelData.OriginalFromDate = DateTime.Parse(panelDataRow.Field<string>("original_from_date"));
            panelData.OriginalToDate = DateTime.Parse(panelDataRow.Field<string>("original_to_date"));
            // The aggregation bounds are packed into a DateTime with year 1: agg_year_start
            // becomes Month, agg_month_start becomes Day and agg_day_start becomes Hour. SavePanel
            // unpacks them the same way. Stored values 4, 1, 0 give Month 4, Day 1, Hour 0. Values
            // outside a valid month, day or hour make the constructor throw
            // ArgumentOutOfRangeException.
            panelData.AggStartDate = new DateTime(1, Convert.ToInt32(panelDataRow["agg_year_start"]), Convert.ToInt32(panelDataRow["agg_month_start"]), Convert.ToInt32(panelDataRow["agg_day_start"]), 0, 0, 0);
            panelData.AggEndDate = new DateTime(1, Convert.ToInt32(panelDataRow["agg_year_end"]), Convert.ToInt32(panelDataRow["agg_month_end"]), Convert.ToInt32(panelDataRow["agg_day_end"]), 0, 0, 0);
            // 分割数（ヒストグラム）
            panelData.DivisionNumber = (PanelData.Division)Enum.ToObject(typeof(PanelData.Division), Convert.ToInt32(panelDataRow["histogram_division"]));

            // 凡例表示位置
            panelData.Legend = (PanelData.LegendPosition)Enum.ToObject(typeof(PanelData.LegendPosition), Convert.ToInt32(panelDataRow["legend_position"]));
            // All four legend position flags are cleared, then at most one is set. An undefined
            // position leaves all four false.
            panelData.LegendTop = false;
            panelData.LegendBottom = false;
            panelData.LegendRight = false;
            panelData.LegendLeft = false;
            if (panelData.Legend == PanelData.LegendPosition.TOP)
            {
                panelData.LegendTop = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.BOTTOM)
            {
                panelData.LegendBottom = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.RIGHT)
            {
                panelData.LegendRight = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.LEFT)
            {
                panelData.LegendLeft = true;
            }

            // 凡例表示
            if (panelDataRow.Field<bool?>("legend_visible") ?? true)
            {
                // A NULL legend_visible counts as shown. LegendExist and the LegendOn/LegendOff
                // pair are set together so binding state and menu state agree.
                panelData.LegendExist = DefaultBoolean.True;
                panelData.LegendOn = true;
                panelData.LegendOff = false;
            }
            else
            {
                panelData.LegendExist = DefaultBoolean.False;
                panelData.LegendOn = false;
                panelData.LegendOff = true;
            }

            // 抽出対象曜日
            string dayofWeekes = panelDataRow.Field<string>("extraction_dayofweeks");
            // extraction_dayofweeks is a comma-separated list of DayOfWeek integers. "1,3,5" gives
            // Monday, Wednesday and Friday, and an empty string gives an empty list. A NULL column
            // throws at Length. SavePanel writes the list back with string.Join.
            List<DayOfWeek> dayOfWeekes = new List<DayOfWeek>();
            if (dayofWeekes.Length > 0)
            {
                foreach (string dayOfWeek in dayofWeekes.Split(','))
                {
                    dayOfWeekes.Add((DayOfWeek)Convert.ToInt32(dayOfWeek));
                }
            }
            panelData.ExtractionDayOfWeekList = dayOfWeekes;

            int? imageIndex = null;
            // The image column holds the index SavePanel assigned. LoadImage is asked for that
            // index under this book and tab; a NULL column leaves Image unset.
            if (!(panelDataRow["image"] is System.DBNull))
            {
                imageIndex = Convert.ToInt32(panelDataRow["image"]);
                panelData.Image = DashboardCommon.LoadImage(Book.Id, dashboardId, imageIndex);
            }

            // 値
            panelData.CardValue = panelDataRow.Field<string>("card_value");

            // 値　位置
            panelData.CardValuePosition = (HorzAlignment)Enum.ToObject(typeof(HorzAlignment), Convert.ToInt32(panelDataRow["card_value_position"]));
            // Near, Center and Far map to the left, centre and right flags. Any other alignment
            // leaves all three unset.
            if (panelData.CardValuePosition == HorzAlignment.Near)
            {
                panelData.CardValuePositionLeft = true;
            }
            else if (panelData.CardValuePosition == HorzAlignment.Center)
            {
                panelData.CardValuePositionCenter = true;
            }
            else if (panelData.CardValuePosition == HorzAlignment.Far)
            {
                panelData.CardValuePositionRight = true;
            }

            //値　色
            if (panelDataRow["card_value_rgb"] is System.DBNull)
            {
                // The card value colour follows the same NULL-means-skin rule, tracked by
                // ChangeCardValueColorFlg so SavePanel can write NULL back.
                panelData.CardValueColor = foreColor;
                panelData.ChangeCardValueColorFlg = false;
            }
            else
            {
                panelData.CardValueColor = AppUtils.ColorWithARGB(Convert.ToInt32(panelDataRow["card_value_rgb"]));
                panelData.ChangeCardValueColorFlg = true;
            }

            //値　フォント
            if (panelDataRow.Field<string>("card_value_font_name") != null)
            {
                // The card value font is read only when a name is stored; the size defaults to 0,
                // and style and charset must be present.
                panelData.CardValueFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                                             (
                                                 panelDataRow.Field<string>("card_value_font_name"),
                                                 (float)(panelDataRow.Field<double?>("card_value_font_size") ?? 0),
                                                 (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(panelDataRow["card_value_font_style"])),
                                                 Convert.ToByte(Convert.ToInt32(panelDataRow["card_value_font_gdicharset"]))
                                             );
            }

            // 項目名
            panelData.CardKind = panelDataRow.Field<string>("card_kind");

            // 項目名　表示
            panelData.CardKindVisible = panelDataRow.Field<bool?>("card_kind_visible") ?? true;
            // A NULL card_kind_visible counts as visible. CardKindOn and CardKindOff mirror it, as
            // ChangeCardPanelKindVisible does later.
            if (panelData.CardKindVisible)
            {
                panelData.CardKindOn = true;
                panelData.CardKindOff = false;
            }
            else
            {
                panelData.CardKindOn = false;
                panelData.CardKindOff = true;
            }

            // 項目名　フォント
            if (panelDataRow.Field<string>("card_kind_font_name") != null)
            {
                // Same conditional font read for the item name text.
                panelData.CardKindFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                                            (
                                                panelDataRow.Field<string>("card_kind_font_name"),
                                                (float)(panelDataRow.Field<double?>("card_kind_font_size") ?? 0),
                                                (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(panelDataRow["card_kind_font_style"])),
                                                Convert.ToByte(Convert.ToInt32(panelDataRow["card_kind_font_gdicharset"]))
                                            );
            }

            // 項目名　色
            if (panelDataRow["card_kind_rgb"] is System.DBNull)
            {
                panelData.CardKindColor = foreColor;
                panelData.ChangeKindColorFlg = false;
            }
            else
            {
                // A stored item name colour sets ChangeKindColorFlg, so SavePanel keeps writing
                // it.
                panelData.CardKindColor = AppUtils.ColorWithARGB(Convert.ToInt32(panelDataRow["card_kind_rgb"]));
                panelData.ChangeKindColorFlg = true;
            }

            // カード背景色
            if (panelDataRow["card_back_rgb"] is System.DBNull)
            {
                // The card background defaults to the skin's Control colour, not the Window colour
                // used for tab backgrounds.
                panelData.CardBackColor = backColor;
                panelData.ChangeCardBackColorFlg = false;
            }
            else
            {
                panelData.CardBackColor = AppUtils.ColorWithARGB(Convert.ToInt32(panelDataRow["card_back_rgb"]));
                panelData.ChangeCardBackColorFlg = true;
            }

            // 配色パレット
            panelData.ColorPalleteIndex = Convert.ToInt32(panelDataRow["color_pallete_index"]);
            // Palette index and name are copied as stored and written back unchanged by SavePanel.
            panelData.ColorPaletteName = panelDataRow.Field<string>("color_pallete_name");

            return panelData;
        }

        /// <summary>
        /// Builds the panel's series from its dashboard_panel_point rows and replaces any existing
        /// PointList. An empty array yields an empty list, and every series starts checked.
        /// </summary>
        private void SetPointData(DataRow[] panelPointRows, PanelData panelData)
        {
            List<PanelData.PointData> PointDataList = new List<PanelData.PointData>();

            foreach (DataRow dr in panelPointRows)
            {
                // low_system_id becomes the series' ParentId and point_id its Id. SavePanel writes
                // them back from those two properties.
                int parentId = Convert.ToInt32(dr["low_system_id"]);
                int id = Convert.ToInt32(dr["point_id"]);

                PanelData.PointData pointData = new PanelData.PointData(parentId, id);
                pointData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(dr["graph_type"]));
                // Series colour is stored as an integer and converted with AppUtils.ColorWithARGB;
                // SavePanel writes it back with ARGBWithColor.
                pointData.Color = AppUtils.ColorWithARGB(Convert.ToInt32(dr["graph_color_rgb"]));
                pointData.Pattern = Convert.ToInt32(dr["graph_pattern"]);
                pointData.Axis = Convert.ToInt32(dr["axis"]);
                pointData.Check = true;

                PointDataList.Add(pointData);
            }

            // The list is assigned whole, so the panel never exposes a half-built series list.
            panelData.PointList = PointDataList;
        }

        //　診断結果パネル　情報を設定する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　panelDataRow：データモデル（パネル情報）,dashboardId：グラフパネルを載せているダッシュボード管理ID
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private PanelData SetDiagnosisPanelData(DataRow panelDataRow, int dashboardId)
        {
            //　スキンを取得
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            //　使用可能な背景色コンボボックス、鎖グラフシートの区分線（横軸／縦軸）ラベル用背景色を設定
            Color backColor = skin.Colors.GetColor(CommonColors.Control);
            //　使用可能な前景色コンボボックス、必要な箇所で区分線（横軸／縦軸）、グラフのタイトルラベル用背景色を設定
            Color foreColor = skin.Colors.GetColor(CommonColors.WindowText);

            // Diagnosis-panel counterpart of SetPanelData. Unlike it, PanelId comes from the row,
            // the nullable diagnosis columns fall back to fixed defaults, and the card background
            // always follows the skin.
            PanelData panelData = new PanelData();
            // The row id becomes PanelId here. SetPanelData does not set PanelId for graph-type
            // panels.
            panelData.PanelId = Convert.ToInt32(panelDataRow["id"]);
            panelData.DashboardId = dashboardId;

            // パネル種別
            panelData.PanelType = Convert.ToInt32(panelDataRow["type"]);
            // パネル座標Ｘ
            panelData.PanelPositionX = Convert.ToInt32(panelDataRow["x"]);
            // パネル座標Ｙ
            panelData.PanelPositionY = Convert.ToInt32(panelDataRow["y"]);
            // パネル幅
            panelData.PanelWidth = Convert.ToInt32(panelDataRow["width"]);
            // パネル高さ
            panelData.PanelHeight = Convert.ToInt32(panelDataRow["height"]);
            // パネルＺ－index
            panelData.ZIndex = Convert.ToInt32(panelDataRow["zindex"]);

            // パネルタイトル
            panelData.PanelTitle = panelDataRow.Field<string>("title");
            // Title font handling matches SetPanelData: read only when a name is stored.
            if (panelDataRow.Field<string>("title_font_name") != null)
            {
                panelData.PanelTitleFont = AppUtils.FontWithNameAndSizeAndFdiCharSet
                                              (
                                                  panelDataRow.Field<string>("title_font_name"),
                                                  (float)(panelDataRow.Field<double?>("title_font_size") ?? 0),
                                                  (FontStyle)Enum.ToObject(typeof(FontStyle), Convert.ToInt32(panelDataRow["title_font_style"])),
                                                  Convert.ToByte(Convert.ToByte(Convert.ToInt32(panelDataRow["title_font_gdicharset"])))
                                              );
            }

            // Title colour uses the same NULL-means-skin rule with ChangePanelTitleColorFlg.
            if (panelDataRow["title_rgb"] is System.DBNull)
            {
                panelData.PanelTitleColor = foreColor;
                panelData.ChangePanelTitleColorFlg = false;
            }
            else
            {
                panelData.PanelTitleColor = AppUtils.ColorWithARGB(Convert.ToInt32(panelDataRow["title_rgb"]));
                panelData.ChangePanelTitleColorFlg = true;
            }

            panelData.PanelTitleWidth = Convert.ToInt32(panelDataRow["title_width"]);
            panelData.PanelTitleHeight = Convert.ToInt32(panelDataRow["title_height"]);

            // パネルタイトル表示
            panelData.PanelTitleVisible = panelDataRow.Field<bool?>("title_visible") ?? true;
            // Title menu pair mirrors PanelTitleVisible, with NULL counted as visible.
            if (panelData.PanelTitleVisible)
            {
                panelData.PanelTitleOn = true;
                panelData.PanelTitleOff = false;
            }
            else
            {
                panelData.PanelTitleOn = false;
                panelData.PanelTitleOff = true;
            }

            panelData.DataDisplayPeriod = (PanelData.DataPeriod)Enum.ToObject(typeof(PanelData.DataPeriod), Convert.ToInt32(panelDataRow["data_display_period"]));
            panelData.PastToolStripMenuItemCheckStatus = false;
            panelData.NowToolStripMenuItemCheckStatus = false;
            // Only PAST and NOW are mapped to menu flags. NowFixedToolStripMenuItemCheckStatus is
            // not touched here.
            if (panelData.DataDisplayPeriod == PanelData.DataPeriod.PAST)
            {
                panelData.PastToolStripMenuItemCheckStatus = true;
            }
            else if (panelData.DataDisplayPeriod == PanelData.DataPeriod.NOW)
            {
                panelData.NowToolStripMenuItemCheckStatus = true;
            }

            // A NULL line_id becomes 0. SaveDiagnosisPanel writes NULL for worst-order panels, so
            // they reload with LineId 0.
            panelData.LineId = Convert.IsDBNull(panelDataRow["line_id"]) ? 0 : Convert.ToInt32(panelDataRow["line_id"]);
            panelData.OriginalFromDate = DateTime.Parse(panelDataRow.Field<string>("original_from_date"));
            panelData.OriginalToDate = DateTime.Parse(panelDataRow.Field<string>("original_to_date"));

            // NULL selects VARIATION_ORDER. Only worst-order panels store a value, so every other
            // type reloads with this default.
            panelData.WorstType = Convert.IsDBNull(panelDataRow["worst_type"]) ? PanelData.Worst_Type.VARIATION_ORDER
                : (PanelData.Worst_Type)Enum.ToObject(typeof(PanelData.Worst_Type), Convert.ToInt32(panelDataRow["worst_type"]));

            // NULL selects EMPHASIS5. Only energy-loss panels store a value.
            panelData.EnergylossType = Convert.IsDBNull(panelDataRow["energyloss_type"]) ? PanelData.Energyloss_Type.EMPHASIS5
                : (PanelData.Energyloss_Type)Enum.ToObject(typeof(PanelData.Energyloss_Type), Convert.ToInt32(panelDataRow["energyloss_type"]));

            // A threshold stays null when its column is NULL. SaveDiagnosisPanel stores thresholds
            // only for energy-loss panels of the EMPHASIS5 kind, so other panels reload with all
            // six null.
            panelData.ThshStartup = !Convert.IsDBNull(panelDataRow["thsh_startup"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_startup"])) : default(decimal?);
            panelData.ThshShutdown = !Convert.IsDBNull(panelDataRow["thsh_shutdown"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_shutdown"])) : default(decimal?);
            panelData.ThshUtilStartup = !Convert.IsDBNull(panelDataRow["thsh_util_startup"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_util_startup"])) : default(decimal?);
            panelData.ThshUtilShutdown = !Convert.IsDBNull(panelDataRow["thsh_util_shutdown"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_util_shutdown"])) : default(decimal?);
            panelData.ThshOnrate = !Convert.IsDBNull(panelDataRow["thsh_onrate"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_onrate"])) : default(decimal?);
            panelData.ThshSpcon = !Convert.IsDBNull(panelDataRow["thsh_spcon"]) ? new decimal?(Convert.ToDecimal(panelDataRow["thsh_spcon"])) : default(decimal?);

            // NULL selects EV_TYPE_1. Only factor panels store a value.
            panelData.FactorEvType = Convert.IsDBNull(panelDataRow["factor_evtype"]) ? PanelData.Ev_Type.EV_TYPE_1
                : (PanelData.Ev_Type)Enum.ToObject(typeof(PanelData.Ev_Type), Convert.ToInt32(panelDataRow["factor_evtype"]));

            // NULL selects Category.ALL.
            panelData.BoxFactorCat = Convert.IsDBNull(panelDataRow["box_factor_cat"]) ? PanelData.Category.ALL
                : (PanelData.Category)Enum.ToObject(typeof(PanelData.Category), Convert.ToInt32(panelDataRow["box_factor_cat"]));

            // An empty or NULL kaizen date becomes DateTime.MinValue through new DateTime().
            // Stored values are text in Constant.TIME_FORMAT_YYYYMMDD, written by
            // SaveDiagnosisPanel and read back with DateTime.Parse.
            panelData.KaizenFromDate2 = string.IsNullOrEmpty(panelDataRow.Field<string>("kaizen_from_date2")) ? new DateTime() : DateTime.Parse(panelDataRow.Field<string>("kaizen_from_date2"));
            panelData.KaizenToDate2 = string.IsNullOrEmpty(panelDataRow.Field<string>("kaizen_to_date2")) ? new DateTime() : DateTime.Parse(panelDataRow.Field<string>("kaizen_to_date2"));

            // 凡例表示位置
            panelData.Legend = Convert.IsDBNull(panelDataRow["legend_position"]) ? PanelData.LegendPosition.TOP
                : (PanelData.LegendPosition)Enum.ToObject(typeof(PanelData.LegendPosition), Convert.ToInt32(panelDataRow["legend_position"]));

            // The four position flags are cleared, then one is set to match Legend; a NULL
            // position already became TOP above.
            panelData.LegendTop = false;
            panelData.LegendBottom = false;
            panelData.LegendRight = false;
            panelData.LegendLeft = false;
            if (panelData.Legend == PanelData.LegendPosition.TOP)
            {
                panelData.LegendTop = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.BOTTOM)
            {
                panelData.LegendBottom = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.RIGHT)
            {
                panelData.LegendRight = true;
            }
            else if (panelData.Legend == PanelData.LegendPosition.LEFT)
            {
                panelData.LegendLeft = true;
            }

            // 凡例表示
            PanelData.Visible legendvisible;
            // A NULL legend_visible means hidden here, the opposite of SetPanelData's default.
            // SaveDiagnosisPanel writes NULL for every type except the two kaizen ones.
            if (Convert.IsDBNull(panelDataRow["legend_visible"]))
            {
                legendvisible = PanelData.Visible.HIDDEN;
            }
            else
            {
                // The raw column object goes to Enum.ToObject, which accepts any boxed integral
                // type, so the stored integer maps straight onto Visible.
                legendvisible = (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), panelDataRow["legend_visible"]);
            }

            if (legendvisible == PanelData.Visible.VISIBLE)
            {
                panelData.LegendExist = DefaultBoolean.True;
                panelData.LegendOn = true;
                panelData.LegendOff = false;
            }
            else
            {
                panelData.LegendExist = DefaultBoolean.False;
                panelData.LegendOn = false;
                panelData.LegendOff = true;
            }

            // NULL selects EV_TYPE_1; only kaizen factor panels store a value.
            panelData.KaizenFactorEvtype = Convert.IsDBNull(panelDataRow["kaizen_factor_evtype"]) ? PanelData.Ev_Type.EV_TYPE_1
                : (PanelData.Ev_Type)Enum.ToObject(typeof(PanelData.Ev_Type), Convert.ToInt32(panelDataRow["kaizen_factor_evtype"]));

            // エネルギーグラフ関連
            panelData.StartupVisible = Convert.IsDBNull(panelDataRow["startup_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["startup_visible"]));

            // A NULL visibility flag defaults to VISIBLE. SaveDiagnosisPanel stores these flags
            // only for energy-loss panels, so other types reload with every flag VISIBLE.
            panelData.ShutdownVisible = Convert.IsDBNull(panelDataRow["shutdown_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["shutdown_visible"]));

            panelData.UtilStartupVisible = Convert.IsDBNull(panelDataRow["utilstartup_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["utilstartup_visible"]));

            panelData.UtilShutdownVisible = Convert.IsDBNull(panelDataRow["utilshutdown_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["utilshutdown_visible"]));

            panelData.OnrateVisible = Convert.IsDBNull(panelDataRow["onrate_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["onrate_visible"]));

            panelData.SpconVisible = Convert.IsDBNull(panelDataRow["spcon_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["spcon_visible"]));

            panelData.StopPowerVisible = Convert.IsDBNull(panelDataRow["stoppower_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["stoppower_visible"]));

            panelData.UtilOffPowerVisible = Convert.IsDBNull(panelDataRow["utiloffpower_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["utiloffpower_visible"]));

            panelData.BreaktimePowerVisible = Convert.IsDBNull(panelDataRow["breaktimepower_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["breaktimepower_visible"]));

            panelData.UtilBreaktimePowerVisible = Convert.IsDBNull(panelDataRow["utilbreaktimepower_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["utilbreaktimepower_visible"]));

            // テキストレイアウト折り返し表示
            panelData.WraptextVisible = Convert.IsDBNull(panelDataRow["wraptext_visible"]) ? PanelData.Visible.VISIBLE
                : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(panelDataRow["wraptext_visible"]));

            // WrapOn and WrapOff mirror WraptextVisible, the same pair ChangeWraptextVisible
            // maintains. A NULL column, which SaveDiagnosisPanel writes for kaizen panels, reloads
            // as VISIBLE.
            if (panelData.WraptextVisible == PanelData.Visible.VISIBLE)
            {
                panelData.WrapOn = true;
                panelData.WrapOff = false;
            }
            else
            {
                panelData.WrapOn = false;
                panelData.WrapOff = true;
            }

            // 設定情報のフォーマット
            panelData.DiagnosisInfoFont = new Font(Constant.FONT_NAME, 9F);
            // The card background is always the skin's Control colour. No card colour columns are
            // read for diagnosis panels.
            panelData.CardBackColor = backColor;
            // SaveDiagnosisPanel sets the same OpenPanel value after writing a panel.
            panelData.OpenPanel = true;

            return panelData;
        }

        //　ダッシュボード情報を保存する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public async Task<int> OrverWrite(OneShotTask task, object[] userDatas)
        {
            // Updates the existing dashboard_book row instead of inserting one, then inserts tab,
            // panel and diagnosis panel rows. userDatas[0] must be a boxed int book id.
            int bookId = (int)userDatas[0];

            // The SQL runs on a thread-pool thread through Task.Run. The awaited result is 0 on
            // success, or -1 from the first step that fails, with later steps skipped.
            var queryResult = await Task.Run(() =>
            {
                //　まとめ画面管理情報の削除登録
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (@"UPDATE dashboard_book
                                                SET  book_nm = ?
                                                    ,update_time = ?
                                                WHERE id = ?",
                    Book.BookName,
                    DateTime.Now.ToString(),
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　まとめ画面データ情報の保存
                if (SaveTab(bookId) == -1)
                {
                    return -1;
                }

                //　まとめパネルデータ情報の保存
                if (SavePanel(bookId) == -1)
                {
                    return -1;
                }

                //　まとめパネル（診断結果）データ情報の保存
                if (SaveDiagnosisPanel(bookId) == -1)
                {
                    return -1;
                }

                return 0;
            });

            return queryResult;
        }

        //　ダッシュボード情報を保存する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public async Task<int> Save(OneShotTask task, object[] userDatas)
        {
            // Inserts a new dashboard_book row with the given id and name, with creation and
            // update time both set to DateTime.Now.ToString(). It then writes tabs and panels in
            // the same order as OrverWrite. userDatas must hold a boxed int id and a string name.
            int bookId = (int)userDatas[0];
            string dashboardName = (string)userDatas[1];

            var queryResult = await Task.Run(() =>
            {
                //　まとめ画面管理情報の登録
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (
                    @"INSERT INTO dashboard_book(
                                                                id
                                                               ,book_nm
                                                               ,update_time
                                                               ,create_time)
                                                VALUES          (?,?,?,?)",
                    bookId,
                    dashboardName,
                    DateTime.Now.ToString(),
                    DateTime.Now.ToString()
                ) == -1)
                {
                    return -1;
                }

                //　まとめ画面データ情報の保存
                if (SaveTab(bookId) == -1)
                {
                    return -1;
                }

                //　まとめパネルデータ情報の保存
                if (SavePanel(bookId) == -1)
                {
                    return -1;
                }

                //　まとめパネル（診断結果）データ情報の保存
                if (SaveDiagnosisPanel(bookId) == -1)
                {
                    return -1;
                }

                // Book takes the new id and name only after every insert succeeded. When -1 is
                // returned, Book keeps its previous values.
                Book.Id = bookId;
                Book.BookName = dashboardName;

                return 0;
            });

            return queryResult;
        }

        //　まとめ画面情報を保存する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　0 ：正常終了
    　　//　-1：異常
    　　//---------------------------------------------
        private int SaveTab(int bookId)
        {
            // Starts at -1 and is replaced only by insert results, so a book with no tabs reports
            // -1. Otherwise it holds the last ExecuteNonQuery result.
            int result = -1;

            foreach (DashboardData dashboardData in Dashboards)
            {
                // The in-memory Id becomes sheet_id, the key that panels refer to through their
                // DashboardId.
                int id = dashboardData.Id;
                string name = dashboardData.Name;
                int displayIndex = dashboardData.DisplayIndex;
                int panelCount = dashboardData.PanelCount;

                string boardTitle = dashboardData.BoardTitle;
                int boardTitleWidth = dashboardData.TitleSize.Width;
                int boardTitleHeight = dashboardData.TitleSize.Height;
                string titleFontName;
                float titleFontSize;
                int titleGdiCharSet;
                // Unlike the panel fonts in SavePanel, TitleFont and TimestampFont are used here
                // without a null check. Every tab must carry both; CreateDashboard sets them for
                // new tabs.
                AppUtils.FontNameAndSizeAndGdiCharSetWithFont(dashboardData.TitleFont, out titleFontName, out titleFontSize, out titleGdiCharSet);
                int titleFontStyle = (int)dashboardData.TitleFont.Style;

                int? titleColor = null;
                // A colour is stored only when ChangeTitleColorFlg is set. Otherwise NULL is
                // written, and the next Load gives the tab the skin's colour again.
                if (dashboardData.ChangeTitleColorFlg)
                {
                    titleColor = AppUtils.ARGBWithColor(dashboardData.TitleColor);
                }
                string boardTimestamp = dashboardData.TimestampText;
                int boardTimestampX = dashboardData.TimestampLocation.X;
                int boardTimestampY = dashboardData.TimestampLocation.Y;

                string timestampFontName;
                float timestampFontSize;
                int timestampGdiCharSet;
                AppUtils.FontNameAndSizeAndGdiCharSetWithFont(dashboardData.TimestampFont, out timestampFontName, out timestampFontSize, out timestampGdiCharSet);
                int timestampFontStyle = (int)dashboardData.TimestampFont.Style;

                int? timestampColor = null;
                if (dashboardData.ChangeTimeStampColorFlg)
                {
                    timestampColor = AppUtils.ARGBWithColor(dashboardData.TimestampColor);
                }

                int boardHeight = dashboardData.BoardHeight;
                int boardWidth = dashboardData.BoardWidth;
                int? backColor = null;
                if (dashboardData.ChangeBackColorFlg)
                {
                    backColor = AppUtils.ARGBWithColor(dashboardData.BackColor);
                }

                int? backImage = null;
                // A tab background is saved under image index 0. SavePanel numbers panel images
                // from 1, so a background and a panel image never share an index within one book
                // and tab.
                if (dashboardData.BackImage != null)
                {
                    DashboardCommon.SaveImage(dashboardData.BackImage, bookId, id, 0);
                    backImage = 0;
                }

                bool meshFlg = dashboardData.MeshFlg;
                bool titleVisible = dashboardData.TitleVisibleFlg;
                bool timestampVisible = dashboardData.TimestampVisibleFlg;
                
                // Dashboard_data
                result = SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (
                    @"INSERT INTO dashboard_data(
                                                                     book_id
                                                                    ,sheet_id
                                                                    ,name
                                                                    ,display_index
                                                                    ,panel_count
                                                                    ,title
                                                                    ,title_width
                                                                    ,title_height
                                                                    ,title_font_name
                                                                    ,title_font_size
                                                                    ,title_font_style
                                                                    ,title_color_rgb
                                                                    ,title_font_gdicharset
                                                                    ,timestamp
                                                                    ,timestamp_x
                                                                    ,timestamp_y
                                                                    ,timestamp_font_name
                                                                    ,timestamp_font_size
                                                                    ,timestamp_font_style
                                                                    ,timestamp_font_color_rgb
                                                                    ,timestamp_font_gdicharset
                                                                    ,board_height
                                                                    ,board_width
                                                                    ,background_color_rgb
                                                                    ,background_image
                                                                    ,mesh_visible
                                                                    ,title_visible
                                                                    ,timestamp_visible)
                                               VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    bookId,
                    id,
                    name,
                    displayIndex,
                    panelCount,
                    boardTitle,
                    boardTitleWidth,
                    boardTitleHeight,
                    titleFontName,
                    titleFontSize,
                    titleFontStyle,
                    titleColor,
                    titleGdiCharSet,
                    boardTimestamp,
                    boardTimestampX,
                    boardTimestampY,
                    timestampFontName,
                    timestampFontSize,
                    timestampFontStyle,
                    timestampColor,
                    timestampGdiCharSet,
                    boardHeight,
                    boardWidth,
                    backColor,
                    backImage,
                    meshFlg,
                    titleVisible,
                    timestampVisible
                );
                // The first failing insert ends the loop and returns -1; tabs after it are not
                // written.
                if (result == -1)
                {
                    return result;
                }
            }
            return result;
        }

        //　まとめ画面パネル情報を保存する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　0 ：正常終了
    　　//　-1：異常
    　　//---------------------------------------------
        private int SavePanel(int bookId)
        {
            // 保存エラーチェック用
            int result = 0;

            // Panel ids restart at 0 on every save and count only the numeric, graph and image
            // panels written here. Their points are written with the same id.
            int savedPanelId = 0;
            // Image index shared by all tabs of the book, starting at 1 because 0 is the
            // background slot. With image panels on tabs 1, 1 and 2, the indices are 1, 2 and 3.
            int currentIndex = 1;

            foreach (PanelData panelData in Panels)
            {
                //　数値パネル、グラフパネル、診断画像パネルの場合のみDB保存対象。
                if (
                        panelData.PanelType == Constant.PANEL_TYPE_NUMERICAL ||
                        panelData.PanelType == Constant.PANEL_TYPE_GRAPH ||
                        panelData.PanelType == Constant.PANEL_TYPE_IMAGE
                    )
                {
                    // DashboardId becomes sheet_id, which ties the panel back to its tab on Load.
                    int sheetId = panelData.DashboardId;

                    int panelType = panelData.PanelType;
                    int panelPositionX = panelData.PanelPositionX;
                    int panelPositionY = panelData.PanelPositionY;
                    int panelWidth = panelData.PanelWidth;
                    int panelHeight = panelData.PanelHeight;
                    int zIndex = panelData.ZIndex;

                    string panelTitle = panelData.PanelTitle;
                    // Defaults used when a font is unset: a NULL name and zeros. SetPanelData
                    // reads a NULL name back as no font.
                    string panelTitleFontName = null;
                    float panelTitleFontSize = 0;
                    int panelTitleFontStyle = 0;
                    int panelTitleGdiCharSet = 0;
                    if (panelData.PanelTitleFont != null)
                    {
                        AppUtils.FontNameAndSizeAndGdiCharSetWithFont(panelData.PanelTitleFont, out panelTitleFontName, out panelTitleFontSize, out panelTitleGdiCharSet);
                        panelTitleFontStyle = (int)panelData.PanelTitleFont.Style;
                    }

                    int? panelTitleColor = null;
                    if (panelData.ChangePanelTitleColorFlg)
                    {
                        panelTitleColor = AppUtils.ARGBWithColor(panelData.PanelTitleColor);
                    }

                    int panelTitleWisth = panelData.PanelTitleWidth;
                    int panelTitleHeight = panelData.PanelTitleHeight;
                    bool panelTitleVisible = panelData.PanelTitleVisible;

                    int dataDisplayPeriod = (int)panelData.DataDisplayPeriod;

                    string graphTitle = panelData.GraphTitle;
                    bool graphTitleVisible = panelData.GraphTitleVisible;
                    string graphName = panelData.GraphName;

                    int graph = (int)panelData.Graph;
                    int axisX = (int)panelData.AxisX;
                    int axisY = (int)panelData.AxisY;
                    int displayInterval = (int)panelData.DisplayInterval;
                    bool existDate1 = panelData.ExistDate1;
                    bool existDate2 = panelData.ExistDate2;
                    bool existDate3 = panelData.ExistDate3;
                    // Dates are written with DateTime.ToString() in the current culture, and
                    // SetPanelData reads them back with DateTime.Parse.
                    string fromDate1 = panelData.FromDate1.ToString();
                    string toDate1 = panelData.ToDate1.ToString();
                    string fromDate2 = panelData.FromDate2.ToString();
                    string toDate2 = panelData.ToDate2.ToString();
                    string fromDate3 = panelData.FromDate3.ToString();
                    string toDate3 = panelData.ToDate3.ToString();

                    string originalFromDate = panelData.OriginalFromDate.ToString();
                    string originalToDate = panelData.OriginalToDate.ToString();
                    // Undoes the year-1 packing from SetPanelData: Month holds agg_year_start, Day
                    // holds agg_month_start and Hour holds agg_day_start.
                    int aggYearStart = panelData.AggStartDate.Month;
                    int aggYearEnd = panelData.AggEndDate.Month;
                    int aggMonthStart = panelData.AggStartDate.Day;
                    int aggMonthEnd = panelData.AggEndDate.Day;
                    int aggDayStart = panelData.AggStartDate.Hour;
                    int aggDayEnd = panelData.AggEndDate.Hour;

                    int histogramDivision = (int)panelData.DivisionNumber;

                    int legendPosition = (int)panelData.Legend;
                    // Stored as a bool, which SetPanelData reads back as bool?. Any LegendExist
                    // other than False, Default included, counts as shown.
                    bool legendVisible = panelData.LegendExist != DefaultBoolean.False;

                    List<int> extractionDayOfWeeksList = new List<int>();
                    foreach (DayOfWeek dayOfWeek in panelData.ExtractionDayOfWeekList)
                    {
                        extractionDayOfWeeksList.Add((int)dayOfWeek);
                    }
                    // DayOfWeek values joined with commas: Monday and Friday give "1,5", and an
                    // empty list gives "".
                    string extractionDayOfWeeks = string.Join(",", extractionDayOfWeeksList);

                    int? imageIndex = null;
                    if (panelData.Image != null)
                    {
                        // An index is assigned, and the counter advanced, only when the panel has
                        // an image, so the indices stay dense across the book.
                        DashboardCommon.SaveImage(panelData.Image, bookId, sheetId, currentIndex);
                        imageIndex = currentIndex;
                        ++currentIndex;
                    }

                    string cardValue = panelData.CardValue;
                    int cardValytePosition = (int)panelData.CardValuePosition;
                    int? cardValueColor = null;
                    if (panelData.ChangeCardValueColorFlg)
                    {
                        cardValueColor = AppUtils.ARGBWithColor(panelData.CardValueColor);
                    }

                    string cardValueFontName = null;
                    float cardValueFontSize = 0;
                    int cardValueFontStyle = 0;
                    int cardValueGdiCharSet = 0;
                    if (panelData.CardValueFont != null)
                    {
                        AppUtils.FontNameAndSizeAndGdiCharSetWithFont(panelData.CardValueFont, out cardValueFontName, out cardValueFontSize, out cardValueGdiCharSet);
                        cardValueFontStyle = (int)panelData.CardValueFont.Style;
                    }

                    string cardKind = panelData.CardKind;
                    bool cardKindVisible = panelData.CardKindVisible;

                    string cardKindFontName = null;
                    float cardKindFontSize = 0;
                    int cardKindFontStyle = 0;
                    int cardKindGdiCharSet = 0;
                    if (panelData.CardKindFont != null)
                    {
                        AppUtils.FontNameAndSizeAndGdiCharSetWithFont(panelData.CardKindFont, out cardKindFontName, out cardKindFontSize, out cardKindGdiCharSet);
                        cardKindFontStyle = (int)panelData.CardKindFont.Style;
                    }

                    int? cardKindColor = null;
                    if (panelData.ChangeKindColorFlg)
                    {
                        cardKindColor = AppUtils.ARGBWithColor(panelData.CardKindColor);
                    }

                    int? cardBackColor = null;
                    if (panelData.ChangeCardBackColorFlg)
                    {
                        cardBackColor = AppUtils.ARGBWithColor(panelData.CardBackColor);
                    }

                    int colorPalleteIndex = panelData.ColorPalleteIndex;
                    string colorPalleteName = panelData.ColorPaletteName;

                    // Values bind positionally to the '?' placeholders, so the argument list must
                    // match the column list one for one and in the same order.
                    result = SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                    (
                        @"INSERT INTO dashboard_panel_data(
                                                                                 id
                                                                                ,book_id
                                                                                ,sheet_id
                                                                                ,type
                                                                                ,x
                                                                                ,y
                                                                                ,width
                                                                                ,height
                                                                                ,zindex
                                                                                ,title
                                                                                ,title_font_name
                                                                                ,title_font_size
                                                                                ,title_font_style
                                                                                ,title_rgb
                                                                                ,title_font_gdicharset
                                                                                ,title_width
                                                                                ,title_height
                                                                                ,title_visible
                                                                                ,data_display_period
                                                                                ,graph_title
                                                                                ,graph_type
                                                                                ,axis_x
                                                                                ,axis_y
                                                                                ,display_interval
                                                                                ,exist_date1
                                                                                ,exist_date2
                                                                                ,exist_date3
                                                                                ,from_date1
                                                                                ,to_date1
                                                                                ,from_date2
                                                                                ,to_date2
                                                                                ,from_date3
                                                                                ,to_date3
                                                                                ,original_from_date
                                                                                ,original_to_date
                                                                                ,agg_year_start
                                                                                ,agg_year_end
                                                                                ,agg_month_start
                                                                                ,agg_month_end
                                                                                ,agg_day_start
                                                                                ,agg_day_end
                                                                                ,histogram_division
                                                                                ,legend_position
                                                                                ,legend_visible
                                                                                ,extraction_dayofweeks
                                                                                ,image
                                                                                ,card_value
                                                                                ,card_value_position
                                                                                ,card_value_rgb
                                                                                ,card_value_font_name
                                                                                ,card_value_font_size
                                                                                ,card_value_font_style
                                                                                ,card_value_font_gdicharset
                                                                                ,card_kind
                                                                                ,card_kind_visible
                                                                                ,card_kind_rgb
                                                                                ,card_kind_font_name
                                                                                ,card_kind_font_size
                                                                                ,card_kind_font_style
                                                                                ,card_kind_font_gdicharset
                                                                                ,card_back_rgb
                                                                                ,color_pallete_index
                                                                                ,color_pallete_name)
                                                     VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                            savedPanelId,
                            bookId,
                            sheetId,
                            panelType,
                            panelPositionX,
                            panelPositionY,
                            panelWidth,
                            panelHeight,
                            zIndex,
                            panelTitle,
                            panelTitleFontName,
                            panelTitleFontSize,
                            panelTitleFontStyle,
                            panelTitleColor,
                            panelTitleGdiCharSet,
                            panelTitleWisth,
                            panelTitleHeight,
                            panelTitleVisible,
                            dataDisplayPeriod,
                            graphTitle,
                            graph,
                            axisX,
                            axisY,
                            displayInterval,
                            existDate1,
                            existDate2,
                            existDate3,
                            fromDate1,
                            toDate1,
                            fromDate2,
                            toDate2,
                            fromDate3,
                            toDate3,
                            originalFromDate,
                            originalToDate,
                            aggYearStart,
                            aggYearEnd,
                            aggMonthStart,
                            aggMonthEnd,
                            aggDayStart,
                            aggDayEnd,
                            histogramDivision,
                            legendPosition,
                            legendVisible,
                            extractionDayOfWeeks,
                            imageIndex,
                            cardValue,
                            cardValytePosition,
                            cardValueColor,
                            cardValueFontName,
                            cardValueFontSize,
                            cardValueFontStyle,
                            cardValueGdiCharSet,
                            cardKind,
                            cardKindVisible,
                            cardKindColor,
                            cardKindFontName,
                            cardKindFontSize,
                            cardKindFontStyle,
                            cardKindGdiCharSet,
                            cardBackColor,
                            colorPalleteIndex,
                            colorPalleteName
                    );
                    // A failed panel insert returns -1 before any of its points are written.
                    if (result == -1)
                    {
                        return result;
                    }

                    // Each series is written with the panel's savedPanelId as panel_data_id, which
                    // Load's Select uses to find them. The colour is stored through
                    // AppUtils.ARGBWithColor and read back with ColorWithARGB.
                    foreach (PanelData.PointData p in panelData.PointList)
                    {
                        int lowSystemId = p.ParentId;
                        int pointId = p.Id;
                        int graphType = (int)p.Graph;
                        int color = AppUtils.ARGBWithColor(p.Color);
                        int pattern = p.Pattern;
                        int axis = p.Axis;

                        result = SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                        (
                            @"INSERT INTO dashboard_panel_point(
                                                                                     book_id
                                                                                    ,sheet_id
                                                                                    ,panel_data_id
                                                                                    ,point_id
                                                                                    ,low_system_id
                                                                                    ,graph_type
                                                                                    ,graph_color_rgb
                                                                                    ,graph_pattern
                                                                                    ,axis)
                                                     VALUES(?,?,?,?,?,?,?,?,?)",
                            bookId,
                            sheetId,
                            savedPanelId,
                            pointId,
                            lowSystemId,
                            graphType,
                            color,
                            pattern,
                            axis
                        );

                        if (result == -1)
                        {
                            return result;
                        }
                    }

                    // Advanced only after the panel and all its points are written, and only for
                    // the three types saved here.
                    savedPanelId++;
                }
            }

            return result;
        }

        //　まとめ画面パネル (診断結果) 情報を保存する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　0 ：正常終了
    　　//　-1：異常
    　　//---------------------------------------------
        private int SaveDiagnosisPanel(int bookId)
        {
            // 保存エラーチェック用
            int result = 0;

            // Diagnosis panel ids use their own counter from 0 in the diagnosis store, independent
            // of SavePanel's counter.
            int diagnosisSavedPanelId = 0;

            foreach (PanelData panelData in Panels)
            {
                // 診断結果パネルタイプのみ対象。
                if (panelData.IsDiagnosisType())
                {
                    // IsDiagnosisType decides which panels are written here. SavePanel selects
                    // numeric, graph and image types by constant instead.
                    int sheetId = panelData.DashboardId;
                    int panelType = panelData.PanelType;
                    int panelPositionX = panelData.PanelPositionX;
                    int panelPositionY = panelData.PanelPositionY;
                    int panelWidth = panelData.PanelWidth;
                    int panelHeight = panelData.PanelHeight;
                    int zIndex = panelData.ZIndex;

                    string panelTitle = panelData.PanelTitle;
                    string panelTitleFontName = null;
                    float panelTitleFontSize = 0;
                    int panelTitleFontStyle = 0;
                    int panelTitleGdiCharSet = 0;
                    if (panelData.PanelTitleFont != null)
                    {
                        AppUtils.FontNameAndSizeAndGdiCharSetWithFont(panelData.PanelTitleFont, out panelTitleFontName, out panelTitleFontSize, out panelTitleGdiCharSet);
                        panelTitleFontStyle = (int)panelData.PanelTitleFont.Style;
                    }

                    int? panelTitleColor = null;
                    if (panelData.ChangePanelTitleColorFlg)
                    {
                        panelTitleColor = AppUtils.ARGBWithColor(panelData.PanelTitleColor);
                    }

                    int panelTitleWidth = panelData.PanelTitleWidth;
                    int panelTitleHeight = panelData.PanelTitleHeight;
                    bool panelTitleVisible = panelData.PanelTitleVisible;

                    int dataDisplayPeriod = (int)panelData.DataDisplayPeriod;

                    // line_id is written for every diagnosis type except worst order.
                    // SetDiagnosisPanelData turns the resulting NULL into 0.
                    int? lineId = null;
                    if (panelData.PanelType != Constant.PANEL_TYPE_WORST_ORDER)
                    {
                        lineId = panelData.LineId;
                    }

                    // Diagnosis dates use Constant.TIME_FORMAT_YYYYMMDD, unlike the
                    // culture-default strings SavePanel writes.
                    string originalFromDate = panelData.OriginalFromDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                    string originalToDate = panelData.OriginalToDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);

                    int? worstType = null;
                    if (panelData.PanelType == Constant.PANEL_TYPE_WORST_ORDER)
                    {
                        worstType = (int)panelData.WorstType;
                    }

                    int? energyLossType = null;
                    decimal? thshStartUp = null;
                    decimal? thshShutdown = null;
                    decimal? thshUtilStartup = null;
                    decimal? thshUtilShutdown = null;
                    decimal? thshOnrate = null;
                    decimal? thshSpcon = null;

                    // The energy-loss type is stored, and the six thresholds are stored only for
                    // the EMPHASIS5 kind. Every other combination leaves them NULL.
                    if (panelData.PanelType == Constant.PANEL_TYPE_ENERGY_LOSS)
                    {
                        energyLossType = (int)panelData.EnergylossType;
                        if ((int)panelData.EnergylossType == Constant.PANEL_ENERGYLOSS_EMPHASIS5)
                        {
                            thshStartUp = panelData.ThshStartup;
                            thshShutdown = panelData.ThshShutdown;
                            thshUtilStartup = panelData.ThshUtilStartup;
                            thshUtilShutdown = panelData.ThshUtilShutdown;
                            thshOnrate = panelData.ThshOnrate;
                            thshSpcon = panelData.ThshSpcon;
                        }
                    }

                    int? factorEvType = null;
                    if (panelData.PanelType == Constant.PANEL_TYPE_FACTOR)
                    {
                        factorEvType = (int)panelData.FactorEvType;
                    }

                    int? boxFactorCat = null;
                    string kaizenFromDate = null;
                    string kaizenToDate = null;
                    int? legendPosition = null;
                    int? legendVisible = null;

                    // Kaizen dates and legend settings are stored only for the two kaizen types.
                    // Other types get NULL, which reloads as legend position TOP with the legend
                    // hidden.
                    if (panelData.PanelType == Constant.PANEL_TYPE_KAIZEN_COST || panelData.PanelType == Constant.PANEL_TYPE_KAIZEN_FACTOR)
                    {
                        kaizenFromDate = panelData.KaizenFromDate2.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                        kaizenToDate = panelData.KaizenToDate2.ToString(Constant.TIME_FORMAT_YYYYMMDD);
                        legendPosition = (int)panelData.Legend;
                        // LegendExist is reduced to 1 or 0, with Default counted as 0. SavePanel,
                        // by contrast, stores Default as visible.
                        legendVisible = panelData.LegendExist == DefaultBoolean.True ? 1 : 0;
                    }

                    int? kaizenFactorEvtype = null;
                    if (panelData.PanelType == Constant.PANEL_TYPE_KAIZEN_FACTOR)
                    {
                        kaizenFactorEvtype = (int)panelData.KaizenFactorEvtype;
                    }

                    // エネルギーグラフ関連
                    int? startupVisible = null;
                    int? shutdownVisible = null;
                    int? utilStartupVisible = null;
                    int? utilShutdownVisible = null;
                    int? onrateVisible = null;
                    int? spconVisible = null;
                    int? stopPowerVisible = null;
                    int? utilOffPowerVisible = null;
                    int? breaktimePowerVisible = null;
                    int? utilBreaktimePowerVisible = null;

                    // Visibility flags are stored only for energy-loss panels. The NULL stored for
                    // other types reloads as VISIBLE.
                    if (panelData.PanelType == Constant.PANEL_TYPE_ENERGY_LOSS)
                    {
                        startupVisible = (int)panelData.StartupVisible;
                        shutdownVisible = (int)panelData.ShutdownVisible;
                        utilStartupVisible = (int)panelData.UtilStartupVisible;
                        utilShutdownVisible = (int)panelData.UtilShutdownVisible;
                        onrateVisible = (int)panelData.OnrateVisible;
                        spconVisible = (int)panelData.SpconVisible;
                        stopPowerVisible = (int)panelData.StopPowerVisible;
                        utilOffPowerVisible = (int)panelData.UtilOffPowerVisible;
                        breaktimePowerVisible = (int)panelData.BreaktimePowerVisible;
                        utilBreaktimePowerVisible = (int)panelData.UtilBreaktimePowerVisible;
                    }

                    // テキストレイアウト折り返し表示
                    int? wraptextVisible = (int)panelData.WraptextVisible;
                    // Kaizen panels store a NULL wrap setting, which SetDiagnosisPanelData reloads
                    // as VISIBLE.
                    if (panelData.PanelType == Constant.PANEL_TYPE_KAIZEN_COST || panelData.PanelType == Constant.PANEL_TYPE_KAIZEN_FACTOR)
                    {
                        wraptextVisible = null;
                    }

                    // パネルデータ (dashboard_panel_data) 登録
                    result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                    (
                        @"INSERT INTO dashboard_panel_data 
							                                        (id
							                                        ,book_id
							                                        ,sheet_id
							                                        ,type
							                                        ,x
							                                        ,y
							                                        ,width
							                                        ,height
							                                        ,zindex
							                                        ,title
							                                        ,title_font_name
							                                        ,title_font_size
							                                        ,title_font_style
							                                        ,title_rgb
							                                        ,title_font_gdicharset
							                                        ,title_width
							                                        ,title_height
							                                        ,title_visible
							                                        ,data_display_period
							                                        ,line_id
							                                        ,original_from_date
							                                        ,original_to_date
							                                        ,worst_type
							                                        ,energyloss_type
							                                        ,thsh_startup
							                                        ,thsh_shutdown
							                                        ,thsh_util_startup
							                                        ,thsh_util_shutdown
							                                        ,thsh_onrate
							                                        ,thsh_spcon
							                                        ,factor_evtype
							                                        ,box_factor_cat
							                                        ,kaizen_from_date2
							                                        ,kaizen_to_date2
							                                        ,legend_position
							                                        ,legend_visible
							                                        ,kaizen_factor_evtype
							                                        ,startup_visible
							                                        ,shutdown_visible
							                                        ,utilstartup_visible
							                                        ,utilshutdown_visible
							                                        ,onrate_visible
							                                        ,spcon_visible
							                                        ,stoppower_visible
							                                        ,utiloffpower_visible
							                                        ,breaktimepower_visible
							                                        ,utilbreaktimepower_visible
							                                        ,wraptext_visible)
							                                        VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        diagnosisSavedPanelId,
                        bookId,
                        sheetId,
                        panelType,
                        panelPositionX,
                        panelPositionY,
                        panelWidth,
                        panelHeight,
                        zIndex,
                        panelTitle,
                        panelTitleFontName,
                        panelTitleFontSize,
                        panelTitleFontStyle,
                        panelTitleColor,
                        panelTitleGdiCharSet,
                        panelTitleWidth,
                        panelTitleHeight,
                        panelTitleVisible,
                        dataDisplayPeriod,
                        lineId,
                        originalFromDate,
                        originalToDate,
                        worstType,
                        energyLossType,
                        thshStartUp,
                        thshShutdown,
                        thshUtilStartup,
                        thshUtilShutdown,
                        thshOnrate,
                        thshSpcon,
                        factorEvType,
                        boxFactorCat,
                        kaizenFromDate,
                        kaizenToDate,
                        legendPosition,
                        legendVisible,
                        kaizenFactorEvtype,
                        startupVisible,
                        shutdownVisible,
                        utilStartupVisible,
                        utilShutdownVisible,
                        onrateVisible,
                        spconVisible,
                        stopPowerVisible,
                        utilOffPowerVisible,
                        breaktimePowerVisible,
                        utilBreaktimePowerVisible,
                        wraptextVisible
                    );

                    // On failure, -1 is returned before the panel's ranking rows are written.
                    if (result == -1)
                    {
                        return result;
                    }

                    // 最悪順位パネル、要因パネルは別画面の診断結果テーブルのデータを保存する
                    if (panelData.PanelType == Constant.PANEL_TYPE_WORST_ORDER)
                    {
                        // Worst-order panels also save their ranking table, one row per DataRow,
                        // keyed by the same diagnosis panel id. A null table writes no rows.
                        if (panelData.DiagnosisWorstRanking != null)
                        {
                            // PanelData_Worstデータ設定
                            foreach (System.Data.DataRow dr in panelData.DiagnosisWorstRanking.AsEnumerable())
                            {
                                int rank = Convert.ToInt32(dr["rank"]);
                                int lineId_w = Convert.ToInt32(dr["line"]);
                                // NULL line names are stored as empty strings. rank and line must
                                // be non-NULL, because Convert.ToInt32 throws on DBNull.
                                string name = dr.Field<string>("name") ?? string.Empty;

                                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                                (
                                    @"INSERT INTO dashboard_panel_data_worst_ranking 
                                                                                    (id
                                                                                    ,book_id
                                                                                    ,sheet_id
                                                                                    ,worst_original_rank
                                                                                    ,line_id
                                                                                    ,line_name)
                                                                                VALUES (?,?,?,?,?,?)",
                                  diagnosisSavedPanelId,
                                  bookId,
                                  sheetId,
                                  rank,
                                  lineId_w,
                                  name
                                );

                                if (result == -1)
                                {
                                    return result;
                                }
                            }
                        }
                    }
                    // 要因パネル
                    else if (panelData.PanelType == Constant.PANEL_TYPE_FACTOR)
                    {
                        // Factor panels save their ranking rows the same way. rank, cause_id and
                        // cause_kaizen must be non-NULL, and cause_kaizen is read as a 64-bit
                        // value.
                        if (panelData.DiagnosisRanking != null)
                        {
                            foreach (System.Data.DataRow dr in panelData.DiagnosisRanking.AsEnumerable())
                            {
                                int rank = Convert.ToInt32(dr["rank"]);
                                int causeID = Convert.ToInt32(dr["cause_id"]);
                                string causeDetail = dr.Field<string>("cause_detail");
                                long causeKaizen = Convert.ToInt64(dr["cause_kaizen"]);

                                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                                (
                                    @"INSERT INTO dashboard_panel_data_ranking
                                                                                (id
                                                                                ,book_id
                                                                                ,sheet_id
                                                                                ,lossenergy_rank
                                                                                ,factor_original_rank_cat
                                                                                ,factor_original_rank_det
                                                                                ,factor_original_rank_kaizen)
                                                                            VALUES (?,?,?,?,?,?,?)",
                                  diagnosisSavedPanelId,
                                  bookId,
                                  sheetId,
                                  rank,
                                  causeID,
                                  causeDetail,
                                  causeKaizen
                                );

                                if (result == -1)
                                {
                                    return result;
                                }
                            }
                        }
                    }

                    // モデルの値をデータベース登録後の設定値に変更する
                    panelData.SavedPanelId = diagnosisSavedPanelId;
                    // After writing, the in-memory panel gets the id it was stored under, and
                    // OriginalDashboadId is cleared. A later CopyTab therefore records the copy's
                    // source tab afresh.
                    panelData.OpenPanel = true;
                    panelData.OriginalDashboadId = 0;
                    // Advanced only for panels written here, so ids stay consecutive within the
                    // diagnosis store.
                    ++diagnosisSavedPanelId;

                }
            }

            return result;
        }

        //　ダッシュボード情報を削除する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　bookId：ユーザ定義画面の識別コード
    　　//　＜戻り値＞
    　　//　0 ：正常終了
    　　//　-1：異常
    　　//---------------------------------------------
        public async Task<int> Delete(OneShotTask task, object[] userDatas)
        {
            // userDatas must hold a boxed int book id and a boxed bool that decides whether the
            // book row itself goes.
            int bookId = (int)userDatas[0];
            bool bookDelFlg = (bool)userDatas[1];

            // Deletes every row of the book. Ranking rows and diagnosis panel rows in the
            // diagnosis store go first, then point, panel and tab rows in the settings store,
            // children before the panel rows they are keyed to. Returns -1 at the first failing
            // statement. With bookDelFlg false, the dashboard_book row survives, which is the row
            // OrverWrite updates.
            var queryResult = await Task.Run(() =>
            {
                //　まとめパネル（診断結果）データ情報の削除

                //　要因パネル情報の削除
                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                (
                    @"DELETE 
                                                                            FROM dashboard_panel_data_ranking 
                                                                            WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　最悪順位パネル情報の削除
                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                (
                    @"DELETE 
                                                                                FROM dashboard_panel_data_worst_ranking 
                                                                                WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　診断結果パネル情報の削除
                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery
                (
                    @"DELETE 
                                                                    FROM dashboard_panel_data 
                                                                    WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　まとめパネルデータ情報の削除
                //グラフパネル系列情報
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (
                    @"DELETE FROM dashboard_panel_point
                                                      WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　グラフパネル情報の削除
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (
                    @"DELETE FROM dashboard_panel_data
                                                     WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　まとめ画面データ情報の削除
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                (
                    @"DELETE FROM dashboard_data
                                                WHERE book_id = ?", 
                    bookId
                ) == -1)
                {
                    return -1;
                }

                //　まとめ画面管理情報の削除
                if (bookDelFlg)
                {
                    // The book row is removed only when bookDelFlg is set.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery
                    (
                        @"DELETE FROM dashboard_book
                                                WHERE id = ?", 
                        bookId
                    ) == -1)
                    {
                        return -1;
                    }
                }

                return 0;
            });
            return queryResult;
        }

        //　オブジェクト移動の前面、背面移動ボタンの活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeMoveFrontBackButtonEnabled()
        {
            //　選択しているパネルが１つである場合
            if (MultipleSelectedPanels.Count == 1)
            {
                // Front and back reordering act on a single panel, so both buttons are enabled
                // only when exactly one panel is selected.
                DashboardModel.MoveFrontButtonEnabled = true;
                DashboardModel.MoveBackButtonEnabled = true;
            }
            else
            {
                DashboardModel.MoveFrontButtonEnabled = false;
                DashboardModel.MoveBackButtonEnabled = false;
            }
        }

        //　パネル移動・整列ボタンの活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeArrangementButtonEnable()
        {
            // Two or more selected panels enable alignment. Horizontal and vertical distribution
            // need three or more, so AlignHorizontallyPanel and AlignUpAndDownPanel, which divide
            // by Count - 1, are reached from these buttons only with at least three panels.
            if (MultipleSelectedPanels.Count > 2)
            {
                DashboardModel.ArrangementButtonEnable = true;
                DashboardModel.AlignHorizontallyBarButtonEnabled = true;
                DashboardModel.AlignUpAndDownBarButtonEnabled = true;
            }
            else if (MultipleSelectedPanels.Count > 1)
            {
                DashboardModel.ArrangementButtonEnable = true;
                DashboardModel.AlignHorizontallyBarButtonEnabled = false;
                DashboardModel.AlignUpAndDownBarButtonEnabled = false;
            }
            else
            {
                DashboardModel.ArrangementButtonEnable = false;
                DashboardModel.AlignHorizontallyBarButtonEnabled = false;
                DashboardModel.AlignUpAndDownBarButtonEnabled = false;
            }
        }

        //　同一サイズボタンの活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeSameSizeButtonEnabled()
        {
            // Same-size needs at least two panels: the reference and one to resize.
            if (MultipleSelectedPanels.Count > 1)
            {
                DashboardModel.SameSizeButtonEnabled = true;
            }
            else
            {
                DashboardModel.SameSizeButtonEnabled = false;
            }
        }

        //　パネル数（グラフ）を数える
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　グラフパネル数
    　　//---------------------------------------------
        public int GraphPanelCount()
        {
            // Counts, on the current tab only, numeric panels plus panels of every diagnosis type.
            int graphPanelCount = 0;

            for (int i = 0; i < Panels.Count; i++)
            {
                if (Panels[i].DashboardId == CurrentTab.Id)
                {
                    if (Panels[i].PanelType == Constant.PANEL_TYPE_NUMERICAL ||
                        Panels[i].IsDiagnosisType())
                    {
                        graphPanelCount++;
                    }
                }
            }
            return graphPanelCount;
        }

        //　カードパネル数数を数える
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　カードパネル数
    　　//---------------------------------------------
        public int CardPanelCount()
        {
            // Counts graph-type panels on the current tab; UpdateCardPanel refreshes panels of
            // this same type.
            int cardPanelCount = 0;
            for (int i = 0; i < Panels.Count; i++)
            {
                if (Panels[i].DashboardId == CurrentTab.Id)
                {
                    if (Panels[i].PanelType == Constant.PANEL_TYPE_GRAPH)
                    {
                        cardPanelCount++;
                    }
                }
            }
            return cardPanelCount;
        }

        //　パネル数（画像）を数える
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　画像パネル数
    　　//---------------------------------------------
        public int ImagePanelCount()
        {
            // Counts image panels on the current tab.
            int imagePanelCount = 0;
            for (int i = 0; i < Panels.Count; i++)
            {
                if (Panels[i].DashboardId == CurrentTab.Id)
                {
                    if (Panels[i].PanelType == Constant.PANEL_TYPE_IMAGE)
                    {
                        imagePanelCount++;
                    }
                }
            }
            return imagePanelCount;
        }

        //　パネルを追加する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　panelData：データモデル（パネル情報）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void AddPanel(PanelData panelData)
        {
            // Places a new panel on top of the current tab's stack: its ZIndex is the tab's
            // PanelCount before the increment. On a tab with panels at ZIndex 0 to 2, the new one
            // gets 3 and PanelCount becomes 4. The panel becomes SelectedPanel but is not added to
            // MultipleSelectedPanels.
            if (panelData == null)
            {
                throw new ArgumentNullException();
            }

            panelData.ZIndex = CurrentTab.PanelCount;
            panelData.DashboardId = CurrentTab.Id;
            SelectedPanel = panelData;

            Panels.Add(SelectedPanel);
            CurrentTab.PanelCount++;
        }

        //　パネルの前後移動を行いZ-ndexを変更する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　panelData：データモデル（パネル情報）, zIndex：パネルのZ-index
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeZIndex(PanelData panelData, int zIndex)
        {
            // Sets the z-index of the given panel instance, found by reference. Other panels on
            // the tab keep their values.
            if (panelData == null)
            {
                throw new ArgumentNullException();
            }

            for (int i = 0; i < Panels.Count; i++)
            {
                if (Panels[i] == panelData)
                {
                    Panels[i].ZIndex = zIndex;
                }
            }
        }

        //　パネルを削除する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void RemovePanel()
        {
            // Removes SelectedPanel, which is expected to lie on CurrentTab, because the tab's Id
            // and PanelCount are used. Panels above it on that tab move down one step so the stack
            // has no gap: ZIndex 0, 1, 2, 3 with 1 removed becomes 0, 1, 2. SelectedPanel still
            // refers to the removed panel afterwards.
            int dashboardId = CurrentTab.Id;
            int zIndex = SelectedPanel.ZIndex;

            //「パネル種別」が画像パネルの「対象画像」が空でない場合
            if (SelectedPanel.PanelType == Constant.PANEL_TYPE_IMAGE && SelectedPanel.Image != null)
            {
                //「対象画像」を開放する
                SelectedPanel.Image.Dispose();
                //「対象画像」にNULLをセットする
                SelectedPanel.Image = null;
            }

            // Decrementing PanelCount keeps AddPanel's next ZIndex at the top of the compacted
            // stack.
            CurrentTab.PanelCount--;
            Panels.Remove(SelectedPanel);

            foreach (PanelData panelData in Panels)
            {
                if (panelData.DashboardId == dashboardId &&
                    panelData.ZIndex > zIndex)
                {
                    panelData.ZIndex--;
                }
            }
        }

        //　パネルを選択する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）パネルデータ
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void SelectPanel(PanelData panelData, bool multipleFlg)
        {
            // Updates SelectedPanel, _lastSelectedPanel and MultipleSelectedPanels for a click,
            // using the border pen as state. Red marks the primary panel, blue the other selected
            // ones and transparent an unselected one. A panel not found in Panels is ignored.
            if (panelData == null)
            {
                throw new ArgumentNullException();
            }

            bool addFlg = true;
            bool removeFlg = true;
            // IndexOf uses PanelData equality. SelectedPanel then becomes the instance stored in
            // Panels.
            int index = Panels.IndexOf(panelData);
            if (index >= 0)
            {
                //　選択しているパネル
                SelectedPanel = Panels[index];
                //　パネル選択情報の更新(赤色ペンはオブジェクトの選択表示に前回選択していたオブジェクトがあったら、青色で更新する)
                _lastSelectedPanel = SelectedPanel;

                //　複数選択の場合
                if (multipleFlg)
                {
                    //　繰り返し処理
                    foreach (PanelData md in MultipleSelectedPanels)
                    {
                        // In multi-select mode every other selected panel turns blue. If the
                        // clicked panel is already listed, it is not added again, and its border
                        // before this click picks the branch below: blue means it was a secondary
                        // selection, and anything else is treated as the primary.
                        if (md != SelectedPanel)
                        {
                            md.PanelBorderColor = Pens.Blue;
                        }
                        else
                        {
                            addFlg = false;
                            if (md.PanelBorderColor == Pens.Blue)
                            {
                                removeFlg = false;
                            }
                        }
                    }
                }

                // The clicked panel turns red now; the remove branch below may reset it.
                SelectedPanel.PanelBorderColor = Pens.Red;

                // A panel new to the list is appended, so it becomes the last entry and the
                // primary. Without multipleFlg, addFlg is never cleared, so the panel is appended
                // as is and earlier entries keep their borders.
                if (addFlg)
                {
                    MultipleSelectedPanels.Add(SelectedPanel);
                }
                else if (!addFlg && removeFlg)
                {
                    // Clicking the red primary again in multi-select mode deselects it. It leaves
                    // the list and turns transparent, and the new last entry becomes red,
                    // SelectedPanel and the size reference. With only one selected panel, nothing
                    // is removed and it stays red.
                    if (MultipleSelectedPanels.Count > 1)
                    {
                        MultipleSelectedPanels.Remove(SelectedPanel);
                        MultipleSelectedPanels[MultipleSelectedPanels.Count - 1].PanelBorderColor = Pens.Red;
                        SelectedPanel.PanelBorderColor = Pens.Transparent;
                        SelectedPanel = MultipleSelectedPanels[MultipleSelectedPanels.Count - 1];
                        _lastSelectedPanel = SelectedPanel;
                    }
                }
                else if (!addFlg && !removeFlg)
                {
                    //　移動時
                    MultipleSelectedPanels.Remove(SelectedPanel);
                    // Clicking a blue secondary promotes it: it moves to the end of the list, so
                    // it is the last entry, and every other entry is blue.
                    MultipleSelectedPanels.Add(SelectedPanel);
                    foreach (PanelData md in MultipleSelectedPanels)
                    {
                        if (md != SelectedPanel)
                        {
                            md.PanelBorderColor = Pens.Blue;
                        }
                    }
                }
            }
        }

        //　パネルの選択を解除する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ReleasePanel()
        {
            // Clears every selection border and empties the list. SelectedPanel and
            // _lastSelectedPanel get new empty PanelData objects, so code reading them after a
            // release sees default values rather than null.
            if (SelectedPanel != null)
            {
                SelectedPanel.PanelBorderColor = Pens.Transparent;
            }

            SelectedPanel = new PanelData();
            _lastSelectedPanel = new PanelData();

            foreach (PanelData md in MultipleSelectedPanels)
            {
                md.PanelBorderColor = Pens.Transparent;
            }

            MultipleSelectedPanels.Clear();
        }

        //　選択したパネルの枠を選択中の枠と同じサイズにする
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　-1：異常,-1以外：正常
    　　//---------------------------------------------
        public int FitPanelSize()
        {
            //　戻り値
            int errorFlg = 0;

            // Gives every selected panel the size of _lastSelectedPanel in two passes. The first
            // pass checks that no resized panel would reach past the tab's board and returns -1
            // before anything changes if one would. The second pass applies the sizes. Non-image
            // panels take width and height exactly, and image panels keep their own aspect ratio.
            foreach (PanelData data in MultipleSelectedPanels)
            {
                //　現在選択しているパネルと、以前選択していたパネルが同一であれば、画面で現在ないされている判定は行わない
                if (data != _lastSelectedPanel)
                {
                    //　パネル種別がグラフ/加工データ/数値パネルのいずかであれば
                    if (data.PanelType != Constant.PANEL_TYPE_IMAGE)
                    {
                        // ダッシュボードを超える場合は警告
                        if (CurrentTab.BoardWidth - data.PanelPositionX < _lastSelectedPanel.PanelWidth ||
                            CurrentTab.BoardHeight - data.PanelPositionY < _lastSelectedPanel.PanelHeight)
                        {
                            // A panel must fit between its left and top edges and the board's
                            // right and bottom edges. Example: board width 1918, a panel at X 1800
                            // and a reference width of 200 leave 118, which is less than 200, so
                            // the method returns -1.
                            return -1;
                        }
                        // ダッシュボードを超えていない場合は、サイズ調整可能のため処理なし
                    }
                    else// 画像パネルの場合
                    {
                        //　比率維持
                        decimal aspectRatio = (decimal)data.PanelWidth / (decimal)data.PanelHeight;

                        // Image panels are fitted by the reference's shorter side. When the
                        // reference is taller than it is wide, width is matched and height follows
                        // the ratio; otherwise height is matched. Image panels need a non-zero
                        // height, because the decimal ratio divides by it.
                        if (_lastSelectedPanel.PanelWidth < _lastSelectedPanel.PanelHeight)//　高さ基準
                        {
                            // ダッシュボードを超える場合は警告
                            if (CurrentTab.BoardWidth - data.PanelPositionX < _lastSelectedPanel.PanelWidth ||
                                CurrentTab.BoardHeight - data.PanelPositionY < Decimal.ToInt32(_lastSelectedPanel.PanelWidth / aspectRatio))
                            {
                                return -1;
                            }
                            // ダッシュボードを超えていない場合は、サイズ調整可能のため処理なし
                        }
                        else  //　幅基準
                        {
                            // ダッシュボードを超える場合は警告
                            if (CurrentTab.BoardWidth - data.PanelPositionX < Decimal.ToInt32(_lastSelectedPanel.PanelHeight * aspectRatio) ||
                                 CurrentTab.BoardHeight - data.PanelPositionY < _lastSelectedPanel.PanelHeight)
                            {
                                return -1;
                            }
                            // ダッシュボードを超えていない場合は、サイズ調整可能のため処理なし
                        }
                    }
                }
            }

            //　ダッシュボードをはみ出ないことがわかったらパネルのサイズ調整
            foreach (PanelData data in MultipleSelectedPanels)
            {
                // The second pass covers the whole list, including the reference panel itself.
                if (data.PanelType != Constant.PANEL_TYPE_IMAGE)
                {
                    data.PanelWidth = _lastSelectedPanel.PanelWidth;
                    data.PanelHeight = _lastSelectedPanel.PanelHeight;
                }
                else // 画像パネルの場合
                {
                    //　比率維持
                    decimal aspectRatio = (decimal)data.PanelWidth / (decimal)data.PanelHeight;

                    // Example: an image panel of 200 x 100 (ratio 2) with a reference of 150 x 300
                    // becomes 150 x 75, and with a reference of 300 x 150 it becomes 300 x 150.
                    // Decimal.ToInt32 truncates any fraction.
                    if (_lastSelectedPanel.PanelWidth < _lastSelectedPanel.PanelHeight)//　高さ基準
                    {
                        data.PanelWidth = _lastSelectedPanel.PanelWidth;
                        data.PanelHeight = Decimal.ToInt32(_lastSelectedPanel.PanelWidth / aspectRatio);
                    }
                    else//　幅基準
                    {
                        data.PanelWidth = Decimal.ToInt32(_lastSelectedPanel.PanelHeight * aspectRatio);
                        data.PanelHeight = _lastSelectedPanel.PanelHeight;
                    }
                }
            }

            //　戻り値
            return errorFlg;
        }

        //　パネルのサイズを変更する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangePanelSize(int width, int height)
        {
            // Resizes only SelectedPanel, with no board or aspect ratio check.
            SelectedPanel.PanelWidth = width;
            SelectedPanel.PanelHeight = height;
        }

        //　パネルの左詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void LeftAlignPanel()
        {
            // Moves every selected panel to the smallest X among them. At least one panel must be
            // selected, because Min throws on an empty list.
            int x = MultipleSelectedPanels.Min(p => p.PanelPositionX);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionX = x;
            }
        }

        //　パネルの中央揃えと右詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　0：正常終了, -1：異常
    　　//---------------------------------------------
        public int CenterRightAndLeftAlignPanel()
        {
            // Centres every selected panel on the midpoint of the group's horizontal extent, using
            // integer division. Example: panels at X 100 width 200 and X 500 width 100 span 100 to
            // 600 with midpoint 350, so they move to X 250 and X 300.
            int x = MultipleSelectedPanels.Min(p => p.PanelPositionX);
            int xEnd = MultipleSelectedPanels.Max(p => p.PanelPositionX + p.PanelWidth);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                // Only the new left edge is checked, against the board width plus a 10-pixel
                // allowance. If any panel fails, none is moved and -1 is returned.
                if (x + (xEnd - x) / 2 - data.PanelWidth / 2 > CurrentTab.BoardWidth + 10)
                {
                    return -1;
                }
            }

            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionX = x + (xEnd - x) / 2 - data.PanelWidth / 2;
            }

            return 0;
        }

        //　パネルの右詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　0：正常終了, -1：異常
    　　//---------------------------------------------
        public int RightAlignPanel()
        {
            // Aligns right edges on the largest right edge in the selection. Panels at X 100 width
            // 200 and X 400 width 150 both end at 550, so the first moves to X 350. Uses the same
            // left-edge check and all-or-nothing rule as centring.
            int xEnd = MultipleSelectedPanels.Max(p => p.PanelPositionX + p.PanelWidth);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                if (xEnd - data.PanelWidth > CurrentTab.BoardWidth + 10)
                {
                    return -1;
                }
            }
            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionX = xEnd - data.PanelWidth;
            }

            return 0;
        }

        //　パネルの上詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void TopAlignPanel()
        {
            // Moves top edges to the smallest Y. An empty selection throws from Min.
            int y = MultipleSelectedPanels.Min(p => p.PanelPositionY);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionY = y;
            }
        }

        //　パネルの中央揃えと下詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　0：正常終了, -1：異常
    　　//---------------------------------------------
        public int CenterVerticallyAlign()
        {
            // Vertical counterpart of the horizontal centring. Each panel's new Y is the midpoint
            // of the group's vertical extent minus half its height, checked against the board
            // height plus 10 before anything moves.
            int y = MultipleSelectedPanels.Min(p => p.PanelPositionY);
            int yEnd = MultipleSelectedPanels.Max(p => p.PanelPositionY + p.PanelHeight);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                if (y + (yEnd - y) / 2 - data.PanelHeight / 2 > CurrentTab.BoardHeight + 10)
                {
                    return -1;
                }
            }

            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionY = y + (yEnd - y) / 2 - data.PanelHeight / 2;
            }

            return 0;
        }

        //　パネルの下詰めを行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　0：正常終了, -1：異常
    　　//---------------------------------------------
        public int BottomAlignPanel()
        {
            // Moves bottom edges to the largest bottom edge. Returns -1 with nothing moved if any
            // new top edge would lie more than 10 pixels below the board height.
            int yEnd = MultipleSelectedPanels.Max(p => p.PanelPositionY + p.PanelHeight);
            foreach (PanelData data in MultipleSelectedPanels)
            {
                if (yEnd - data.PanelHeight > CurrentTab.BoardHeight + 10)
                {
                    return -1;
                }
            }

            foreach (PanelData data in MultipleSelectedPanels)
            {
                data.PanelPositionY = yEnd - data.PanelHeight;
            }

            return 0;
        }

        //　パネルの横整列を行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　-1:処理失敗,-1以外：処理成功
    　　//---------------------------------------------
        public int AlignHorizontallyPanel()
        {
            // 1つ目のパネルのx位置を基準値に格納
            int baseVal = 0;
            // 判定フラグ
            bool isBreak = false;

            // 全てのパネルのx位置が揃っているかチェック
            for (int i = 0; i < MultipleSelectedPanels.Count; i++)
            {
                // 1つ目のパネルの場合は基準値を格納
                if (i == 0)
                {
                    // Distributes the selected panels with equal horizontal gaps between the panel
                    // with the smallest X and the panel reaching furthest right; both of those
                    // stay put. This first loop ends with isBreak true only when there are at
                    // least two panels and all share one X.
                    baseVal = MultipleSelectedPanels[i].PanelPositionX;
                }
                // 2つ目以降で、基準値と格納されている値を判定
                else
                {
                    // 基準値と異なる値の場合は処理中止
                    if (baseVal != MultipleSelectedPanels[i].PanelPositionX)
                    {
                        isBreak = false;
                        break;
                    }
                    // 処理を行うためにbreak判定
                    else
                    {
                        isBreak = true;
                    }
                }
            }

            // x位置がそろっている場合は処理を行わない
            if (isBreak == true)
            {
                // All panels already stand in one column, so there is nothing to distribute.
                return 0;
            }

            // 移動対象のパネルのリストを取得し、Xの値ごとに移動を行う。
            PanelData mostLeftX = MultipleSelectedPanels[0];
            // mostLeftX takes the smallest left edge and mostRightX the largest right edge. On
            // ties the earlier entry is kept.
            PanelData mostRightX = MultipleSelectedPanels[0];
            for (int i = 0; i < MultipleSelectedPanels.Count; i++)
            {
                if (mostLeftX.PanelPositionX > MultipleSelectedPanels[i].PanelPositionX)
                {
                    mostLeftX = MultipleSelectedPanels[i];
                }

                if (mostRightX.PanelPositionX + mostRightX.PanelWidth < MultipleSelectedPanels[i].PanelPositionX + MultipleSelectedPanels[i].PanelWidth)
                {
                    mostRightX = MultipleSelectedPanels[i];
                }
            }

            // The gap to fill runs from the left anchor's right edge to the right anchor's left
            // edge. The inner panels' widths are subtracted, and the rest is split into Count - 1
            // equal parts. Example: A at 0 width 100, B at 150 width 50 and C at 400 width 100
            // give space 300, inner width 50 and interval (300 - 50) / 2 = 125, so B moves to 225
            // and ends 125 before C.
            int xSpace = mostRightX.PanelPositionX - (mostLeftX.PanelPositionX + mostLeftX.PanelWidth);
            int sumWidth = 0;
            foreach (PanelData data in MultipleSelectedPanels)
            {
                if (data != mostLeftX && data != mostRightX)
                {
                    sumWidth += data.PanelWidth;
                }
            }

            // 等間隔値
            int panelInterval = (xSpace - sumWidth) / (MultipleSelectedPanels.Count - 1);

            // margin walks rightwards from the left anchor's right edge, and each placed panel
            // starts one interval after it.
            int margin = mostLeftX.PanelPositionX + mostLeftX.PanelWidth;
            // 内部動作にあわせて、一度ソートしている。
            List<PanelData> sortList = new List<PanelData>(MultipleSelectedPanels);
            // Inner panels are placed in their current left-to-right order, so distribution keeps
            // their sequence.
            sortList.Sort((a, b) => a.PanelPositionX - b.PanelPositionX);

            // 整列時に座標がマイナスにならないか確認
            if (checkMovedArea(sortList, MultipleSelectedPanels, mostLeftX, mostRightX, margin, panelInterval, 0))
            {
                // The inner loop matches only pData itself, so the effect is a walk of sortList in
                // X order that skips the two anchors.
                foreach (PanelData pData in sortList)
                {
                    foreach (PanelData data in MultipleSelectedPanels)
                    {
                        // 優先度が高いパネルは処理を飛ばす
                        if (data != mostLeftX && data != mostRightX && data == pData)
                        {
                            data.PanelPositionX = margin + panelInterval;
                            margin += panelInterval + data.PanelWidth;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Rejected when checkMovedArea finds a placement that would put a panel at a
                // negative X. Nothing has moved at this point.
                return -1;
            }

            return 0;
        }

        //　パネルの縦整列を行う
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　-1:処理失敗,-1以外：処理成功
    　　//---------------------------------------------
        public int AlignUpAndDownPanel()
        {
            // 1つ目のパネルのy位置を基準値に格納
            int baseVal = 0;
            // 判定フラグ
            bool isBreak = false;

            // 全てのパネルのy位置が揃っているかチェック
            for (int i = 0; i < MultipleSelectedPanels.Count; i++)
            {
                // 1つ目のパネルの場合は基準値を格納
                if (i == 0)
                {
                    // Vertical counterpart of AlignHorizontallyPanel. The anchors are the panel
                    // with the smallest Y and the panel reaching lowest, inner panels are spaced
                    // by equal gaps using heights, and the run is skipped when all Y values
                    // already match.
                    baseVal = MultipleSelectedPanels[i].PanelPositionY;
                }
                // 2つ目以降で、基準値と格納されている値を判定
                else
                {
                    // 基準値と異なる値の場合は処理中止
                    if (baseVal != MultipleSelectedPanels[i].PanelPositionY)
                    {
                        isBreak = false;
                        break;
                    }
                    // 処理を行うためにbreak判定
                    else
                    {
                        isBreak = true;
                    }
                }
            }

            // y位置がそろっている場合は処理を行わない
            if (isBreak == true)
            {
                // All panels already share one row, so nothing moves.
                return 0;
            }

            // 移動対象のパネルのリストを取得し、Yの値ごとに移動を行う。
            PanelData mostLeftY = MultipleSelectedPanels[0];
            PanelData mostRightY = MultipleSelectedPanels[0];
            for (int i = 0; i < MultipleSelectedPanels.Count; i++)
            {
                if (mostLeftY.PanelPositionY > MultipleSelectedPanels[i].PanelPositionY)
                {
                    mostLeftY = MultipleSelectedPanels[i];
                }

                if (mostRightY.PanelPositionY + mostRightY.PanelHeight < MultipleSelectedPanels[i].PanelPositionY + MultipleSelectedPanels[i].PanelHeight)
                {
                    mostRightY = MultipleSelectedPanels[i];
                }
            }

            // Example: A at Y 0 height 100, B at Y 120 height 40 and C at Y 300 height 100 give
            // space 200, inner height 40 and interval 80. B moves to 180 and ends 80 above C.
            int ySpace = mostRightY.PanelPositionY - (mostLeftY.PanelPositionY + mostLeftY.PanelHeight);
            int sumHeight = 0;
            foreach (PanelData data in MultipleSelectedPanels)
            {
                if (data != mostLeftY && data != mostRightY)
                {
                    sumHeight += data.PanelHeight;
                }
            }

            int panelInterval = (ySpace - sumHeight) / (MultipleSelectedPanels.Count - 1);
            int margin = mostLeftY.PanelPositionY + mostLeftY.PanelHeight;
            // 内部動作にあわせて、一度ソートしている。
            List<PanelData> sortList = new List<PanelData>(MultipleSelectedPanels);
            // Sorting by Y keeps the inner panels' top-to-bottom order.
            sortList.Sort((a, b) => a.PanelPositionY - b.PanelPositionY);

            // 整列時に座標がマイナスにならないか確認
            if (checkMovedArea(sortList, MultipleSelectedPanels, mostLeftY, mostRightY, margin, panelInterval, 1))
            {
                foreach (PanelData pData in sortList)
                {
                    foreach (PanelData data in MultipleSelectedPanels)
                    {
                        // 優先度が高いパネルは処理を飛ばす
                        if (data != mostLeftY && data != mostRightY && data == pData)
                        {
                            data.PanelPositionY = margin + panelInterval;
                            margin += panelInterval + data.PanelHeight;
                            break;
                        }
                    }
                }
            }
            else
            {
                // checkMovedArea reported a negative position, and nothing has moved.
                return -1;
            }

            return 0;
        }

        //　横整列時(mode:0)に座標がマイナスにならないか確認を行う
        //　縦整列時(mode:1)に座標がマイナスにならないか確認を行う
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　sortList : ソート済みのリスト, MultipleSelectedPanels : 選択されているパネルのリスト
    　　//　mostLeftOrTopPanel : X、Y位置が最も左上にある物, mostRightOrBottomPanel : X、Y位置が最も右下にある物
    　　//　lacation : 開始地点, panelInterval : 等間隔値, mode : 0(横整列)、1(縦整列)
    　　//　＜戻り値＞
    　　//　bool : false :　処理失敗, true : 処理成功
    　　//---------------------------------------------
        private bool checkMovedArea(List<PanelData> sortList, List<PanelData> MultipleSelectedPanels, PanelData mostLeftOrTopPanel, PanelData mostRightOrBottomPanel, int location, int panelInterval, int mode)
        {
            // 横整列：0
            if (mode == 0)
            {
                // Runs the same placement walk as the align methods without moving anything, and
                // returns false as soon as a new position would be negative. Mode 0 advances by
                // widths and mode 1 by heights; any other mode returns true unchecked. The
                // MultipleSelectedPanels parameter shadows the property of the same name.
                foreach (PanelData pData in sortList)
                {
                    foreach (PanelData data in MultipleSelectedPanels)
                    {
                        // 優先度が高いパネルは処理を飛ばす
                        if (data != mostLeftOrTopPanel && data != mostRightOrBottomPanel && data == pData)
                        {
                            // 判定先の値が0未満であれば、処理失敗でfalseを返す
                            if ((location + panelInterval) < 0)
                            {
                                // location + panelInterval is the panel's new leading edge. With a
                                // negative interval, as when the inner panels are wider than the
                                // gap, it can fall below 0.
                                return false;
                            }
                            location += panelInterval + data.PanelWidth;
                        }
                    }
                }
            }
            // 縦整列：1
            else if (mode == 1)
            {
                // Same walk as mode 0, advancing by heights.
                foreach (PanelData pData in sortList)
                {
                    foreach (PanelData data in MultipleSelectedPanels)
                    {
                        // 優先度が高いパネルは処理を飛ばす
                        if (data != mostLeftOrTopPanel && data != mostRightOrBottomPanel && data == pData)
                        {
                            // 判定先の値が0未満であれば、処理失敗でfalseを返す
                            if ((location + panelInterval) < 0)
                            {
                                return false;
                            }
                            location += panelInterval + data.PanelHeight;
                        }
                    }
                }
            }

            // Only negative positions are tested by this method.
            return true;
        }

        //　パネルタイトルの表示を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visibled：パネルタイトルの表示/非表示
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangePanelTitleVisible(bool visibled)
        {
            // Sets the visibility and keeps the PanelTitleOn/PanelTitleOff menu pair opposite to
            // it, as SetPanelData does on load.
            SelectedPanel.PanelTitleVisible = visibled;
            if (visibled)
            {
                SelectedPanel.PanelTitleOn = true;
                SelectedPanel.PanelTitleOff = false;
            }
            else
            {
                SelectedPanel.PanelTitleOn = false;
                SelectedPanel.PanelTitleOff = true;
            }
        }

        //　凡例の表示/非表示を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visibled：凡例の表示/非表示
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeLegendVisible(DefaultBoolean visibled)
        {
            // Only DefaultBoolean.True shows the On item; False and Default both select Off.
            // SavePanel, by contrast, stores any value other than False as visible.
            SelectedPanel.LegendExist = visibled;
            if (visibled == DefaultBoolean.True)
            {
                SelectedPanel.LegendOn = true;
                SelectedPanel.LegendOff = false;
            }
            else
            {
                SelectedPanel.LegendOn = false;
                SelectedPanel.LegendOff = true;
            }
        }

        //　凡例の表示位置を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　position：表示位置
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeLegendPosition(PanelData.LegendPosition position)
        {
            // Stores the position and leaves exactly one of the four position flags set, or none
            // for an undefined value.
            SelectedPanel.Legend = position;
            AllLegendPotionUnChecked();

            if (position == PanelData.LegendPosition.TOP)
            {
                SelectedPanel.LegendTop = true;
            }
            else if (position == PanelData.LegendPosition.BOTTOM)
            {
                SelectedPanel.LegendBottom = true;
            }
            else if (position == PanelData.LegendPosition.RIGHT)
            {
                SelectedPanel.LegendRight = true;
            }
            else if (position == PanelData.LegendPosition.LEFT)
            {
                SelectedPanel.LegendLeft = true;
            }
        }

        //　全表示位置チェックを行う
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void AllLegendPotionUnChecked()
        {
            SelectedPanel.LegendTop = false;
            SelectedPanel.LegendBottom = false;
            SelectedPanel.LegendRight = false;
            SelectedPanel.LegendLeft = false;
        }

        //　データの表示期間を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　kind：表示期間情報
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeDateDisplayPeriod(int kind)
        {
            // Kinds 0, 1 and 2 select PAST, NOW and NOWFIXED. Any other kind clears all three menu
            // flags and leaves DataDisplayPeriod as it was.
            AllDataDisplayPeriodUnChecked();
            if (kind == 0)
            {
                //　過去データ
                SelectedPanel.PastToolStripMenuItemCheckStatus = true;
                SelectedPanel.DataDisplayPeriod = PanelData.DataPeriod.PAST;
            }
            else if (kind == 1)
            {
                //　過去データ＋日ごと自動更新
                SelectedPanel.NowToolStripMenuItemCheckStatus = true;
                SelectedPanel.DataDisplayPeriod = PanelData.DataPeriod.NOW;
            }
            else if (kind == 2)
            {
                //　過去データ＋10分ごと自動更新
                SelectedPanel.NowFixedToolStripMenuItemCheckStatus = true;
                SelectedPanel.DataDisplayPeriod = PanelData.DataPeriod.NOWFIXED;
            }
        }

        //　全データ表示期間チェックを行う
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void AllDataDisplayPeriodUnChecked()
        {
            SelectedPanel.PastToolStripMenuItemCheckStatus = false;
            SelectedPanel.NowToolStripMenuItemCheckStatus = false;
            SelectedPanel.NowFixedToolStripMenuItemCheckStatus = false;
        }

        //　カード項目名の表示を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visibled：パネルタイトルの表示/非表示
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeCardPanelKindVisible(bool visibled)
        {
            // CardKindOn and CardKindOff mirror the visibility, as SetPanelData sets them on load.
            SelectedPanel.CardKindVisible = visibled;
            if (visibled)
            {
                SelectedPanel.CardKindOn = true;
                SelectedPanel.CardKindOff = false;
            }
            else
            {
                SelectedPanel.CardKindOn = false;
                SelectedPanel.CardKindOff = true;
            }
        }

        //　カード値の表示位置を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　position：表示位置
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeCardPanelValuePosition(HorzAlignment position)
        {
            // Near, Center and Far set the left, centre or right flag; any other alignment leaves
            // none set.
            SelectedPanel.CardValuePosition = position;
            AllCardValuePositionFalse();
            if (position == HorzAlignment.Near)
            {
                SelectedPanel.CardValuePositionLeft = true;
            }
            else if (position == HorzAlignment.Center)
            {
                SelectedPanel.CardValuePositionCenter = true;
            }
            else if (position == HorzAlignment.Far)
            {
                SelectedPanel.CardValuePositionRight = true;
            }
        }

        //　全カード値の表示位置チェックをFalseにする
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void AllCardValuePositionFalse()
        {
            SelectedPanel.CardValuePositionLeft = false;
            SelectedPanel.CardValuePositionCenter = false;
            SelectedPanel.CardValuePositionRight = false;
        }

        //　診断パネル　テキストレイアウト折り返し表示を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visible：パネルタイトルの表示/非表示
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeWraptextVisible(PanelData.Visible visible)
        {
            // Both wrap flags are cleared first, then one is set from the new value, as
            // SetDiagnosisPanelData does on load.
            SelectedPanel.WraptextVisible = visible;
            AllDiagnosisWraptextVisible();
            if (visible == PanelData.Visible.VISIBLE)
            {
                SelectedPanel.WrapOn = true;
                SelectedPanel.WrapOff = false;
            }
            else
            {
                SelectedPanel.WrapOn = false;
                SelectedPanel.WrapOff = true;
            }
        }

        //　全診断パネル　テキストレイアウト折り返し非表示個所
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void AllDiagnosisWraptextVisible()
        {
            SelectedPanel.WrapOn = false;
            SelectedPanel.WrapOff = false;
        }

        //　最も右にあるパネルのX座標位置を返す
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　最も右にあるパネルのX座標位置
    　　//---------------------------------------------
        public int GetMostRightPanelLocationX()
        {
            // Returns the largest left-edge X among the selected panels, not the largest right
            // edge. Returns 0 when nothing is selected, so Max is never called on an empty list.
            if (MultipleSelectedPanels.Count > 0)
            {
                return MultipleSelectedPanels.Max(c => c.PanelPositionX);
            }
            return 0;
        }

        //　最も左にあるパネルのX座標位置を返す
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　最も左にあるパネルのX座標位置
    　　//---------------------------------------------
        public int GetMostLeftPanelLocationX()
        {
            // Smallest left-edge X among the selected panels, or 0 with an empty selection.
            if (MultipleSelectedPanels.Count > 0)
            {
                return MultipleSelectedPanels.Min(c => c.PanelPositionX);
            }
            return 0;
        }

        //　最も下にあるパネルのY座標位置を返す
    　　//---------------------------------------------
        //　（なし）
    　　//　＜戻り値＞
    　　//　最も下にあるパネルのY座標位置
    　　//---------------------------------------------
        public int GetMostBottomPanelLocationY()
        {
            // Largest top-edge Y among the selected panels, or 0 with an empty selection.
            if (MultipleSelectedPanels.Count > 0)
            {
                return MultipleSelectedPanels.Max(c => c.PanelPositionY); ;
            }
            return 0;
        }

        //　最も上にあるパネルのY座標位置を返す
    　　//---------------------------------------------
        //　（なし）
    　　//　＜戻り値＞
    　　//　最も上にあるパネルのY座標位置
    　　//---------------------------------------------
        public int GetMostTopPanelLocationY()
        {
            // Smallest top-edge Y among the selected panels, or 0 with an empty selection.
            if (MultipleSelectedPanels.Count > 0)
            {
                return MultipleSelectedPanels.Min(c => c.PanelPositionY);
            }

            return 0;
        }

        //　パネルの座標位置を変更する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　panelData：データモデル（パネル情報）, newX：パネルの左上角のXの座標位置, newY：パネルの左上角のYの座標位置
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangePanelLocation(PanelData panelData, int newX, int newY)
        {
            // Moves one panel and drags the rest of a multi-selection along. The offset is taken
            // before the move: going from (100, 50) to (130, 40) shifts every other selected panel
            // except SelectedPanel by +30 and -10, so the group keeps its shape.
            if (panelData == null)
            {
                throw new ArgumentNullException();
            }

            int xDiff = newX - panelData.PanelPositionX;
            int yDiff = newY - panelData.PanelPositionY;

            panelData.PanelPositionX = newX;
            panelData.PanelPositionY = newY;

            if (MultipleSelectedPanels.Count > 1)
            {
                foreach (PanelData d in MultipleSelectedPanels)
                {
                    if (d != SelectedPanel)
                    {
                        d.PanelPositionX += xDiff;
                        d.PanelPositionY += yDiff;
                    }
                }
            }
        }

        //　数値パネル（値）を更新
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void UpdateCardPanel()
        {
            // Refreshes the value and caption text of every graph-type panel in Panels, across all
            // tabs. NOW panels first look up recent data, while PAST panels go straight to
            // CardDataModel.LoadData; other periods such as NOWFIXED keep their current text.
            // Timings are written to the console.
            int totalUpdateCount = 0;

            //処理開始に要した時間を計測
            System.Diagnostics.Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
            System.Diagnostics.Stopwatch timer2 = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine("■■数値パネル更新 開始 |（" + DateTime.Now + "）");
            timer.Restart();

            foreach (PanelData panelData in Panels)
            {
                // dataFlg decides further down whether CardDataModel is queried at all; it starts
                // true and is cleared only when the probe finds nothing.
                bool dataFlg = true;

                if (panelData.PanelType == Constant.PANEL_TYPE_GRAPH)
                {
                    // Every graph-type panel must have at least one series, because PointList[0]
                    // is read for this log line before anything else.
                    totalUpdateCount++;
                    Console.WriteLine("■■■" + totalUpdateCount + "パネル目更新 開始 |（" + DateTime.Now
                        + "）| 差分期間：" + panelData.DisplayInterval
                        + " | 表示期間：" + panelData.DataDisplayPeriod
                        + " | 計測種別：" + panelData.PointList[0].Type);
                    timer2.Restart();

                    // A NOW panel is refreshed only when at least one of its series is flagged
                    // isValidInDB. Otherwise both texts are emptied and the panel is skipped,
                    // which also skips its end log line and DoEvents.
                    if (panelData.DataDisplayPeriod == PanelData.DataPeriod.NOW)
                    {
                        // 存在チェック対象のポイントリストを取得。
                        List<PanelData.PointData> pdList = new List<PanelData.PointData>();
                        foreach (PanelData.PointData pd in panelData.PointList)
                        {
                            if (pd.isValidInDB)
                            {
                                pdList.Add(pd);
                            }
                        }

                        // 存在チェック対象のポイントが指定されていない場合は何もしない
                        if (pdList.Count == 0)
                        {
                            panelData.CardKind = "";
                            panelData.CardValue = "";
                            continue;
                        }

                        // For Type 1 series, SetKindData derives the date window from the clock
                        // according to DisplayInterval. dataFlg stays true, so CardDataModel is
                        // always queried for them. Other series probe the data tables first.
                        if (panelData.PointList[0].Type == 1)
                        {
                            switch (panelData.DisplayInterval)
                            {
                                case PanelData.Interval.HOUR:
                                    SetKindData(panelData, Constant.PANEL_KIND_THIS_HOUR, DATETIME_FORMAT_YYYYMMDDHH00);
                                    break;
                                case PanelData.Interval.DAY:
                                    SetKindData(panelData, Constant.PANEL_KIND_THIS_DAY, DATETIME_FORMAT_YYYYMMDD0000);
                                    break;
                                case PanelData.Interval.MONTH:
                                    SetKindData(panelData, Constant.PANEL_KIND_THIS_MONTH, DATETIME_FORMAT_YYYYMM010000);
                                    break;
                                case PanelData.Interval.YEAR:
                                    SetKindData(panelData, Constant.PANEL_KIND_THIS_YEAR, DATETIME_FORMAT_YYYY01010000);
                                    break;
                            }
                        }
                        else
                        {
                            // 日時テーブルから最新日時の時刻データ取得(存在チェック)
                            int lowSystemId = panelData.PointList[0].ParentId;
                            string dbColumnName = panelData.PointList[0].DBColumnName;

                            // Table choice: ids below LOW_SYSTEM_ID_MANUAL are collection groups
                            // filtered by low_system_id. The manual, operation, timezone and
                            // spcons ids each read their own table without that filter. Any other
                            // id leaves dateTimeTable null, which counts as no data.
                            DataTable dateTimeTable = null;
                            // Both bounds are fixed-width "yyyy-MM-dd HH:mm" strings. Text
                            // comparison in the query then orders them chronologically, provided
                            // the stored date_time text uses the same layout.
                            string dateTimeNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            // The lower bound is two hours before now, passed through
                            // AppUtils.RoundDown with a 60-minute step.
                            string dateTimeNowShi2Houe = AppUtils.RoundDown(DateTime.Now.AddHours(-2), new TimeSpan(0, 60, 0)).ToString("yyyy-MM-dd HH:mm");

                            // 収集データグループの場合はcollection_dataテーブル
                            if (lowSystemId < Constant.LOW_SYSTEM_ID_MANUAL)
                            {
                                // 最終２時間で存在チェック
                                dateTimeTable = SQLiteDBAccess.Instance.ExecuteQuery
                                (
                                    string.Format(@"SELECT date_time
                                                               ,{0}
                                                         FROM collection_data
                                                         WHERE low_system_id = ?
                                                           AND (date_time <= ? AND date_time >= ?)
                                                      ORDER BY date_time ASC", dbColumnName),
                                    lowSystemId, dateTimeNow, dateTimeNowShi2Houe
                                );
                            }
                            // 手動入力データグループの場合はmanual_dataテーブル
                            else if (lowSystemId == Constant.LOW_SYSTEM_ID_MANUAL)
                            {
                                // 最終２時間で存在チェック
                                dateTimeTable = SQLiteDBAccess.Instance.ExecuteQuery
                                (
                                    string.Format(@"SELECT date_time
                                                           ,{0}
                                                       FROM manual_data
                                                      WHERE (date_time <= ? AND date_time >= ?)
                                                   ORDER BY date_time ASC", dbColumnName),
                                    dateTimeNow, dateTimeNowShi2Houe
                                );
                            }
                            // 操業データグループの場合はoperation_dataテーブル
                            else if (lowSystemId == Constant.LOW_SYSTEM_ID_OPERATION)
                            {
                                // 最終２時間で存在チェック
                                dateTimeTable = SQLiteDBAccess.Instance.ExecuteQuery
                                (
                                    string.Format(@"SELECT date_time
                                                              ,{0}
                                                         FROM operation_data
                                                        WHERE (date_time <= ? AND date_time >= ?)
                                                     ORDER BY date_time ASC", dbColumnName),
                                    dateTimeNow, dateTimeNowShi2Houe
                                );
                            }
                            // 時間帯別データグループの場合はtimezone_dataテーブル
                            else if ((lowSystemId == Constant.LOW_SYSTEM_ID_TIMEZONE))
                            {
                                // 最終２時間で存在チェック
                                dateTimeTable = SQLiteDBAccess.Instance.ExecuteQuery
                                (
                                    string.Format(@"SELECT date_time
                                                             ,{0}
                                                         FROM timezone_data
                                                        WHERE (date_time <= ? AND date_time >= ?)
                                                     ORDER BY date_time ASC", dbColumnName),
                                    dateTimeNow, dateTimeNowShi2Houe
                                );
                            }
                            // 蓄消データグループの場合はspcons_dataテーブル
                            else if (lowSystemId == Constant.LOW_SYSTEM_ID_SPCONS)
                            {
                                // 最終２時間で存在チェック
                                dateTimeTable = SQLiteDBAccess.Instance.ExecuteQuery
                                (
                                    string.Format(@"SELECT date_time
                                                           ,{0}
                                                       FROM spcons_data
                                                      WHERE (date_time <= ? AND date_time >= ?)
                                                   ORDER BY date_time ASC", dbColumnName),
                                    dateTimeNow, dateTimeNowShi2Houe
                                );
                            }

                            //　存在チェック結果よりカード数値取得
                            if (dateTimeTable == null || dateTimeTable.Rows.Count == 0)
                            {
                                // No rows in the window, or no matching table, empties the
                                // caption. dataFlg false then shows a blank value with the unit.
                                panelData.CardKind = "";
                                dataFlg = false;
                            }
                            else
                            {
                                // Rows arrive in ascending time, and every row with a non-NULL
                                // value overwrites FromDate1, ToDate1 and the caption, so the
                                // latest such row wins. If every value is NULL, dataFlg stays
                                // false.
                                dataFlg = false;
                                foreach (DataRow row in dateTimeTable.Rows)
                                {
                                    // デモグラフデータがDBに存在する場合
                                    if (!(row[dbColumnName] is System.DBNull))
                                    {
                                        DateTime dt = Convert.ToDateTime(row.Field<string>("date_time"));
                                        panelData.FromDate1 = dt;
                                        panelData.ToDate1 = dt;

                                        // ■項目
                                        panelData.CardKind = " (" + panelData.FromDate1.ToString("g") + ")";
                                        dataFlg = true;
                                    }
                                }
                            }

                            // The table is disposed only when the query returned one.
                            if (dateTimeTable != null)
                            {
                                dateTimeTable.Dispose();
                            }
                        }

                        if (dataFlg)
                        {
                            CardDataModel cardDataModel = new CardDataModel();
                            // A LoadData result equal to Constant.NUMERIC_ZERO takes the value
                            // branch, and the value is read from the first row of its DataSource
                            // table.
                            if (cardDataModel.LoadData(panelData) == Constant.NUMERIC_ZERO)
                            {
                                // 数値取得
                                string value = ((DataTable)cardDataModel.DataSource).Rows[0].Field<string>(Constant.DATA_TABLE_COLUMN_VALUE);
                                // For Type 1 series the caption names the interval and the period.
                                // The hour case shows the start and end times, the day case the
                                // date, the month case the year and month, and the year case the
                                // year. An empty value clears the caption instead.
                                if (panelData.PointList[0].Type == 1)
                                {
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        panelData.CardKind = "";
                                    }
                                    else
                                    {
                                        //　カード項目名
                                        switch (panelData.DisplayInterval)
                                        {
                                            case PanelData.Interval.HOUR:
                                                // FromDate1 is cut to the start of its hour by
                                                // formatting with the hour pattern and parsing it
                                                // back. The "g" and "t" formats follow the current
                                                // culture.
                                                panelData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_TIME_DIFFERENCE_RADIO_ITEM_TEXT + " (" +
                                                    Convert.ToDateTime(panelData.FromDate1.ToString(DATETIME_FORMAT_YYYYMMDDHH00)).ToString("g")
                                                    + "～" + panelData.ToDate1.ToString("t") + ")";
                                                break;
                                            case PanelData.Interval.DAY:
                                                // The day caption shows FromDate1, which SetKindData
                                                // may have moved back a day when the configured day
                                                // start is still ahead.
                                                panelData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_DAY_DIFFERENCE_RADIO_ITEM_TEXT + " (" + panelData.FromDate1.ToString("d") + ")";
                                                break;
                                            case PanelData.Interval.MONTH:
                                                // The month caption uses
                                                // Constant.DATETIME_FORMAT_YYYYMM on the period
                                                // start chosen by SetKindData.
                                                panelData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_MONTHLY_DIFFERENCE_RADIO_ITEM_TEXT + " (" +
                                                    panelData.FromDate1.ToString(Constant.DATETIME_FORMAT_YYYYMM) + ")";
                                                break;
                                            case PanelData.Interval.YEAR:
                                                // The year caption shows only the year of the period
                                                // start.
                                                panelData.CardKind = " " + Constant.DASHBOARD_CARD_FORM_YEAR_DIFFERENCE_RADIO_ITEM_TEXT + " (" + panelData.FromDate1.ToString("yyyy") + ")";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(value))
                                    {
                                        panelData.CardKind = "";
                                    }
                                    else
                                    {
                                        // For other series the caption is the measurement time
                                        // found by the probe.
                                        panelData.CardKind = " (" + panelData.FromDate1.ToString("g") + ")";
                                    }
                                }

                                // The value text gets a leading space and, when the first series
                                // has a unit, the unit in square brackets. UpdateCardPanelUnit
                                // relies on that '[' to split value from unit.
                                panelData.CardValue = " " + value;
                                // 単位の付け加え
                                if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                                {
                                    panelData.CardValue = panelData.CardValue + "[" + panelData.PointList[0].Unit + "]";
                                }
                            }
                            else
                            {
                                // When LoadData does not succeed, the value shows only " [unit]",
                                // or nothing when there is no unit.
                                if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                                {
                                    panelData.CardValue = " [" + panelData.PointList[0].Unit + "]";
                                }
                                else
                                {
                                    panelData.CardValue = "";
                                }
                            }
                        }
                        else
                        {
                            //　データ無し
                            panelData.CardValue = " ";
                            // No data in the probe window: the value is a single space plus the
                            // unit, if any.
                            if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                            {
                                panelData.CardValue = panelData.CardValue + "[" + panelData.PointList[0].Unit + "]";
                            }
                        }

                    }
                    //　過去データ
                    else if (panelData.DataDisplayPeriod == PanelData.DataPeriod.PAST)
                    {
                        // PAST panels skip the probe and go straight to LoadData with the panel as
                        // stored.
                        CardDataModel cardDataModel = new CardDataModel();
                        if (cardDataModel.LoadData(panelData) == Constant.NUMERIC_ZERO)
                        {
                            // 数値取得
                            string value = ((DataTable)cardDataModel.DataSource).Rows[0].Field<string>(Constant.DATA_TABLE_COLUMN_VALUE);
                            panelData.CardValue = " " + value;

                            // 単位の付け加え
                            if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                            {
                                panelData.CardValue = panelData.CardValue + "[" + panelData.PointList[0].Unit + "]";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                            {
                                panelData.CardValue = " [" + panelData.PointList[0].Unit + "]";
                            }
                            else
                            {
                                panelData.CardValue = "";
                            }
                        }
                    }

                    // Pumps pending window messages between panels so the UI stays responsive
                    // during a long refresh.
                    System.Windows.Forms.Application.DoEvents();

                    //処理開始に要した時間を出力


                    Console.WriteLine("■■■" + totalUpdateCount + "パネル目更新 終了 |（" + DateTime.Now
                        + "）| 経過時間：" + timer2.ElapsedMilliseconds + "ミリ秒"
                        );
                    timer2.Stop();
                }
            }

            Console.WriteLine("■■数値パネル更新 終了 |（" + DateTime.Now + "）| 経過時間：" + timer.ElapsedMilliseconds + "ミリ秒"
                 + " | 更新件数：" + totalUpdateCount);
            timer.Stop();
        }

        // カードパネルの「2,本日」設定時の値に応じてカード種別を更新する
        private void SetKindData(PanelData panelData, int kind, string dateFormat)
        {
            // Sets FromDate1 and ToDate1 for a Type 1 card from the clock and SystemSettings. HOUR
            // gives the previous full hour. DAY, MONTH and YEAR give the start of the current
            // period, moved back one period when the configured start of that period has not been
            // reached yet. For those three kinds both dates are equal.
            DateTime dtSolution;
            string fromDate = "";
            string toDate = "";

            // Hour kind: at 14:37 the range is 13:00 to 14:00, applied by the final else below.
            if (kind == Constant.PANEL_KIND_THIS_HOUR)
            {
                fromDate = DateTime.Now.AddHours(-1d).ToString(dateFormat);
                toDate = DateTime.Now.ToString(dateFormat);
            }
            else
            {
                fromDate = DateTime.Now.ToString(dateFormat);
                toDate = DateTime.Now.ToString(dateFormat);
            }

            if (kind == Constant.PANEL_KIND_THIS_DAY)
            {
                //　日提
                dtSolution = DateTime.Parse(fromDate);
                // The day boundary is today at the SystemSettings DayStart hour. If it still lies
                // ahead of now, the card shows the previous day: with a day start of 8, at 06:30
                // on the 10th, the date becomes the 9th.
                DateTime tmpToDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day
                            , SystemSettings.Instance.DayStart, Constant.TIMEZONE_DATA_MIN, Constant.TIMEZONE_DATA_SEC);
                // CompareTo equal to Constant.NUMERIC_ONE is the case where the boundary is later
                // than now.
                if (tmpToDate.CompareTo(DateTime.Now) == Constant.NUMERIC_ONE)
                {
                    dtSolution = dtSolution.AddDays(-1);
                }
                panelData.FromDate1 = dtSolution;
                panelData.ToDate1 = dtSolution;
            }
            else if (kind == Constant.PANEL_KIND_THIS_MONTH)
            {
                //　月提
                dtSolution = DateTime.Parse(fromDate);
                DateTime tmpSetMonth;
                // The month boundary is day MonthStart of this month at DayStart, or the 1st of
                // the next month when the month has fewer days. Example: MonthStart 25 on the 10th
                // puts the boundary ahead, so FromDate1 is the 1st of the previous month.
                // MonthStart 31 in a 30-day month yields the 1st of the next month, which is
                // always ahead.
                if (DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) < SystemSettings.Instance.MonthStart)
                {
                    tmpSetMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Constant.NUMERIC_ONE
                        , SystemSettings.Instance.DayStart, Constant.TIMEZONE_DATA_MIN, Constant.TIMEZONE_DATA_SEC);
                    tmpSetMonth = tmpSetMonth.AddMonths(1);
                }
                else
                {
                    tmpSetMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, SystemSettings.Instance.MonthStart
                        , SystemSettings.Instance.DayStart, Constant.TIMEZONE_DATA_MIN, Constant.TIMEZONE_DATA_SEC);
                }

                if (tmpSetMonth.CompareTo(DateTime.Now) == Constant.NUMERIC_ONE)
                {
                    dtSolution = dtSolution.AddMonths(-1);
                }
                panelData.FromDate1 = dtSolution;
                panelData.ToDate1 = dtSolution;

            }
            else if (kind == Constant.PANEL_KIND_THIS_YEAR)
            {
                //　年提
                dtSolution = DateTime.Parse(fromDate);
                DateTime tmpSetYear;
                // The year boundary is month YearStart, day MonthStart at DayStart, or the 1st of
                // the following month when that month is too short. Example: YearStart 4 and
                // MonthStart 1, checked in month 2, put the boundary ahead, so FromDate1 becomes
                // January 1st of the previous year.
                if (DateTime.DaysInMonth(DateTime.Now.Year, SystemSettings.Instance.YearStart) < SystemSettings.Instance.MonthStart)
                {
                    tmpSetYear = new DateTime(DateTime.Now.Year, SystemSettings.Instance.YearStart, Constant.NUMERIC_ONE
                        , SystemSettings.Instance.DayStart, Constant.TIMEZONE_DATA_MIN, Constant.TIMEZONE_DATA_SEC);
                    tmpSetYear = tmpSetYear.AddMonths(1);
                }
                else
                {
                    tmpSetYear = new DateTime(DateTime.Now.Year, SystemSettings.Instance.YearStart, SystemSettings.Instance.MonthStart
                        , SystemSettings.Instance.DayStart, Constant.TIMEZONE_DATA_MIN, Constant.TIMEZONE_DATA_SEC);
                }

                if (tmpSetYear.CompareTo(DateTime.Now) == Constant.NUMERIC_ONE)
                {
                    dtSolution = dtSolution.AddYears(-1);
                }
                panelData.FromDate1 = dtSolution;
                panelData.ToDate1 = dtSolution;
            }
            else
            {
                // Reached only by the hour kind, which uses both the from and to strings.
                dtSolution = DateTime.Parse(fromDate);
                panelData.FromDate1 = dtSolution;
                dtSolution = DateTime.Parse(toDate);
                panelData.ToDate1 = dtSolution;
            }
        }


        /// <summary>
        /// Re-applies each graph panel's current unit to its existing CardValue text. " 12.5[kWh]"
        /// with the unit now "MWh" becomes " 12.5[MWh]", and with no unit it becomes " 12.5". Text
        /// without '[' has no value part to keep and becomes " [unit]" or "". Every graph panel
        /// needs a non-null CardValue and at least one series.
        /// </summary>
        public void UpdateCardPanelUnit()
        {
            foreach (PanelData panelData in Panels)
            {
                if (panelData.PanelType == Constant.PANEL_TYPE_GRAPH)
                {
                    // 単位の付け加え
                    string[] p = panelData.CardValue.Split('[');
                    if (p.Length > 1 && !string.IsNullOrEmpty(panelData.PointList[0].Unit))
                    {
                        panelData.CardValue = p[0] + "[" + panelData.PointList[0].Unit + "]";
                    }
                    else if (p.Length > 1 && string.IsNullOrEmpty(panelData.PointList[0].Unit))
                    {
                        panelData.CardValue = p[0];
                    }
                    else if (!string.IsNullOrEmpty(panelData.PointList[0].Unit))
                    {
                        panelData.CardValue = " [" + panelData.PointList[0].Unit + "]";
                    }
                    else
                    {
                        panelData.CardValue = "";
                    }
                }
            }
        }

        //　まとめ画面を複製する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void CopyTab()
        {
            // Duplicates the current tab and its panels under id _dashboardId and makes the copy
            // current. Images are cloned, so each tab owns and disposes its own. id keeps the
            // source tab's id before CurrentTab moves to the copy.
            int id = CurrentTab.Id;
            DashboardData cloneDashboardData = new DashboardData();
            cloneDashboardData = CurrentTab.Clone();
            // DisplayIndex also takes _dashboardId. When tabs 1 to 3 have display indices 1 to 3,
            // the copy becomes id 4 at index 4.
            cloneDashboardData.Id = _dashboardId;
            cloneDashboardData.DisplayIndex = _dashboardId;

            if (CurrentTab.BackImage != null)
            {
                // Image.Clone gives the copy its own background, which Close or ChangeBackImage
                // can dispose independently of the source.
                cloneDashboardData.BackImage = (Image)CurrentTab.BackImage.Clone();
            }

            Dashboards.Add(cloneDashboardData);
            CurrentTab = cloneDashboardData;

            List<PanelData> clonePanels = new List<PanelData>();
            // Clones are collected first and added after the loop, because adding to Panels while
            // enumerating it makes the enumerator throw.
            foreach (PanelData panelData in Panels)
            {
                if (panelData.DashboardId == id)
                {
                    PanelData clonePanel = new PanelData();
                    clonePanel = panelData.Clone();
                    // OriginalDashboadId is kept when already set, so a copy of a copy still names
                    // the first source tab. SaveDiagnosisPanel resets it to 0.
                    if (clonePanel.OriginalDashboadId <= 0)
                    {
                        clonePanel.OriginalDashboadId = id;
                    }
                    clonePanel.DashboardId = _dashboardId;
                    if (panelData.PanelType == Constant.PANEL_TYPE_IMAGE)
                    {
                        // Every image panel on the source tab must have an Image here, because
                        // Clone is called on it directly.
                        clonePanel.Image = (Image)panelData.Image.Clone();
                    }
                    clonePanels.Add(clonePanel);
                }
            }

            foreach (PanelData clonePanel in clonePanels)
            {
                Panels.Add(clonePanel);
            }

            // Advanced after the copy so the next new tab gets a fresh id.
            _dashboardId++;
        }

        //　表示まとめ画面を変更する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeTab(int page)
        {
            // page is zero-based while DisplayIndex starts at 1, so page 0 selects display index
            // 1. With no match CurrentTab stays as it was, and a null Dashboards after Close is
            // tolerated.
            if (Dashboards != null)
            {
                foreach (DashboardData data in Dashboards)
                {
                    if (data.DisplayIndex == (page + 1))
                    {
                        CurrentTab = data;
                    }
                }
            }
        }

        //　選択したまとめ画面を左へ移動する
    　　//---------------------------------------------
    　　//　＜引数＞
　　    //　targetIndex：選択された「まとめ画面コントロール」のインデックス
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void MoveLeftTab(int targetIndex)
        {
            // Moves the current tab to a smaller display index and pushes the tabs in between one
            // step right. Example: current at 4 with target 2: the tabs at 2 and 3 move to 3 and
            // 4, and the current tab takes 2.
            foreach (DashboardData data in Dashboards)
            {
                if (targetIndex <= data.DisplayIndex && data.DisplayIndex < CurrentTab.DisplayIndex)
                {
                    data.DisplayIndex++;
                }
            }
            CurrentTab.DisplayIndex = targetIndex;
        }

        //　選択したまとめ画面を右へ移動する
    　　//---------------------------------------------
    　　//　＜引数＞
　　    //　targetIndex：選択された「まとめ画面コントロール」のインデックス
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void MoveRightTab(int targetIndex)
        {
            // Mirror of MoveLeftTab. Current at 2 with target 4: the tabs at 3 and 4 move to 2 and
            // 3, and the current tab takes 4.
            foreach (DashboardData data in Dashboards)
            {
                if (CurrentTab.DisplayIndex < data.DisplayIndex && data.DisplayIndex <= targetIndex)
                {
                    data.DisplayIndex--;
                }
            }

            CurrentTab.DisplayIndex = targetIndex;
        }

        //　まとめ画面を追加する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void AddTab()
        {
            // Appends a new tab with the next free id and the display index after the current
            // maximum, or 1 when there are no tabs. Default settings come from CreateDashboard,
            // and the new tab becomes current.
            DashboardData dashboardData = new DashboardData();
            dashboardData.Id = _dashboardId;
            // The name uses the tab count: with three tabs the new one is "sheet4".
            dashboardData.Name = "sheet" + (Dashboards.Count + 1);

            if (Dashboards.Count > 0)
            {
                int maxDisplayIndex = Dashboards.Max(c => c.DisplayIndex);
                dashboardData.DisplayIndex = ++maxDisplayIndex;
            }
            else
            {
                dashboardData.DisplayIndex = 1;
            }

            CreateDashboard(dashboardData);
                        
            CurrentTab = dashboardData;
            Dashboards.Add(dashboardData);
            _dashboardId++;
        }

        private void CreateDashboard(DashboardData dashboardData)
        {
            // Fills a new tab with fixed defaults: no panels, a 1918 x 1053 board, skin colours, a
            // fixed title text and fonts, and mesh, title and timestamp all shown.
            dashboardData.PanelCount = Constant.NUMERIC_ZERO;

            // ダッシュボード外枠サイズ
            dashboardData.BoardWidth = 1918;
            dashboardData.BoardHeight = 1053;

            // 背景色
            Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            Color backColor = skin.Colors.GetColor(CommonColors.Window);
            dashboardData.BackColor = backColor;

            // 背景画像
            dashboardData.BackImage = null;

            // タイトル, 前景色
            Color foreColor = skin.Colors.GetColor(CommonColors.WindowText);
            dashboardData.BoardTitle = "my dashboard";
            dashboardData.TitleFont = new Font(Constant.FONT_NAME, 20.25F);
            dashboardData.TitleColor = foreColor;
            dashboardData.TitleSize = new Size(1635, 55);

            // タイムスタンプ
            dashboardData.TimestampColor = foreColor;
            dashboardData.TimestampFont = new Font(Constant.FONT_NAME, 15.75F);
            // The timestamp comes from the collection_info row whose execution_type is 5. The text
            // stays unset when that row or its date is missing.
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery
                                    (@"SELECT  execution_date
                                                           FROM  collection_info
                                                           WHERE execution_type = 5");

            if (dt != null && dt.Rows.Count > 0 && !(dt.Rows[0]["execution_date"] is System.DBNull))
            {
                DateTime coolCollectionDateTime = DateTime.Parse(dt.Rows[0].Field<string>("execution_date"));
                // DateTime.Parse reads the stored text in the current culture, and "g" formats it
                // as the culture's short date and time.
                dashboardData.TimestampText = string.Format(Constant.DASHBOARD_TIMESTAMP_TEXT, coolCollectionDateTime.ToString("g"));
            }
            dashboardData.MeshFlg = true; 
            dashboardData.TitleVisibleFlg = true; 
            dashboardData.TimestampVisibleFlg = true;
        }

        //　まとめ画面を削除する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void AllRemoveTab()
        {
            // Resets to an empty workspace: new empty collections, an empty current tab and
            // selection, tab ids restarting at 1, the graph panel list selected and the split
            // container hidden. Book is left as it is.
            SelectedPanel = new PanelData();
            CurrentTab = new DashboardData();
            _lastSelectedPanel = new PanelData();
            MultipleSelectedPanels = new List<PanelData>();
            Dashboards = new ObservableCollection<DashboardData>();
            Panels = new ObservableCollection<PanelData>();

            // Both selects the graph list, so CreateData afterwards lists graph panels.
            ChangeGraphPanelListVisible(SplitPanelVisibility.Both); ;
            DashboardModel.SplitContainerControlVisible = false;
            _dashboardId = 1;
        }


        //　まとめ画面を削除する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void RemoveTab()
        {
            // Removes the current tab and its panels, then closes the gap. Tabs and panels with a
            // higher id, and tabs with a higher display index, move down by one, and _dashboardId
            // drops by one. Example: tabs 1, 2, 3 with 2 removed leave ids 1 and 2, panels of the
            // old tab 3 now belong to tab 2, and the next new tab gets 3. CurrentTab is not
            // reassigned here.
            int selectedTabIndex = CurrentTab.DisplayIndex;
            int selectedId = CurrentTab.Id;

            Dashboards.Remove(CurrentTab);

            // Panels to remove are gathered first, because removing from Panels while enumerating
            // it would throw.
            List<PanelData> removePanelList = new List<PanelData>();
            foreach (PanelData data in Panels)
            {
                if (data.DashboardId == selectedId)
                {
                    removePanelList.Add(data);
                }
            }

            foreach (PanelData data in removePanelList)
            {
                Panels.Remove(data);
            }

            // Panels of later tabs follow their tab's id shift, keeping DashboardId equal to the
            // renumbered DashboardData.Id.
            foreach (PanelData data in Panels)
            {
                if (data.DashboardId > selectedId)
                {
                    data.DashboardId--;
                }
            }

            foreach (DashboardData data in Dashboards)
            {
                if (data.DisplayIndex > selectedTabIndex)
                {
                    data.DisplayIndex--;
                }

                if (data.Id > selectedId)
                {
                    data.Id--;
                }
            }

            _dashboardId--;
        }

        //　ダッシュボードサイズを変更する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeSize(string size)
        {
            // size is "WidthxHeight", for example "1920x1080". The board gets that size minus the
            // tab control's width and height, and GetDashboardSizeString adds them back, so the
            // same string round-trips.
            string[] subSize = size.Split('x');
            CurrentTab.BoardWidth = Convert.ToInt32(subSize[0]) - Constant.TAB_CONTROLL_WIDTH;
            CurrentTab.BoardHeight = Convert.ToInt32(subSize[1]) - Constant.TAB_CONTROLL_HEIGHT;

            // サイズ選択コンボボックスの内容を更新
            DashboardModel.SizeChangeComboBoxEditValue = size;
        }

        public string GetDashboardSizeString()
        {
            // Builds the same "WidthxHeight" form that ChangeSize parses.
            int w = 0;
            int h = 0;
            GetDashboardSize(out w, out h);
            return w.ToString() + "x" + h.ToString();
        }

        public void GetDashboardSize(out int width, out int height)
        {
            // Inverse of ChangeSize's subtraction.
            width = CurrentTab.BoardWidth + Constant.TAB_CONTROLL_WIDTH;
            height = CurrentTab.BoardHeight + Constant.TAB_CONTROLL_HEIGHT;
        }

        //　表示ダッシュボードの背景画像を変更する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeBackImage(Image image)
        {
            // The tab owns its background. The old image is disposed before a new one is stored,
            // and a null argument just disposes and clears it.
            if (image != null)
            {
                if (CurrentTab.BackImage != null)
                {
                    CurrentTab.BackImage.Dispose();
                    CurrentTab.BackImage = null;
                }
                CurrentTab.BackImage = image;
            }
            else
            {
                if (CurrentTab.BackImage != null)
                {
                    CurrentTab.BackImage.Dispose();
                    CurrentTab.BackImage = null;
                }
            }
        }

        //　メッシュを一時表示無しにする
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void AllMeshVisibleFalse()
        {
            // Hides the mesh on every tab. Calling SaveMeshVisible before and RestoreMeshVisible
            // after brings the previous flags back.
            foreach (DashboardData data in Dashboards)
            {
                data.MeshFlg = false;
            }
        }

        //　メッシュ表示状態を保持する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void SaveMeshVisible()
        {
            // Snapshot by position in Dashboards.
            _tmpMeshVisible = new bool[Dashboards.Count];
            for (int i = 0; i < Dashboards.Count; i++)
            {
                _tmpMeshVisible[i] = Dashboards[i].MeshFlg;
            }
        }

        //　メッシュ表示状態を復元する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void RestoreMeshVisible()
        {
            // Must follow SaveMeshVisible, with Dashboards still holding at least as many tabs in
            // the same order, because flags are matched by index.
            for (int i = 0; i < _tmpMeshVisible.Count(); i++)
            {
                Dashboards[i].MeshFlg = _tmpMeshVisible[i];
            }
        }

        //　タイトルを一時表示無しにする
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void AllTitleVisibleFalse()
        {
            // Hides the title on every tab; SaveTitleVisible and RestoreTitleVisble bracket it.
            foreach (DashboardData data in Dashboards)
            {
                data.TitleVisibleFlg = false;
            }
        }

        //　タイトル表示状態を保持する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void SaveTitleVisible()
        {
            // Title snapshot by position in Dashboards.
            _tmpTitleVisible = new bool[Dashboards.Count];
            for (int i = 0; i < Dashboards.Count; i++)
            {
                _tmpTitleVisible[i] = Dashboards[i].TitleVisibleFlg;
            }
        }

        //　タイトル表示状態を復元する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void RestoreTitleVisble()
        {
            // Same ordering rule as RestoreMeshVisible: SaveTitleVisible first, with unchanged tab
            // positions.
            for (int i = 0; i < _tmpTitleVisible.Count(); i++)
            {
                Dashboards[i].TitleVisibleFlg = _tmpTitleVisible[i];
            }
        }

        //　タイムスタンプ表示データを更新する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void UpdateTimeStampData()
        {
            // Writes the latest collection time into every tab's timestamp text, formatted with
            // Constant.DASHBOARD_TIMESTAMP_TEXT and the culture's short date-time pattern. When
            // the row or the date is missing, every text stays as it was.
            DataTable dt = SQLiteDBAccess.Instance.ExecuteQuery
                        (@"SELECT  execution_date
                                                           FROM  collection_info
                                                           WHERE execution_type = 5");

            if (dt != null && dt.Rows.Count > 0 && !(dt.Rows[0]["execution_date"] is System.DBNull))
            {
                DateTime coolCollectionDateTime = DateTime.Parse(dt.Rows[0].Field<string>("execution_date"));
                foreach (DashboardData dasData in Dashboards)
                {
                    dasData.TimestampText = string.Format(Constant.DASHBOARD_TIMESTAMP_TEXT, coolCollectionDateTime.ToString("g"));
                }
            }

            if (dt != null)
            {
                dt.Dispose();
            }

        }

        //　表示更新タイマーの処理を受け付けられるか確認する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　0 ：更新可
    　　//　DASHBOARD_VIEWMODEL_NOT_INITIALIZED：ダッシュボード未読込
    　　//---------------------------------------------
        public int UpdateDashboardTimerEvent()
        {
            // Returns the not-initialized code after Close, before any tab exists, or without a
            // current tab; otherwise returns 0.
            if (Dashboards == null || Dashboards.Count == 0 || CurrentTab == null)
            {
                return Constant.DASHBOARD_VIEWMODEL_NOT_INITIALIZED;
            }
            return 0;
        }

        //　表示設定メニューを設定する
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeRibbonPageVisible()
        {
            // The layout and display ribbon pages appear only with an open book, meaning a
            // non-null Book with a non-zero Id.
            if (Book == null || Book.Id == 0)
            {
                DashboardModel.LayoutRibbonPageVisible = false;
                DashboardModel.DisplayRibbonPageVisible = false;
            }
            else
            {
                DashboardModel.LayoutRibbonPageVisible = true;
                DashboardModel.DisplayRibbonPageVisible = true;
            }
        }

        //　ファイル操作ボタン活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
        //　（なし）
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeFileButtonEnabled()
        {
            // The open, delete and setting buttons depend on whether any book exists in storage.
            // The ribbon buttons depend on Book: none with no book, all but overwrite when Id is
            // -1, and all otherwise.
            DataTable dt = SQLiteDBAccess.SettingInstance.ExecuteQuery
                ("SELECT COUNT(id) AS book_count\r\n" +
                 "                                                      FROM dashboard_book");

            // The query always returns one row. A failed query returns null, which counts as no
            // books.
            if (Convert.ToInt32(dt?.Rows[0]["book_count"]) > 0)
            {
                ChangeFileButtonEnabled(true, true, true);
            }
            else
            {
                ChangeFileButtonEnabled(false, false, false);
            }
            
            if (Book == null || Book.Id == 0)
            {
                ChangeRibbonButtonEnabled(false, false, false, false);
            }
            else if (Book != null && Book.Id == -1)
            {
                ChangeRibbonButtonEnabled(true, true, true, false);
            }
            else
            {
                ChangeRibbonButtonEnabled(true, true, true, true);
            }
        }

        //　ファイル操作ボタン活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　openButtonEnabled：開くボタン
    　　//　deleteButtonEnabled：削除ボタン
    　　//　settingButtonEnabled：実行ボタン
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------

        private void ChangeFileButtonEnabled(bool openButtonEnabled, bool deleteButtonEnabled, bool settingButtonEnabled)
        {
            // Writes the three file buttons' enabled states into DashboardModel.
            DashboardModel.OpenButtonEnabled = openButtonEnabled;                 //　開くボタン
            DashboardModel.DeleteButtonEnabled = deleteButtonEnabled;             //　削除ボタン
            DashboardModel.SettingButtonEnabled = settingButtonEnabled;           //　実行ボタン
        }

        //　リボンバーの操作ボタン活性/非活性を切り替える
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　closeButtonEnabled：閉じボタン有効/無効
    　　//　saveButtonEnabled：要約画面データ更新ボタン有効/無効
    　　//　htmlExportButtonEnabled：HTML形式で出力ボタン有効/無効
    　　//  orverwriteSaveButtonEnabled：上書き保存有効/無効
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        private void ChangeRibbonButtonEnabled(bool closeButtonEnabled
            , bool saveButtonEnabled, bool htmlExportButtonEnabled
            , bool orverwriteSaveButtonEnabled)
        {
            // Writes the four ribbon buttons' enabled states into DashboardModel.
            DashboardModel.CloseButtonEnabled = closeButtonEnabled;                   //　閉じる
            DashboardModel.SaveButtonEnabled = saveButtonEnabled;                 //　要約画面データ更新
            DashboardModel.HtmlExportButtonEnabled = htmlExportButtonEnabled;     //　HTML形式で出力
            DashboardModel.OrverwriteSaveButtonEnabled = orverwriteSaveButtonEnabled;//　上書き保存
        }

        //　診断結果パネル 設定情報を表示する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visibleMode：パネルの表示状態
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeDiagnosisPanelListVisible(SplitPanelVisibility visibleMode)
        {
            // Both shows the list with the diagnosis button pressed. Panel2 hides it with both
            // buttons up. Other values change only the split visibility. CreateData reads
            // DiagnosisPanelButtonDownStatus to choose the list contents.
            DashboardModel.SplitContainerControlPanelVisible = visibleMode;
            if (visibleMode == SplitPanelVisibility.Both)
            {
                //　パネルを表示
                DashboardModel.GraphPanelButtonDownStatus = false;
                DashboardModel.DiagnosisPanelButtonDownStatus = true;
            }
            else if (visibleMode == SplitPanelVisibility.Panel2)
            {
                //　パネルの非表示/非表示
                DashboardModel.GraphPanelButtonDownStatus = false;
                DashboardModel.DiagnosisPanelButtonDownStatus = false;
            }
        }

        //　グラフパネル 設定情報を表示する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　visibleMode：パネルの表示状態
    　　//　＜戻り値＞
    　　//　（なし）
    　　//---------------------------------------------
        public void ChangeGraphPanelListVisible(SplitPanelVisibility visibleMode)
        {
            // Graph counterpart: Both presses the graph button instead, which keeps CreateData on
            // CreateGraphData.
            DashboardModel.SplitContainerControlPanelVisible = visibleMode;
            if (visibleMode == SplitPanelVisibility.Both)
            {
                //　パネルを表示
                DashboardModel.GraphPanelButtonDownStatus = true;
                DashboardModel.DiagnosisPanelButtonDownStatus = false;
            }
            else if (visibleMode == SplitPanelVisibility.Panel2)
            {
                //　パネルの非表示/非表示
                DashboardModel.GraphPanelButtonDownStatus = false;
                DashboardModel.DiagnosisPanelButtonDownStatus = false;
            }
        }

        //　診断結果画面から、パネル情報名称を持ってくる
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　
    　　//　＜戻り値＞
    　　//　パネル情報テーブル
    　　//---------------------------------------------
        public DataTable CreateDiagnosisData()
        {
            // Builds a three-column grid table (number, diagnosis panel title, update time) from
            // the diagnosis store's panel_data rows in id order. Returns null when the query
            // fails.
            DataTable table = new DataTable();
            table.Columns.Add(Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE, Type.GetType("System.Int32"));
            table.Columns.Add(ConstantAI.DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT, Type.GetType("System.String"));
            table.Columns.Add(Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE, Type.GetType("System.DateTime"));

            DataTable dataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT
                                                             id
                                                            ,type
                                                            ,update_datetime
                                                            ,title
                                                            ,line_id
                                                            ,original_from_date
                                                            ,original_to_date
                                                            ,worst_type
                                                            ,energyloss_type
                                                            ,thsh_startup
                                                            ,thsh_shutdown
                                                            ,thsh_util_startup
                                                            ,thsh_util_shutdown
                                                            ,thsh_onrate
                                                            ,thsh_spcon
                                                            ,factor_evtype
                                                            ,box_factor_cat
                                                            ,kaizen_from_date2
                                                            ,kaizen_to_date2
                                                            ,legend_position
                                                            ,legend_visible
                                                            ,kaizen_factor_evtype
                                                            ,startup_visible
                                                            ,shutdown_visible
                                                            ,utilstartup_visible
                                                            ,utilshutdown_visible
                                                            ,onrate_visible
                                                            ,spcon_visible
                                                            ,stoppower_visible
                                                            ,utiloffpower_visible
                                                            ,breaktimepower_visible
                                                            ,utilbreaktimepower_visible
                                                        FROM  panel_data
                                                        ORDER BY id");

            if (dataTable == null)
            {
                return null;
            }

            int rowCnt = dataTable.Rows.Count;
            // One grid row per result row, filled by index, so grid row i always matches result
            // row i.
            for (int i = 0; i < rowCnt; i++)
            {
                table.Rows.Add();
                table.Rows[i][Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE] = Convert.ToInt32(dataTable.Rows[i]["id"]);
                table.Rows[i][ConstantAI.DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT] = dataTable.Rows[i].Field<string>("title"); ;
                table.Rows[i][Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE] = dataTable.Rows[i].Field<string>("update_datetime"); ;
            }

            return table;
        }

        //　データを作成する
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　
    　　//　＜戻り値＞
    　　//　パネル情報テーブル
    　　//---------------------------------------------
        public DataTable CreateData()
        {
            // ここで診断パネルになっているか、判定する。
            if (DashboardModel.DiagnosisPanelButtonDownStatus == false)
            {
                // Unless the diagnosis button is down, graph panels are listed.
                return CreateGraphData();
            }
            else
            {
                return CreateDiagnosisData();
            }
        }

        //　グラフ画面からパネル情報名称を持ってくる
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　
    　　//　＜戻り値＞
    　　//　パネル情報テーブル
    　　//---------------------------------------------
        public DataTable CreateGraphData()
        {
            // Same grid shape as CreateDiagnosisData, filled from the settings store's panel_data
            // with panel_name as the name column.
            DataTable table = new DataTable();
            table.Columns.Add(Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE, Type.GetType("System.Int32"));
            table.Columns.Add(Constant.DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT, Type.GetType("System.String"));
            table.Columns.Add(Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE, Type.GetType("System.DateTime"));

            DataTable dataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
                     (@"SELECT
                                                     id
                                                    ,panel_name
                                                    ,update_datetime
                                            FROM  panel_data");

            if (dataTable == null)
            {
                return null;
            }

            int rowCnt = dataTable.Rows.Count;
            for (int i = 0; i < rowCnt; i++)
            {
                table.Rows.Add();
                table.Rows[i][Constant.DASHBOARD_GRID_HEADER_NUMBER_TITLE] = Convert.ToInt32(dataTable.Rows[i]["id"]);
                table.Rows[i][Constant.DASHBOARD_GRID_HEADER_GRAPHPANEL_NAME_TEXT] = dataTable.Rows[i].Field<string>("panel_name"); ;
                table.Rows[i][Constant.DASHBOARD_GRID_HEADER_UPDATE_TITLE] = dataTable.Rows[i].Field<string>("update_datetime"); ;
            }

            return table;
        }

        //　診断結果情報を読み込む
        //---------------------------------------------
        //　＜引数＞
        //　(なし)
        //　＜戻り値＞
        //　0：正常終了, -1：異常
        //---------------------------------------------
        public int SetDiagnosisPanelListData()
        {
            // Replaces GraphPanelList with panel templates built from the diagnosis store's
            // panel_data rows. Returns -1, leaving GraphPanelList empty, when the query fails.
            GraphPanelList = new List<PanelData>();

            _graphPanelDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery
                                                            (@"SELECT
                                                             id
                                                            ,type
                                                            ,update_datetime
                                                            ,title
                                                            ,line_id
                                                            ,original_from_date
                                                            ,original_to_date
                                                            ,worst_type
                                                            ,energyloss_type
                                                            ,thsh_startup
                                                            ,thsh_shutdown
                                                            ,thsh_util_startup
                                                            ,thsh_util_shutdown
                                                            ,thsh_onrate
                                                            ,thsh_spcon
                                                            ,factor_evtype
                                                            ,box_factor_cat
                                                            ,kaizen_from_date2
                                                            ,kaizen_to_date2
                                                            ,legend_position
                                                            ,legend_visible
                                                            ,kaizen_factor_evtype
                                                            ,startup_visible
                                                            ,shutdown_visible
                                                            ,utilstartup_visible
                                                            ,utilshutdown_visible
                                                            ,onrate_visible
                                                            ,spcon_visible
                                                            ,stoppower_visible
                                                            ,utiloffpower_visible
                                                            ,breaktimepower_visible
                                                            ,utilbreaktimepower_visible
                                                        FROM  panel_data
                                                        ORDER BY id");

            if (_graphPanelDataTable == null)
            {
                return -1;
            }

            foreach (DataRow row in _graphPanelDataTable.Rows)
            {
                PanelData panelData = new PanelData();
                panelData.PanelId = Convert.ToInt32(row["id"]);
                panelData.PanelTitle = row.Field<string>("title");
                panelData.PanelType = Convert.ToInt32(row["type"]);
                // update_datetime, original_from_date and original_to_date must be non-NULL,
                // because DateTime.Parse throws on null.
                panelData.UpdateDateTime = DateTime.Parse(row.Field<string>("update_datetime"));

                //ここからしたのコードは診断結果パネルを作り直す場合に使う
                panelData.LineId = Convert.IsDBNull(row["line_id"]) ? 0 : Convert.ToInt32(row["line_id"]);
                panelData.OriginalFromDate = DateTime.Parse(row.Field<string>("original_from_date"));
                panelData.OriginalToDate = DateTime.Parse(row.Field<string>("original_to_date"));

                // The NULL defaults match SetDiagnosisPanelData: VARIATION_ORDER, EMPHASIS5,
                // EV_TYPE_1, ALL, TOP, a hidden legend and VISIBLE flags.
                panelData.WorstType = Convert.IsDBNull(row["worst_type"]) ? PanelData.Worst_Type.VARIATION_ORDER
                    : (PanelData.Worst_Type)Enum.ToObject(typeof(PanelData.Worst_Type), Convert.ToInt32(row["worst_type"]));

                panelData.EnergylossType = Convert.IsDBNull(row["energyloss_type"]) ? PanelData.Energyloss_Type.EMPHASIS5
                    : (PanelData.Energyloss_Type)Enum.ToObject(typeof(PanelData.Energyloss_Type), Convert.ToInt32(row["energyloss_type"]));

                panelData.ThshStartup = !Convert.IsDBNull(row["thsh_startup"]) ? new decimal?(Convert.ToDecimal(row["thsh_startup"])) : default(decimal?);
                panelData.ThshShutdown = !Convert.IsDBNull(row["thsh_shutdown"]) ? new decimal?(Convert.ToDecimal(row["thsh_shutdown"])) : default(decimal?);
                panelData.ThshUtilStartup = !Convert.IsDBNull(row["thsh_util_startup"]) ? new decimal?(Convert.ToDecimal(row["thsh_util_startup"])) : default(decimal?);
                panelData.ThshUtilShutdown = !Convert.IsDBNull(row["thsh_util_shutdown"]) ? new decimal?(Convert.ToDecimal(row["thsh_util_shutdown"])) : default(decimal?);
                panelData.ThshOnrate = !Convert.IsDBNull(row["thsh_onrate"]) ? new decimal?(Convert.ToDecimal(row["thsh_onrate"])) : default(decimal?);
                panelData.ThshSpcon = !Convert.IsDBNull(row["thsh_spcon"]) ? new decimal?(Convert.ToDecimal(row["thsh_spcon"])) : default(decimal?);

                panelData.FactorEvType = Convert.IsDBNull(row["factor_evtype"]) ? PanelData.Ev_Type.EV_TYPE_1
                    : (PanelData.Ev_Type)Enum.ToObject(typeof(PanelData.Ev_Type), Convert.ToInt32(row["factor_evtype"]));

                panelData.BoxFactorCat = Convert.IsDBNull(row["box_factor_cat"]) ? PanelData.Category.ALL
                    : (PanelData.Category)Enum.ToObject(typeof(PanelData.Category), Convert.ToInt32(row["box_factor_cat"]));

                panelData.KaizenFromDate2 = string.IsNullOrEmpty(row.Field<string>("kaizen_from_date2")) ? new DateTime() : DateTime.Parse(row.Field<string>("kaizen_from_date2"));
                panelData.KaizenToDate2 = string.IsNullOrEmpty(row.Field<string>("kaizen_to_date2")) ? new DateTime() : DateTime.Parse(row.Field<string>("kaizen_to_date2"));

                panelData.Legend = Convert.IsDBNull(row["legend_position"]) ? PanelData.LegendPosition.TOP
                    : (PanelData.LegendPosition)Enum.ToObject(typeof(PanelData.LegendPosition), Convert.ToInt32(row["legend_position"]));
                panelData.LegendTop = false;
                panelData.LegendBottom = false;
                panelData.LegendRight = false;
                panelData.LegendLeft = false;

                if (panelData.Legend == PanelData.LegendPosition.TOP)
                {
                    panelData.LegendTop = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.BOTTOM)
                {
                    panelData.LegendBottom = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.RIGHT)
                {
                    panelData.LegendRight = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.LEFT)
                {
                    panelData.LegendLeft = true;
                }

                PanelData.Visible legendvisible;
                if (Convert.IsDBNull(row["legend_visible"]))
                {
                    legendvisible = PanelData.Visible.HIDDEN;
                }
                else
                {
                    legendvisible = (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), row["legend_visible"]);
                }

                if (legendvisible == PanelData.Visible.VISIBLE)
                {
                    panelData.LegendExist = DefaultBoolean.True;
                    panelData.LegendOn = true;
                    panelData.LegendOff = false;
                }
                else
                {
                    panelData.LegendExist = DefaultBoolean.False;
                    panelData.LegendOn = false;
                    panelData.LegendOff = true;
                }

                panelData.KaizenFactorEvtype = Convert.IsDBNull(row["kaizen_factor_evtype"]) ? PanelData.Ev_Type.EV_TYPE_1
                    : (PanelData.Ev_Type)Enum.ToObject(typeof(PanelData.Ev_Type), Convert.ToInt32(row["kaizen_factor_evtype"]));

                panelData.StartupVisible = Convert.IsDBNull(row["startup_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["startup_visible"]));

                panelData.ShutdownVisible = Convert.IsDBNull(row["shutdown_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["shutdown_visible"]));

                panelData.UtilStartupVisible = Convert.IsDBNull(row["utilstartup_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["utilstartup_visible"]));

                panelData.UtilShutdownVisible = Convert.IsDBNull(row["utilshutdown_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["utilshutdown_visible"]));

                panelData.OnrateVisible = Convert.IsDBNull(row["onrate_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["onrate_visible"]));

                panelData.SpconVisible = Convert.IsDBNull(row["spcon_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["spcon_visible"]));

                panelData.StopPowerVisible = Convert.IsDBNull(row["stoppower_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["stoppower_visible"]));

                panelData.UtilOffPowerVisible = Convert.IsDBNull(row["utiloffpower_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["utiloffpower_visible"]));

                panelData.BreaktimePowerVisible = Convert.IsDBNull(row["breaktimepower_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["breaktimepower_visible"]));

                panelData.UtilBreaktimePowerVisible = Convert.IsDBNull(row["utilbreaktimepower_visible"]) ? PanelData.Visible.VISIBLE
                    : (PanelData.Visible)Enum.ToObject(typeof(PanelData.Visible), Convert.ToInt32(row["utilbreaktimepower_visible"]));

                // Position, size and fonts are not read for these templates.
                GraphPanelList.Add(panelData);
            }

            return 0;
        }

        //　グラフパネル情報を読み込む
    　　//---------------------------------------------
    　　//　＜引数＞
    　　//　
    　　//　＜戻り値＞
    　　//　0：正常終了, -1：異常
    　　//---------------------------------------------
        public int SetGraphPanelListData()
        {
            // Replaces GraphPanelList with graph panel templates from the settings store's
            // panel_data, each with its series from panel_point. Returns -1 if either query fails,
            // with GraphPanelList left empty.
            GraphPanelList = new List<PanelData>();

            //グラフパネル情報を取得
            _graphPanelDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            (@"SELECT
                                                     id
                                                    ,panel_name
                                                    ,update_datetime
                                                    ,graph_title
                                                    ,graph_title_visible
                                                    ,graph_name
                                                    ,graph_type
                                                    ,axis_x
                                                    ,axis_y
                                                    ,display_interval
                                                    ,from_date1
                                                    ,to_date1
                                                    ,from_date2
                                                    ,to_date2
                                                    ,from_date3
                                                    ,to_date3
                                                    ,exist_date1
                                                    ,exist_date2
                                                    ,exist_date3
                                                    ,agg_year_start
                                                    ,agg_year_end
                                                    ,agg_month_start
                                                    ,agg_month_end
                                                    ,agg_day_start
                                                    ,agg_day_end
                                                    ,histogram_division
                                                    ,legend_position
                                                    ,legend_visible
                                                    ,extraction_dayofweeks
                                                    ,color_pallete_index
                                                    ,color_pallete_name
                                            FROM  panel_data");

            // パネル系列情報を取得
            _pointDataTable = SQLiteDBAccess.SettingInstance.ExecuteQuery
            (@"SELECT
                                                     panel_data_id
                                                    ,point_id
                                                    ,low_system_id
                                                    ,name
                                                    ,graph_type
                                                    ,graph_color_rgb
                                                    ,graph_pattern
                                                    ,axis
                                            FROM panel_point");

            // グラフパネル情報、パネル系列情報取得チェック
            if (_graphPanelDataTable == null || _pointDataTable == null)
            {
                // Either missing table stops the method before any template is built.
                return -1;
            }

            foreach (DataRow row in _graphPanelDataTable.Rows)
            {
                PanelData panelData = new PanelData();
                panelData.PanelId = Convert.ToInt32(row["id"]);
                panelData.PanelName = row.Field<string>("panel_name");
                panelData.UpdateDateTime = DateTime.Parse(row.Field<string>("update_datetime"));

                // graph_name goes into PanelTitle and graph_title into GraphTitle.
                // graph_title_visible drives the title pair and must be non-NULL for Field<bool>.
                panelData.PanelTitle = row.Field<string>("graph_name");
                panelData.GraphTitle = row.Field<string>("graph_title");
                panelData.PanelTitleVisible = row.Field<bool>("graph_title_visible");
                if (panelData.PanelTitleVisible)
                {
                    panelData.PanelTitleOn = true;
                    panelData.PanelTitleOff = false;
                }
                else
                {
                    panelData.PanelTitleOn = false;
                    panelData.PanelTitleOff = true;
                }

                panelData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(row["graph_type"]));
                panelData.AxisX = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(row["axis_x"]));
                panelData.AxisY = (PanelData.Axis)Enum.ToObject(typeof(PanelData.Axis), Convert.ToInt32(row["axis_y"]));

                panelData.DisplayInterval = (PanelData.Interval)Enum.ToObject(typeof(PanelData.Interval), Convert.ToInt32(row["display_interval"]));

                panelData.FromDate1 = DateTime.Parse(row.Field<string>("from_date1"));
                panelData.ToDate1 = DateTime.Parse(row.Field<string>("to_date1"));
                panelData.FromDate2 = DateTime.Parse(row.Field<string>("from_date2"));
                panelData.ToDate2 = DateTime.Parse(row.Field<string>("to_date2"));
                panelData.FromDate3 = DateTime.Parse(row.Field<string>("from_date3"));
                panelData.ToDate3 = DateTime.Parse(row.Field<string>("to_date3"));
                // Templates have no separate original range, so from_date1 and to_date1 serve as
                // one.
                panelData.OriginalFromDate = DateTime.Parse(row.Field<string>("from_date1"));
                panelData.OriginalToDate = DateTime.Parse(row.Field<string>("to_date1"));
                panelData.ExistDate1 = row.Field<bool?>("exist_date1") ?? true;
                panelData.ExistDate2 = row.Field<bool?>("exist_date2") ?? true;
                panelData.ExistDate3 = row.Field<bool?>("exist_date3") ?? true;

                panelData.ColorPaletteName = row.Field<string>("color_pallete_name");
                // Same year-1 packing as SetPanelData: Month, Day and Hour carry the year, month
                // and day start values.
                panelData.AggStartDate = new DateTime(1, Convert.ToInt32(row["agg_year_start"]), Convert.ToInt32(row["agg_month_start"]), Convert.ToInt32(row["agg_day_start"]), 0, 0, 0);
                panelData.AggEndDate = new DateTime(1, Convert.ToInt32(row["agg_year_end"]), Convert.ToInt32(row["agg_month_end"]), Convert.ToInt32(row["agg_day_end"]), 0, 0, 0);

                panelData.DivisionNumber = (PanelData.Division)Enum.ToObject(typeof(PanelData.Division), Convert.ToInt32(row["histogram_division"]));

                panelData.Legend = (PanelData.LegendPosition)Enum.ToObject(typeof(PanelData.LegendPosition), Convert.ToInt32(row["legend_position"]));
                panelData.LegendTop = false;
                panelData.LegendBottom = false;
                panelData.LegendRight = false;
                panelData.LegendLeft = false;
                if (panelData.Legend == PanelData.LegendPosition.TOP)
                {
                    panelData.LegendTop = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.BOTTOM)
                {
                    panelData.LegendBottom = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.RIGHT)
                {
                    panelData.LegendRight = true;
                }
                else if (panelData.Legend == PanelData.LegendPosition.LEFT)
                {
                    panelData.LegendLeft = true;
                }

                if (row.Field<bool?>("legend_visible") ?? true)
                {
                    panelData.LegendExist = DefaultBoolean.True;
                    panelData.LegendOn = true;
                    panelData.LegendOff = false;
                }
                else
                {
                    panelData.LegendExist = DefaultBoolean.False;
                    panelData.LegendOn = false;
                    panelData.LegendOff = true;
                }

                string dayofWeekes = row.Field<string>("extraction_dayofweeks");
                List<DayOfWeek> dayOfWeekes = new List<DayOfWeek>();
                // Same comma-separated DayOfWeek parsing as SetPanelData; the column must not be
                // NULL.
                if (dayofWeekes.Length > 0)
                {
                    foreach (string dayOfWeek in dayofWeekes.Split(','))
                    {
                        dayOfWeekes.Add((DayOfWeek)Convert.ToInt32(dayOfWeek));
                    }
                }
                panelData.ExtractionDayOfWeekList = dayOfWeekes;

                // Scans every point row for each panel and matches on panel_data_id, so series
                // keep the table's row order. PointList is added to directly, so a new PanelData
                // starts with a list.
                for (int i = 0; i < _pointDataTable.Rows.Count; i++)
                {
                    if (Convert.ToInt32(_pointDataTable.Rows[i]["panel_data_id"]) == panelData.PanelId)
                    {
                        int parentId = int.Parse(_pointDataTable.Rows[i]["low_system_id"].ToString());
                        int id = int.Parse(_pointDataTable.Rows[i]["point_id"].ToString());
                        PointInfo pointInfo = new PointInfo(parentId, id);
                        // Unlike SetPointData, each series is built from a PointInfo filled by
                        // FillInfo(false) rather than from bare ids.
                        pointInfo.FillInfo(false);

                        PanelData.PointData pointData = new PanelData.PointData(pointInfo);
                        pointData.Graph = (PanelData.GraphType)Enum.ToObject(typeof(PanelData.GraphType), Convert.ToInt32(_pointDataTable.Rows[i]["graph_type"]));
                        pointData.Color = AppUtils.ColorWithARGB(Convert.ToInt32(_pointDataTable.Rows[i]["graph_color_rgb"]));
                        pointData.Pattern = Convert.ToInt32(_pointDataTable.Rows[i]["graph_pattern"]);
                        pointData.Axis = Convert.ToInt32(_pointDataTable.Rows[i]["axis"]);
                        // Template series start checked, as loaded series do in SetPointData.
                        pointData.Check = true;

                        panelData.PointList.Add(pointData);
                    }
                }
                GraphPanelList.Add(panelData);
            }

            return 0;
        }

        //　パネルで使用されている系列情報は常に最新情報で更新をかける。
        public void UpdateValidInDB()
        {
            // Rebuilds every series of every panel in Panels and GraphPanelList from a freshly
            // filled PointInfo. Only the graph type, colour, pattern, axis and check state are
            // carried over, so every other point property comes from the new PointInfo.
            // GraphPanelList must be filled first.
            foreach (PanelData panelData in Panels)
            {
                List<PanelData.PointData> listPD = new List<PanelData.PointData>();
                foreach (PanelData.PointData pd in panelData.PointList)
                {
                    PointInfo pi = new PointInfo(pd.ParentId, pd.Id);
                    pi.FillInfo(false);
                    PanelData.PointData pointData = new PanelData.PointData(pi);
                          
                    pointData.Graph = pd.Graph;
                    pointData.Color = pd.Color;
                    pointData.Pattern = pd.Pattern;
                    pointData.Axis = pd.Axis;
                    // These five display settings are the only ones carried over from the old
                    // series.
                    pointData.Check = pd.Check;

                    listPD.Add(pointData);
                }
                panelData.PointList = listPD;
            }
            // Templates get the same rebuild, so insertion from GraphPanelList uses the refreshed
            // point information.
            foreach (PanelData panelData in GraphPanelList)
            {
                List<PanelData.PointData> listPD = new List<PanelData.PointData>();
                foreach (PanelData.PointData pd in panelData.PointList)
                {
                    PointInfo pi = new PointInfo(pd.ParentId, pd.Id);
                    pi.FillInfo(false);
                    PanelData.PointData pointData = new PanelData.PointData(pi);

                    pointData.Graph = pd.Graph;
                    pointData.Color = pd.Color;
                    pointData.Pattern = pd.Pattern;
                    pointData.Axis = pd.Axis;
                    pointData.Check = pd.Check;

                    listPD.Add(pointData);
                }
                panelData.PointList = listPD;
            }
        }
    }
}

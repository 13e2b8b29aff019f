/*
 * Holds every setting of one dashboard panel: graph layout, KPI card appearance, and diagnosis
 * options, along with the enums and panel-type constants those settings use. Most properties
 * follow one pattern. The setter compares the new value with its backing field, returns early if
 * they are equal, and otherwise stores the value and passes the property's name to
 * NotifyPropertyChanged from the base class. A few setters and auto-properties skip that call. The
 * nested PointData class holds per-series settings with the same pattern, and the panel keeps them
 * in PointList. Clone makes a shallow copy, so the copy and the original share the lists, fonts,
 * pens, images and tables they refer to.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using EdgeApp.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;

namespace EdgeApp
{
    /// <summary>
    /// 帳票データクラス
    /// </summary>
    public class PanelData : NotifyPropertyChangeBase
    {
        /// <summary>
        /// 点検対象種別
        /// </summary>
        public enum Worst_Type
        {
            /// <summary>
            /// 変動順位
            /// </summary>
            VARIATION_ORDER = 0,
            /// <summary>
            /// 損失合計順位（5大ロス）
            /// </summary>
            TOTAL_ORDER_EMPHASIS5 = 1,
            /// <summary>
            /// 損失合計順位（基本3アイテム）
            /// </summary>
            TOTAL_ORDER_BASIC3 = 2
        }

        /// <summary>
        /// 損失アイテム種別
        /// </summary>
        public enum Energyloss_Type
        {
            /// <summary>
            /// 5大ロス
            /// </summary>
            EMPHASIS5 = 0,
            /// <summary>
            /// 基本3アイテム
            /// </summary>
            BASIC3 = 1,
        }

        /// <summary>
        /// 要因EV種別
        /// </summary>
        public enum Ev_Type
        {
            // 未設定時の既定値
            EV_TYPE_1 = 1,
            /// <summary>
            /// 立上り時間
            /// </summary>
            STARTUP = 1,
            /// <summary>
            /// 立下り時間
            /// </summary>
            SHUTDOWN = 2,
            /// <summary>
            /// 実働立上り時間
            /// </summary>
            UTIL_STARTUP = 3,
            /// <summary>
            /// 実働立下り時間
            /// </summary>
            UTIL_SHUTDOWN = 4,
            /// <summary>
            /// 稼働率
            /// </summary>
            ONRATE = 5,
            /// <summary>
            /// 自動運転率
            /// </summary>
            SPCON = 6,
            /// <summary>
            /// 停止ロス量
            /// </summary>
            STOP_POWER = 10,
            /// <summary>
            /// 実働外電力ロス量
            /// </summary>
            UTILOFF_POWER = 11,
            /// <summary>
            /// 休憩時間外電力ロス量
            /// </summary>
            BREAKTIME_POWER = 12,
            /// <summary>
            /// 実働時間外電力ロス量
            /// </summary>
            UTIL_BREAKTIME_POWER = 13
        }

        // パネル種別
        public const int WORST_RANKING = 10;
        /// <summary>
        /// DIAGNOSIS_FIRST has the same value as WORST_RANKING (10), so a PanelType of 10 matches
        /// both. A switch cannot list both names as separate case labels, because C# rejects
        /// duplicate case values.
        /// </summary>
        public const int DIAGNOSIS_FIRST = 10;
        /// <summary>
        /// The diagnosis panel types are plain ints rather than an enum, so PanelType can hold any
        /// int. Only the values tested in IsDiagnosisType (10, 11, 12, 14, 15) count as diagnosis
        /// panels.
        /// </summary>
        public const int ENERGY_LOSS = 11;
        public const int FACTOR_EV = 12;
        /// <summary>
        /// The value jumps from 12 to 14. A PanelType of 13 matches none of these constants, and
        /// IsDiagnosisType returns false for it.
        /// </summary>
        public const int KAIZEN_EV = 14;
        public const int KAIZEN_FACTOR = 15;

        // パネル種別（PanelType と int で比較する）
        public static class PanelTypeEnum { public const int GRAPH = 0; }
        /// <summary>
        /// PANEL_GRAPH and PanelTypeEnum.GRAPH are both 0, which is also what _panelType holds
        /// before anything is assigned. A freshly constructed PanelData therefore compares equal to
        /// the graph panel type under both constants.
        /// </summary>
        public static class DashboardPanelType { public const int PANEL_GRAPH = 0, PANEL_GAUGE = 1, PANEL_IMAGE = 2; }

        // ポイント種別（PointInfo.Type の値）: 計測値（パルス）/ 演算値（積算電力）
        public enum PointType { MEAS_DATA = 1, CALC_DATA = 3 }

        /// <summary>
        /// 軸種別
        /// </summary>
        public enum Axis
        {
            /// <summary>
            /// 時間軸
            /// </summary>
            TIME,				
            /// <summary>
            /// 項目軸
            /// </summary>
            ITEM,				
            /// <summary>
            /// 比較差（時点）
            /// </summary>
            COMP_POINT,			
            /// <summary>
            /// 比較差（期間）
            /// </summary>
            COMP_DATE,
            // 日付比較（1点）: TIME と同値
            POINT = TIME,
            /// <summary>
            /// POINT and DATE are aliases of TIME, so all three have the value 0. The other members
            /// are ITEM 1, COMP_POINT 2 and COMP_DATE 3. Converting 0 to a name may yield any of
            /// the three aliases, and a switch can carry only one of them as a case label.
            /// </summary>
            DATE = TIME
        }

        /// <summary>
        /// 間隔種別
        /// </summary>
        public enum Interval
        {
            /// <summary>
            /// 日
            /// </summary>
            DAY,	
            /// <summary>
            /// 月
            /// </summary>
            MONTH,	
            /// <summary>
            /// 年
            /// </summary>
            YEAR,	
            /// <summary>
            /// 時（曜日ごと）
            /// </summary>
            HOUR,	
            /// <summary>
            /// 半旬（曜日ごと）
            /// </summary>
            HALF,	
            /// <summary>
            /// 四半期（曜日ごと）
            /// </summary>
            QUARTER 
        }

        /// <summary>
        /// グラフ種別
        /// </summary>
        public enum GraphType
        {
            /// <summary>
            /// 折れ線グラフ
            /// </summary>
            TIME_SERIES,
            /// <summary>
            /// 箱ひげ図
            /// </summary>
            BOX,
            /// <summary>
            /// 円グラフ
            /// </summary>
            PIE,
            /// <summary>
            /// ランキンググラフ
            /// </summary>
            RANK,
            /// <summary>
            /// 散布図
            /// </summary>
            SCATTER,
            /// <summary>
            /// ヒストグラム
            /// </summary>
            HISTOGRAM,
            /// <summary>
            /// パレート図
            /// </summary>
            PARETO,
            /// <summary>
            /// 棒グラフ
            /// </summary>
            BAR,
            /// <summary>
            /// 基本折れ線
            /// </summary>
            LINE,
            /// <summary>
            /// 積み上げ
            /// </summary>
            STACK,
            /// <summary>
            /// 100％積上げ
            /// </summary>
            FULLSTACK,
        }

        /// <summary>
        /// 分割数種別
        /// </summary>
        public enum Division
        {
            // 未選択
            ZERO = 0,
            /// <summary>
            /// ５分割
            /// </summary>
            FIVE = 5,
            /// <summary>
            /// １０分割
            /// </summary>
            TEN = 10,
            /// <summary>
            /// １５分割
            /// </summary>
            FIFTEEN = 15,
            /// <summary>
            /// ２０分割
            /// </summary>
            TWENTY = 20
        }

        /// <summary>
        /// 凡例位置
        /// </summary>
        public enum LegendPosition : int
        {
            /// <summary>
            /// 上
            /// </summary>
            TOP,
            /// <summary>
            /// 下
            /// </summary>
            BOTTOM,
            /// <summary>
            /// 左
            /// </summary>
            LEFT,
            /// <summary>
            /// 右
            /// </summary>
            RIGHT
        }

        /// <summary>
        /// データ表示期間
        /// </summary>
        public enum DataPeriod
        {
            /// <summary>
            /// 過去
            /// </summary>
            PAST,
            /// <summary>
            /// 現在
            /// </summary>
            NOW,
            /// <summary>
            /// 現在（固定）
            /// </summary>
            NOWFIXED
        }

        /// <summary>
        /// データ抽出分類
        /// </summary>
        public enum Category
        {
            /// <summary>
            /// 曜日
            /// </summary>
            // 全て（未設定時の既定値）
            ALL = 0,
            /// <summary>
            /// The numbers form groups: 0 to 3 are calendar splits, 11 to 20 are time-based splits,
            /// 30 to 33 are production counts, and 51 to 70 are user-defined slots. Each
            /// USER_DEFINE_n is 50 + n; for example USER_DEFINE_7 is 57. Code that stores the int
            /// value must keep these numbers unchanged.
            /// </summary>
            DAY_OF_WEEK = 1,
            /// <summary>
            /// 暦月
            /// </summary>
            MONTH = 2,
            /// <summary>
            /// 月初・中・末
            /// </summary>
            PART_OF_MONTH = 3,
            /// <summary>
            /// 立上り時間
            /// </summary>
            STARTUP_TIME = 11,
            /// <summary>
            /// 立下り時間
            /// </summary>
            SHUTDOWN_TIME = 12,
            /// <summary>
            /// 生産開始時刻
            /// </summary>
            PRODUCTION_START_TIME = 13,
            /// <summary>
            /// 生産終了時間
            /// </summary>
            PRODUCTION_END_TIME = 14,
            /// <summary>
            /// 昨日終了時刻
            /// </summary>
            LAST_DAY_END_TIME = 15,
            /// <summary>
            /// 実働立上り時間
            /// </summary>
            UTIL_STARTUP_TIME = 16,
            /// <summary>
            /// 実働立下り時間
            /// </summary>
            UTIL_SHUTDOWN_TIME = 17,
            /// <summary>
            /// 稼働率不調時刻
            /// </summary>
            ONRATE_WORSE_TIME = 18,
            /// <summary>
            /// 自動運転率不調時刻
            /// </summary>
            SPCON_WORSE_TIME = 19,
            /// <summary>
            /// 平日/休日区分
            /// </summary>
            WEEKDAY_TYPE = 20,
            /// <summary>
            /// 昨日生産数
            /// </summary>
            LAST_DAY_PRODUCTS = 30,
            /// <summary>
            /// 本日生産数
            /// </summary>
            THE_DAY_PRODUCTS = 31,
            /// <summary>
            /// 停止号機数
            /// </summary>
            STOP_PRODUCTION_NUM = 32,
            /// <summary>
            /// 機械停止時間
            /// </summary>
            STOP_PRODUCTION_TIME = 33,
            /// <summary>
            /// ユーザ定義１
            /// </summary>
            USER_DEFINE_1 = 51,
            /// <summary>
            /// ユーザ定義２
            /// </summary>
            USER_DEFINE_2 = 52,
            /// <summary>
            /// ユーザ定義３
            /// </summary>
            USER_DEFINE_3 = 53,
            /// <summary>
            /// ユーザ定義４
            /// </summary>
            USER_DEFINE_4 = 54,
            /// <summary>
            /// ユーザ定義５
            /// </summary>
            USER_DEFINE_5 = 55,
            /// <summary>
            /// ユーザ定義６
            /// </summary>
            USER_DEFINE_6 = 56,
            /// <summary>
            /// ユーザ定義７
            /// </summary>
            USER_DEFINE_7 = 57,
            /// <summary>
            /// ユーザ定義８
            /// </summary>
            USER_DEFINE_8 = 58,
            /// <summary>
            /// ユーザ定義９
            /// </summary>
            USER_DEFINE_9 = 59,
            /// <summary>
            /// ユーザ定義１０
            /// </summary>
            USER_DEFINE_10 = 60,
            /// <summary>
            /// ユーザ定義１１
            /// </summary>
            USER_DEFINE_11 = 61,
            /// <summary>
            /// ユーザ定義１２
            /// </summary>
            USER_DEFINE_12 = 62,
            /// <summary>
            /// ユーザ定義１３
            /// </summary>
            USER_DEFINE_13 = 63,
            /// <summary>
            /// ユーザ定義１４
            /// </summary>
            USER_DEFINE_14 = 64,
            /// <summary>
            /// ユーザ定義１５
            /// </summary>
            USER_DEFINE_15 = 65,
            /// <summary>
            /// ユーザ定義１６
            /// </summary>
            USER_DEFINE_16 = 66,
            /// <summary>
            /// ユーザ定義１７
            /// </summary>
            USER_DEFINE_17 = 67,
            /// <summary>
            /// ユーザ定義１８
            /// </summary>
            USER_DEFINE_18 = 68,
            /// <summary>
            /// ユーザ定義１９
            /// </summary>
            USER_DEFINE_19 = 69,
            /// <summary>
            /// ユーザ定義２０
            /// </summary>
            USER_DEFINE_20 = 70
        }

        /// <summary>
        /// 悪化基準判定基準
        /// </summary>
        public enum Deterioration
        {
            /// <summary>
            /// 自動 - 厳しい
            /// </summary>
            AUTO_STRICT = 0,
            /// <summary>
            /// 自動 - 標準
            /// </summary>
            AUTO_NORMAL = 1,
            /// <summary>
            /// 自動 - 緩い
            /// </summary>
            AUTO_LOOSEN = 2,
            /// <summary>
            /// 手動
            /// </summary>
            MANUAL = 10
        }
        
        /// <summary>
        /// 表示非表示フラグ
        /// </summary>
        public enum Visible : int
        {
            /// <summary>
            /// 非表示
            /// </summary>
            HIDDEN,
            /// <summary>
            /// 表示
            /// </summary>
            VISIBLE
        }

        /// <summary>
        /// データ点数
        /// </summary>
        public class PointData : PointInfo
        {

            /// <summary>
            /// グラフ種別
            /// </summary>
			public virtual GraphType Graph
            {
                // GraphType starts at TIME_SERIES = 0, so an unassigned _graph reads as a
                // time-series graph.
                get { return _graph; }
                set
                {
                    // Enum comparison is by the underlying int. Assigning the value already held
                    // raises no notification.
                    if (this._graph == value) { return; }
                    this._graph = value;
                    // The string is the property's own name. If the property is renamed, this
                    // literal must be changed to match.
                    NotifyPropertyChanged("Graph");
                }
            }
            /// <summary>
            /// Backing field for Graph; its default of 0 is TIME_SERIES.
            /// </summary>
            private GraphType _graph;

            /// <summary>
            /// 表示・非表示
            /// </summary>
			public virtual bool Check
            {
                // Check starts false, so a series is hidden until something sets it true.
                get { return _check; }
                set
                {
                    // Only a real change from false to true, or true to false, goes on to the
                    // notification.
                    if (this._check == value) { return; }
                    this._check = value;
                    NotifyPropertyChanged("Check");
                }
            }
            /// <summary>
            /// Backing field for Check; defaults to false.
            /// </summary>
            private bool _check;

            /// <summary>
            /// 色
            /// </summary>
			public virtual Color Color
            {
                get { return _color; }
                set
                {
                    // System.Drawing.Color equality compares the known-color state and the name as
                    // well as ARGB. Setting Color.FromArgb(255, 0, 0) over Color.Red therefore
                    // counts as a change and notifies, even though the pixels match.
                    if (this._color == value) { return; }
                    this._color = value;
                    NotifyPropertyChanged("Color");
                }
            }
            /// <summary>
            /// Defaults to Color.Empty, the zero value of the struct.
            /// </summary>
            private Color _color;

            /// <summary>
            /// パターン
            /// </summary>
			public virtual int Pattern
            {
                // The number is stored and returned unchanged; no range is checked here.
                get { return _pattern; }
                set
                {
                    // Any int is accepted, including negative values such as the -1 set by the
                    // PointInfo constructor.
                    if (this._pattern == value) { return; }
                    this._pattern = value;
                    NotifyPropertyChanged("Pattern");
                }
            }
            /// <summary>
            /// Backing field for Pattern. It stays 0 when the (lowSystemId, pointId) constructor is
            /// used and becomes -1 with the PointInfo constructor.
            /// </summary>
            private int _pattern;

            /// <summary>
            /// 軸種別
            /// </summary>
			public virtual int Axis
            {
                // This is an int, not the PanelData.Axis enum. Inside PointData the name Axis
                // resolves to this property, so comparing against the enum needs a cast; for
                // example (int)PanelData.Axis.ITEM is 1.
                get { return _axis; }
                set
                {
                    // Guard on the raw int; enum aliases such as TIME, POINT and DATE (all 0) are
                    // the same number here.
                    if (this._axis == value) { return; }
                    this._axis = value;
                    NotifyPropertyChanged("Axis");
                }
            }
            /// <summary>
            /// Backing field for the series axis; defaults to 0, the value of Axis.TIME.
            /// </summary>
            private int _axis;


            /// <summary>
            /// 機械ごとのデータ
            /// </summary>
            /// <param name="lowSystemId"></param>
            /// <param name="pointId"></param>
            public PointData(int lowSystemId, int pointId) : base(lowSystemId, pointId) { }
            
            /// <summary>
            /// 機械ごとのデータ
            /// </summary>
            /// <param name="pointInfo"></param>
            public PointData(PointInfo pointInfo) : base(pointInfo)
            {
                // _graph already holds 0, which is TIME_SERIES, so this assignment normally hits
                // the early return and raises no notification.
                this.Graph = GraphType.TIME_SERIES;
                // Moving Pattern from its default 0 to -1 is a real change, so it does notify. The
                // (lowSystemId, pointId) constructor skips this step, which leaves Pattern at 0.
                Pattern = -1;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelData()
        {
            // Assigning through the setters turns the null field into an empty list via the usual
            // guard and notification. Callers can then add points without a null check.
            PointList = new List<PointData>();
            // ExtractionDayOfWeekList also starts empty rather than null.
            ExtractionDayOfWeekList = new List<DayOfWeek>();
        }

        /// <summary>
        /// 登録内容の複製を返す
        /// </summary>
        /// <returns>登録内容の複製</returns>
        public PanelData Clone()
        {
            // MemberwiseClone copies every field by value, so reference fields are shared. Adding
            // a PointData to the clone's PointList also shows up in the original's list unless the
            // clone is given a new list first. The same holds for Fonts, the Pen, Image and the
            // DataTables. The copy keeps the runtime type of this.
            return (PanelData)this.MemberwiseClone();
        }

        /// <summary>
        /// グリッドに表示する時点
        /// </summary>
		public virtual string Line_Name { get; set; }

        /// <summary>
        /// グリッドに表示する工程
        /// </summary>
		public virtual string Point_Name { get; set; }

        /// <summary>
        /// 保存したパネルID
        /// </summary>
        public virtual int SavedPanelId
        {
            get { return this._panelId; }
            set { this._panelId = value; }
        }
        private int _panelId;

        /// <summary>
        /// 呼出したパネルか
        /// </summary>
		public virtual bool OpenPanel { get; set; }

        /// <summary>
        /// 元のダッシュボードID
        /// </summary>
		public virtual int OriginalDashboadId { get; set; }

        /// <summary>
        /// パネルID
        /// </summary>
		public virtual int PanelId
        {
            // Returns the field that the setter below writes.
            get { return _panelId; }
            set
            {
                // Assigning the same id again is ignored and raises no notification.
                if (this._panelId == value) { return; }
                this._panelId = value;
                // Notification uses the name PanelId.
                NotifyPropertyChanged("PanelId");
            }
        }

        /// <summary>
        /// ダッシュボードID
        /// </summary>
		public virtual int DashboardId
        {
            // Plain int id; 0 until assigned.
            get { return _dashboardId; }
            set
            {
                // Same-value writes are dropped before notification.
                if (this._dashboardId == value) { return; }
                this._dashboardId = value;
                NotifyPropertyChanged("DashboardId");
            }
        }
        /// <summary>
        /// Backing field for DashboardId.
        /// </summary>
        private int _dashboardId;

        /// <summary>
        /// パネルタイプ
        /// </summary>
		public virtual int PanelType
        {
            // PanelType is an int so it can be compared directly with the const ints above and
            // with DashboardPanelType and PanelTypeEnum. IsDiagnosisType reads it.
            get { return _panelType; }
            set
            {
                // Changing PanelType does not reset any other property. Settings from the previous
                // type remain in place.
                if (this._panelType == value) { return; }
                this._panelType = value;
                NotifyPropertyChanged("PanelType");
            }
        }
        /// <summary>
        /// Default 0 makes a new panel compare equal to the graph types.
        /// </summary>
        private int _panelType;

        /// <summary>
        /// パネルＸ座標
        /// </summary>
		public virtual int PanelPositionX
        {
            // Position is kept as plain ints with no bounds check; negative coordinates are stored
            // as given.
            get { return _panelPositionX; }
            set
            {
                // Equal values return early, so repeated moves to the same X notify only once.
                if (this._panelPositionX == value) { return; }
                this._panelPositionX = value;
                NotifyPropertyChanged("PanelPositionX");
            }
        }
        private int _panelPositionX;

        /// <summary>
        /// パネルＹ座標
        /// </summary>
		public virtual int PanelPositionY
        {
            // Y coordinate, stored unvalidated like X.
            get { return _panelPositionY; }
            set
            {
                // Guard against re-notifying an unchanged Y.
                if (this._panelPositionY == value) { return; }
                this._panelPositionY = value;
                NotifyPropertyChanged("PanelPositionY");
            }
        }
        private int _panelPositionY;

        /// <summary>
        /// パネルの幅
        /// </summary>
		public virtual int PanelWidth
        {
            // Width is stored as given; zero or negative values are not rejected.
            get { return _panelWidth; }
            set
            {
                // Only a different width reaches the notification.
                if (this._panelWidth == value) { return; }
                this._panelWidth = value;
                NotifyPropertyChanged("PanelWidth");
            }
        }
        private int _panelWidth;

        /// <summary>
        /// パネルの高さ
        /// </summary>
		public virtual int PanelHeight
        {
            get { return _panelHeight; }
            set
            {
                // Height follows the same rule as width: no range check, same-value writes
                // ignored.
                if (this._panelHeight == value) { return; }
                this._panelHeight = value;
                NotifyPropertyChanged("PanelHeight");
            }
        }
        private int _panelHeight;

        /// <summary>
        /// パネルの境界の太さ　　
        /// </summary>
		public virtual Pen PanelBorderColor
        {
            // Despite the summary, this holds a whole System.Drawing.Pen object.
            get { return _panelBorderColor; }
            set
            {
                // Pen has no == overload, so this compares references. A new Pen with identical
                // colour and width still counts as a change.
                if (this._panelBorderColor == value) { return; }
                this._panelBorderColor = value;
                NotifyPropertyChanged("PanelBorderColor");
            }
        }
        /// <summary>
        /// The Pen is held by reference and shared with any Clone.
        /// </summary>
        private Pen _panelBorderColor;

        /// <summary>
        /// コントロールIndex
        /// </summary>
		public virtual int ZIndex
        {
            get { return _zIndex; }
            set
            {
                // The int is stored without checking it against other panels' values.
                if (this._zIndex == value) { return; }
                this._zIndex = value;
                NotifyPropertyChanged("ZIndex");
            }
        }
        private int _zIndex;

        /// <summary>
        /// データ点数
        /// </summary>
		public virtual List<PointData> PointList
        {
            get { return _pointList; }
            set
            {
                // Reference comparison: adding or removing items in the existing list passes no
                // new value and raises no notification. Only assigning a different list notifies.
                if (this._pointList == value) { return; }
                this._pointList = value;
                NotifyPropertyChanged("PointList");
            }
        }
        /// <summary>
        /// Set to an empty list by the PanelData constructor.
        /// </summary>
        private List<PointData> _pointList;

        /// <summary>
        /// パネルタイトル幅
        /// </summary>
		public virtual int PanelTitleWidth
        {
            get { return _panelTitleWidth; }
            set
            {
                // Title width is stored as given; zero or negative are not rejected.
                if (this._panelTitleWidth == value) { return; }
                this._panelTitleWidth = value;
                NotifyPropertyChanged("PanelTitleWidth");
            }
        }
        private int _panelTitleWidth;

        /// <summary>
        /// パネルタイトル高さ
        /// </summary>
		public virtual int PanelTitleHeight
        {
            get { return _panelTitleHeight; }
            set
            {
                // Title height is stored as given with the usual same-value guard.
                if (this._panelTitleHeight == value) { return; }
                this._panelTitleHeight = value;
                NotifyPropertyChanged("PanelTitleHeight");
            }
        }
        private int _panelTitleHeight;

        /// <summary>
        /// パネルタイトル表示フラグ
        /// </summary>
		public virtual bool PanelTitleVisible
        {
            get { return _panelTitleVisible; }
            set
            {
                // PanelTitleVisible, PanelTitleOn and PanelTitleOff are three separate fields. No
                // setter updates the others, so callers must keep them consistent, for example On
                // true together with Off false.
                if (this._panelTitleVisible == value) { return; }
                this._panelTitleVisible = value;
                NotifyPropertyChanged("PanelTitleVisible");
            }
        }
        private bool _panelTitleVisible;

        /// <summary>
        /// パネルタイトル表示ON
        /// </summary>
		public virtual bool PanelTitleOn
        {
            get { return _panelTitleOn; }
            set
            {
                // Setting PanelTitleOn does not clear PanelTitleOff or change PanelTitleVisible.
                if (this._panelTitleOn == value) { return; }
                this._panelTitleOn = value;
                NotifyPropertyChanged("PanelTitleOn");
            }
        }
        private bool _panelTitleOn;

        /// <summary>
        /// パネルタイトル表示OFF
        /// </summary>
		public virtual bool PanelTitleOff
        {
            get { return _panelTitileOff; }
            set
            {
                // Writes _panelTitileOff, the field spelled with "Titile". The notification name
                // is still PanelTitleOff.
                if (this._panelTitileOff == value) { return; }
                this._panelTitileOff = value;
                NotifyPropertyChanged("PanelTitleOff");
            }
        }
        private bool _panelTitileOff;

        /// <summary>
        /// パネルタイトル文字列
        /// </summary>
		public virtual string PanelTitle
        {
            get { return _panelTitle; }
            set
            {
                // String == compares contents, so setting equal text is ignored. null and "" are
                // different values and do notify.
                if (this._panelTitle == value) { return; }
                this._panelTitle = value;
                NotifyPropertyChanged("PanelTitle");
            }
        }
        private string _panelTitle;

        /// <summary>
        /// パネルタイトルフォント情報
        /// </summary>
		public virtual Font PanelTitleFont
        {
            get { return _panelTitleFont; }
            set
            {
                // Font has no == operator, so this is a reference check. Assigning a new Font with
                // the same family and size counts as a change.
                if (this._panelTitleFont == value) { return; }
                this._panelTitleFont = value;
                NotifyPropertyChanged("PanelTitleFont");
            }
        }
        /// <summary>
        /// Held by reference and shared with clones.
        /// </summary>
        private Font _panelTitleFont;

        /// <summary>
        /// パネルタイトルの色
        /// </summary>
		public virtual Color PanelTitleColor
        {
            get { return _panelTitleColor; }
            set
            {
                // Color equality also compares the name, so a named colour and an equal ARGB
                // colour are treated as different.
                if (this._panelTitleColor == value) { return; }
                this._panelTitleColor = value;
                NotifyPropertyChanged("PanelTitleColor");
            }
        }
        private Color _panelTitleColor;

        /// <summary>
        /// パネルタイトルの色が変更されたか
        /// </summary>
		public virtual bool ChangePanelTitleColorFlg
        {
            get { return _changePanelTitleColorFlg; }
            set
            {
                if (this._changePanelTitleColorFlg == value) { return; }
                // This setter stores the flag without calling NotifyPropertyChanged, so listeners
                // are not told when it changes.
                this._changePanelTitleColorFlg = value; 
            }
        }
        private bool _changePanelTitleColorFlg;

        /// <summary>
        /// デ―タ表示期間
        /// </summary>
		public DataPeriod DataDisplayPeriod
        {
            // Unlike most properties here, DataDisplayPeriod is not virtual. Its default is PAST
            // (0).
            get { return _dataDisplayPeriod; }
            set
            {
                // Same-value guard before the notification below.
                if (this._dataDisplayPeriod == value) { return; }
                this._dataDisplayPeriod = value;
                NotifyPropertyChanged("DataDisplayPeriod");
            }
        }
        private DataPeriod _dataDisplayPeriod;

        /// <summary>
        /// パネル名
        /// </summary>
		public virtual string PanelName
        {
            get { return _panelName; }
            set
            {
                // Text comparison, so re-entering the same name raises nothing.
                if (this._panelName == value) { return; }
                this._panelName = value;
                NotifyPropertyChanged("PanelName");
            }
        }
        private string _panelName;

        /// <summary>
        /// 更新日（足跡？）
        /// </summary>
        public virtual DateTime UpdateDateTime
        {
            get { return _updateDateTime; }
            set
            {
                // DateTime == compares Ticks only. Two values with the same ticks but a different
                // Kind count as equal, and no notification is raised.
                if (this._updateDateTime == value) { return; }
                this._updateDateTime = value;
                NotifyPropertyChanged("UpdateDateTime");
            }
        }
        private DateTime _updateDateTime;

        /// <summary>
        /// グラフタイトル
        /// </summary>
		public virtual string GraphTitle
        {
            get { return _graphTitle; }
            set
            {
                // Graph title text; null and "" are distinct values.
                if (this._graphTitle == value) { return; }
                this._graphTitle = value;
                NotifyPropertyChanged("GraphTitle");
            }
        }
        private string _graphTitle;

        /// <summary>
        /// グラフ名
        /// </summary>
		public virtual string GraphName
        {
            get { return _graphName; }
            set
            {
                // Same string guard as the other text properties.
                if (this._graphName == value) { return; }
                this._graphName = value;
                NotifyPropertyChanged("GraphName");
            }
        }
        private string _graphName;

        /// <summary>
        /// グラフ種別
        /// </summary>
		public virtual GraphType Graph
        {
            get { return _graph; }
            set
            {
                // The panel-level graph type is independent of each PointData.Graph; setting one
                // does not touch the other.
                if (this._graph == value) { return; }
                this._graph = value;
                NotifyPropertyChanged("Graph");
            }
        }
        private GraphType _graph;

        /// <summary>
        /// X軸
        /// </summary>
		public virtual Axis AxisX
        {
            get { return _axisX; }
            set
            {
                // Default 0 reads as Axis.TIME, which is also POINT and DATE.
                if (this._axisX == value) { return; }
                this._axisX = value;
                NotifyPropertyChanged("AxisX");
            }
        }
        private Axis _axisX;

        /// <summary>
        /// Y軸
        /// </summary>
		public virtual Axis AxisY
        {
            get { return _axisY; }
            set
            {
                // AxisY uses the same enum and defaults to TIME as well.
                if (this._axisY == value) { return; }
                this._axisY = value;
                NotifyPropertyChanged("AxisY");
            }
        }
        private Axis _axisY;

        /// <summary>
        /// 分割数
        /// </summary>
		public virtual Division DivisionNumber
        {
            get { return _divisionNumber; }
            set
            {
                // The enum value is the split count itself: (int)Division.FIFTEEN is 15. The
                // default ZERO (0) means nothing is selected.
                if (this._divisionNumber == value) { return; }
                this._divisionNumber = value;
                NotifyPropertyChanged("DivisionNumber");
            }
        }
        private Division _divisionNumber;

        /// <summary>
        /// 間隔
        /// </summary>
		public virtual Interval DisplayInterval
        {
            get { return _displayInterval; }
            set
            {
                // Defaults to DAY (0); the order of members is DAY, MONTH, YEAR, HOUR, HALF,
                // QUARTER, numbered 0 to 5.
                if (this._displayInterval == value) { return; }
                this._displayInterval = value;
                NotifyPropertyChanged("DisplayInterval");
            }
        }
        private Interval _displayInterval;

        /// <summary>
        /// 期間1開始日
        /// </summary>
		public virtual DateTime FromDate1
        {
            get { return _fromDate1; }
            set
            {
                // Start and end dates are stored independently; nothing here checks that FromDate1
                // is on or before ToDate1.
                if (this._fromDate1 == value) { return; }
                this._fromDate1 = value;
                NotifyPropertyChanged("FromDate1");
            }
        }
        private DateTime _fromDate1;

        /// <summary>
        /// 期間1終了日
        /// </summary>
		public virtual DateTime ToDate1
        {
            get { return _toDate1; }
            set
            {
                // Unset dates stay at DateTime.MinValue.
                if (this._toDate1 == value) { return; }
                this._toDate1 = value;
                NotifyPropertyChanged("ToDate1");
            }
        }
        private DateTime _toDate1;

        /// <summary>
        /// 比較期間2開始日
        /// </summary>
		public virtual DateTime FromDate2
        {
            get { return _fromDate2; }
            set
            {
                // Comparison period 2 start; the same Ticks-only equality applies.
                if (this._fromDate2 == value) { return; }
                this._fromDate2 = value;
                NotifyPropertyChanged("FromDate2");
            }
        }
        private DateTime _fromDate2;

        /// <summary>
        /// 比較期間2終了日
        /// </summary>
		public virtual DateTime ToDate2
        {
            get { return _toDate2; }
            set
            {
                // Period 2 end, not checked against FromDate2.
                if (this._toDate2 == value) { return; }
                this._toDate2 = value;
                NotifyPropertyChanged("ToDate2");
            }
        }
        private DateTime _toDate2;

        /// <summary>
        /// 比較期間3開始日
        /// </summary>
		public virtual DateTime FromDate3
        {
            get { return _fromDate3; }
            set
            {
                // Period 3 start date, stored as given.
                if (this._fromDate3 == value) { return; }
                this._fromDate3 = value;
                NotifyPropertyChanged("FromDate3");
            }
        }
        private DateTime _fromDate3;

        /// <summary>
        /// 比較期間3終了日
        /// </summary>
		public virtual DateTime ToDate3
        {
            get { return _toDate3; }
            set
            {
                // Period 3 end date, stored as given.
                if (this._toDate3 == value) { return; }
                this._toDate3 = value;
                NotifyPropertyChanged("ToDate3");
            }
        }
        private DateTime _toDate3;

        /// <summary>
        /// 期間1開始日
        /// </summary>
		public virtual DateTime OriginalFromDate
        {
            get { return _originalFromDate; }
            set
            {
                if (this._originalFromDate == value) { return; }
                // OriginalFromDate has no notification, so changing it is silent to listeners.
                this._originalFromDate = value;
            }
        }
        private DateTime _originalFromDate;

        /// <summary>
        /// 期間1終了日
        /// </summary>
		public virtual DateTime OriginalToDate
        {
            get { return _originalToDate; }
            set
            {
                if (this._originalToDate == value) { return; }
                // Also silent: it stores the value without calling NotifyPropertyChanged.
                this._originalToDate = value;
            }
        }
        private DateTime _originalToDate;

        /// <summary>
        /// 点数行１を内部データ（表示されているか）
        /// </summary>
		public virtual bool ExistDate1
        {
            get { return _existDate1; }
            set
            {
                // ExistDate1 to ExistDate3 are separate flags, and setting them does not alter the
                // matching date properties.
                if (this._existDate1 == value) { return; }
                this._existDate1 = value;
                NotifyPropertyChanged("ExistDate1");
            }
        }
        private bool _existDate1;

        /// <summary>
        /// 点数行２を内部データ（表示されているか）
        /// </summary>
		public virtual bool ExistDate2
        {
            get { return _existDate2; }
            set
            {
                // Flag for comparison row 2, independent of FromDate2 and ToDate2.
                if (this._existDate2 == value) { return; }
                this._existDate2 = value;
                NotifyPropertyChanged("ExistDate2");
            }
        }
        private bool _existDate2;

        /// <summary>
        /// 点数行３を内部データ（表示されているか）
        /// </summary>
		public virtual bool ExistDate3
        {
            get { return _existDate3; }
            set
            {
                // Flag for comparison row 3, independent of FromDate3 and ToDate3.
                if (this._existDate3 == value) { return; }
                this._existDate3 = value;
                NotifyPropertyChanged("ExistDate3");
            }
        }
        private bool _existDate3;

        /// <summary>
        /// 集計開始日
        /// </summary>
		public virtual DateTime AggStartDate
        {
            get { return _aggStartDate; }
            set
            {
                // The aggregation range is kept apart from FromDate1 and ToDate1; neither pair
                // updates the other.
                if (this._aggStartDate == value) { return; }
                this._aggStartDate = value;
                NotifyPropertyChanged("AggStartDate");
            }
        }
        private DateTime _aggStartDate;

        /// <summary>
        /// 集計終了日
        /// </summary>
		public virtual DateTime AggEndDate
        {
            get { return _aggEndDate; }
            set
            {
                // No check that the end falls on or after AggStartDate.
                if (this._aggEndDate == value) { return; }
                this._aggEndDate = value;
                NotifyPropertyChanged("AggEndDate");
            }
        }
        private DateTime _aggEndDate;

        /// <summary>
        /// グラフ表示、非表示
        /// </summary>
		public virtual bool GraphTitleVisible
        {
            get { return _graphTitileVisible; }
            set
            {
                // Writes the field spelled _graphTitileVisible; the notification name uses the
                // property spelling.
                if (this._graphTitileVisible == value) { return; }
                this._graphTitileVisible = value;
                NotifyPropertyChanged("GraphTitleVisible");
            }
        }
        private bool _graphTitileVisible;

        /// <summary>
        /// グラフタイトル表示ON
        /// </summary>
		public virtual bool GraphTitleOn
        {
            get { return _graphTitileOn; }
            set
            {
                // GraphTitleOn and GraphTitleOff are independent fields, so turning one on does
                // not turn the other off.
                if (this._graphTitileOn == value) { return; }
                this._graphTitileOn = value;
                NotifyPropertyChanged("GraphTitleOn");
            }
        }
        private bool _graphTitileOn;

        /// <summary>
        /// グラフタイトル表示OFF
        /// </summary>
		public virtual bool GraphTitleOff
        {
            get { return _graphTitileOff; }
            set
            {
                // Callers are responsible for keeping GraphTitleOff opposite to GraphTitleOn.
                if (this._graphTitileOff == value) { return; }
                this._graphTitileOff = value;
                NotifyPropertyChanged("GraphTitleOff");
            }
        }
        private bool _graphTitileOff;

        /// <summary>
        /// 凡例位置
        /// </summary>
		public virtual LegendPosition Legend
        {
            get { return _legend; }
            set
            {
                // Legend holds the position enum (TOP 0 to RIGHT 3, default TOP). The four
                // LegendTop, LegendBottom, LegendLeft and LegendRight flags are stored separately
                // and are not derived from it.
                if (this._legend == value) { return; }
                this._legend = value;
                NotifyPropertyChanged("Legend");
            }
        }
        private LegendPosition _legend;

        /// <summary>
        /// 凡例表示位置上
        /// </summary>
		public virtual bool LegendTop
        {
            get { return _legendTop; }
            set
            {
                // Setting LegendTop true does not clear the other three position flags or change
                // Legend.
                if (this._legendTop == value) { return; }
                this._legendTop = value;
                NotifyPropertyChanged("LegendTop");
            }
        }
        private bool _legendTop;

        /// <summary>
        /// 凡例表示位置下
        /// </summary>
		public virtual bool LegendBottom
        {
            get { return _legendBottom; }
            set
            {
                // Bottom flag, independent of Legend and of the other flags.
                if (this._legendBottom == value) { return; }
                this._legendBottom = value;
                NotifyPropertyChanged("LegendBottom");
            }
        }
        private bool _legendBottom;

        /// <summary>
        /// 凡例表示位置右
        /// </summary>
		public virtual bool LegendRight
        {
            get { return _legendRight; }
            set
            {
                // Right flag, independent of Legend and of the other flags.
                if (this._legendRight == value) { return; }
                this._legendRight = value;
                NotifyPropertyChanged("LegendRight");
            }
        }
        private bool _legendRight;

        /// <summary>
        /// 凡例表示位置左
        /// </summary>
		public virtual bool LegendLeft
        {
            get { return _legendLeft; }
            set
            {
                // Left flag, independent of Legend and of the other flags.
                if (this._legendLeft == value) { return; }
                this._legendLeft = value;
                NotifyPropertyChanged("LegendLeft");
            }
        }
        private bool _legendLeft;

        /// <summary>
        /// 凡例表示有無
        /// </summary>
		public virtual DefaultBoolean LegendExist
        {
            get { return _legendExist; }
            set
            {
                // The DevExpress DefaultBoolean enum compares by value here, like the other enums.
                if (this._legendExist == value) { return; }
                this._legendExist = value;
                NotifyPropertyChanged("LegendExist");
            }
        }
        private DefaultBoolean _legendExist;

        /// <summary>
        /// 凡例表示ON
        /// </summary>
		public virtual bool LegendOn
        {
            get { return _legendOn; }
            set
            {
                // LegendOn and LegendOff are separate from each other and from LegendExist.
                if (this._legendOn == value) { return; }
                this._legendOn = value;
                NotifyPropertyChanged("LegendOn");
            }
        }
        private bool _legendOn;

        /// <summary>
        /// 凡例表示OFF
        /// </summary>
		public virtual bool LegendOff
        {
            get { return _legendOff; }
            set
            {
                // Nothing ties LegendOff to LegendOn; callers must set both.
                if (this._legendOff == value) { return; }
                this._legendOff = value;
                NotifyPropertyChanged("LegendOff");
            }
        }
        private bool _legendOff;

        /// <summary>
        /// 抽出曜日リスト
        /// </summary>
		public virtual List<DayOfWeek> ExtractionDayOfWeekList
        {
            get { return _extractionDayOfWeekList; }
            set
            {
                // Reference comparison: adding a day to the current list does not notify, only
                // swapping in another list does. The list is shared with clones.
                if (this._extractionDayOfWeekList == value) { return; }
                this._extractionDayOfWeekList = value;
                NotifyPropertyChanged("ExtractionDayOfWeekList");
            }
        }
        private List<DayOfWeek> _extractionDayOfWeekList;

        /// <summary>
        /// 表示メニュー：過去
        /// </summary>
		public virtual bool PastToolStripMenuItemCheckStatus
        {
            get { return _pastToolStripMenuItemCheckStatus; }
            set
            {
                // The past, now and fixed-now menu states are three independent bools. Setting one
                // does not clear the others or change DataDisplayPeriod.
                if (this._pastToolStripMenuItemCheckStatus == value) { return; }
                this._pastToolStripMenuItemCheckStatus = value;
                NotifyPropertyChanged("PastToolStripMenuItemCheckStatus");
            }
        }
        private bool _pastToolStripMenuItemCheckStatus;

        /// <summary>
        /// 表示メニュー：現在
        /// </summary>
		public virtual bool NowToolStripMenuItemCheckStatus
        {
            get { return _nowToolStripMenuItemCheckStatus; }
            set
            {
                // Independent of PastToolStripMenuItemCheckStatus and of DataDisplayPeriod.
                if (this._nowToolStripMenuItemCheckStatus == value) { return; }
                this._nowToolStripMenuItemCheckStatus = value;
                NotifyPropertyChanged("NowToolStripMenuItemCheckStatus");
            }
        }
        private bool _nowToolStripMenuItemCheckStatus;

        /// <summary>
        /// 表示メニュー：現在（固定）
        /// </summary>
		public virtual bool NowFixedToolStripMenuItemCheckStatus
        {
            get { return _nowFixedToolStripMenuItemCheckStatus; }
            set
            {
                // Independent of the other two menu states.
                if (this._nowFixedToolStripMenuItemCheckStatus == value) { return; }
                this._nowFixedToolStripMenuItemCheckStatus = value;
                NotifyPropertyChanged("NowFixedToolStripMenuItemCheckStatus");
            }
        }
        private bool _nowFixedToolStripMenuItemCheckStatus;

        /// <summary>
        /// 表示メニュー：現在（固定）の可視性
        /// </summary>
		public virtual BarItemVisibility NowFixedToolStripMenuItemVisibleStatus
        {
            get { return _nowFixedToolStripMenuItemVisibleStatus; }
            set
            {
                // The DevExpress BarItemVisibility value is stored without notification.
                if (this._nowFixedToolStripMenuItemVisibleStatus == value) { return; }
                this._nowFixedToolStripMenuItemVisibleStatus = value;
            }
        }
        private BarItemVisibility _nowFixedToolStripMenuItemVisibleStatus;

        /// <summary>
        /// 凡例の表示の可視性
        /// </summary>
		public virtual BarItemVisibility LegendDisplayChangeSubItemVisibleStatus
        {
            get { return _legendDisplayChangeSubItemVisibleStatus; }
            set
            {
                // Stored without calling NotifyPropertyChanged.
                if (this._legendDisplayChangeSubItemVisibleStatus == value) { return; }
                this._legendDisplayChangeSubItemVisibleStatus = value;
            }
        }
        private BarItemVisibility _legendDisplayChangeSubItemVisibleStatus;

        /// <summary>
        /// 凡例の位置の可視性
        /// </summary>
		public virtual BarItemVisibility LegendDisplayPositionSubItemVisibleStatus
        {
            get { return _legendDisplayPositionSubItemVisibleStatus; }
            set
            {
                // Stored silently, like the other visibility statuses.
                if (this._legendDisplayPositionSubItemVisibleStatus == value) { return; }
                this._legendDisplayPositionSubItemVisibleStatus = value;
            }
        }
        private BarItemVisibility _legendDisplayPositionSubItemVisibleStatus;

        /// <summary>
        /// カラーパレットインデックス
        /// </summary>
		public virtual int ColorPalleteIndex
        {
            get { return _colorPalleteIndex; }
            set
            {
                // The index is not checked against any palette or against ColorPaletteName; the
                // two are stored separately.
                if (this._colorPalleteIndex == value) { return; }
                this._colorPalleteIndex = value;
                NotifyPropertyChanged("ColorPalleteIndex");
            }
        }
        private int _colorPalleteIndex;

        /// <summary>
        /// カラーパレット名
        /// </summary>
        public virtual string ColorPaletteName
        {
            get { return _colorPaletteName; }
            set
            {
                if (this._colorPaletteName == value) { return; }
                this._colorPaletteName = value;
                NotifyPropertyChanged("ColorPaletteName");
            }
        }
        /// <summary>
        /// The field initializer runs before the constructor, so the palette name starts as
        /// "Default" without a notification.
        /// </summary>
        private string _colorPaletteName = "Default";

        // この下のプロパティはカード用

        /// <summary>
        /// KPI値テキスト
        /// </summary>
		public virtual string CardValue
        {
            get { return _cardValue; }
            set
            {
                // The KPI text is kept as a string, so numbers arrive already formatted.
                if (this._cardValue == value) { return; }
                this._cardValue = value;
                NotifyPropertyChanged("CardValue");
            }
        }
        private string _cardValue;

        /// <summary>
        /// KPI値文字位置
        /// </summary>
		public virtual HorzAlignment CardValuePosition
        {
            get { return _cardValuePosition; }
            set
            {
                // CardValuePosition and the Left, Center and Right flags below are separate
                // fields, and none of them updates the others.
                if (this._cardValuePosition == value) { return; }
                this._cardValuePosition = value;
                NotifyPropertyChanged("CardValuePosition");
            }
        }
        private HorzAlignment _cardValuePosition;

        /// <summary>
        /// KPI値文字位置左
        /// </summary>
		public virtual bool CardValuePositionLeft
        {
            get { return _cardValuePositionLeft; }
            set
            {
                // Independent of CardValuePosition.
                if (this._cardValuePositionLeft == value) { return; }
                this._cardValuePositionLeft = value;
                NotifyPropertyChanged("CardValuePositionLeft");
            }
        }
        private bool _cardValuePositionLeft;

        /// <summary>
        /// KPI値文字位置中央
        /// </summary>
		public virtual bool CardValuePositionCenter
        {
            get { return _cardValuePositionCenter; }
            set
            {
                // Independent of the Left and Right flags.
                if (this._cardValuePositionCenter == value) { return; }
                this._cardValuePositionCenter = value;
                NotifyPropertyChanged("CardValuePositionCenter");
            }
        }
        private bool _cardValuePositionCenter;

        /// <summary>
        /// KPI値文字位置右
        /// </summary>
		public virtual bool CardValuePositionRight
        {
            get { return _cardValuePositionRight; }
            set
            {
                // Independent of the Left and Center flags.
                if (this._cardValuePositionRight == value) { return; }
                this._cardValuePositionRight = value;
                NotifyPropertyChanged("CardValuePositionRight");
            }
        }
        private bool _cardValuePositionRight;

        /// <summary>
        /// KPI値文字の色
        /// </summary>
		public virtual Color CardValueColor
        {
            get { return _cardValueColor; }
            set
            {
                // Named-versus-ARGB colours compare unequal, so they notify.
                if (this._cardValueColor == value) { return; }
                this._cardValueColor = value;
                NotifyPropertyChanged("CardValueColor");
            }
        }
        private Color _cardValueColor;

        /// <summary>
        /// KPI値文字の色が変更されたか
        /// </summary>
		public virtual bool ChangeCardValueColorFlg
        {
            get { return _changeCardValueColorFlg; }
            set
            {
                if (this._changeCardValueColorFlg == value) { return; }
                // Silent flag: no NotifyPropertyChanged call.
                this._changeCardValueColorFlg = value;
            }
        }
        private bool _changeCardValueColorFlg;

        /// <summary>
        /// KPI値文字のフォント情報
        /// </summary>
		public virtual Font CardValueFont
        {
            get { return _cardValueFont; }
            set
            {
                // Reference comparison; a new Font equal in style still notifies.
                if (this._cardValueFont == value) { return; }
                this._cardValueFont = value;
                NotifyPropertyChanged("CardValueFont");
            }
        }
        private Font _cardValueFont;

        /// <summary>
        /// KPI名文字の表示、非表示
        /// </summary>
		public virtual bool CardKindVisible
        {
            get { return _cardKindVisible; }
            set
            {
                // CardKindVisible, CardKindOn and CardKindOff are separate fields that callers
                // keep in step.
                if (this._cardKindVisible == value) { return; }
                this._cardKindVisible = value;
                NotifyPropertyChanged("CardKindVisible");
            }
        }
        private bool _cardKindVisible;

        /// <summary>
        /// KPI名文字の表示ON
        /// </summary>
		public virtual bool CardKindOn
        {
            get { return _cardKindOn; }
            set
            {
                // Setting On does not clear CardKindOff.
                if (this._cardKindOn == value) { return; }
                this._cardKindOn = value;
                NotifyPropertyChanged("CardKindOn");
            }
        }
        private bool _cardKindOn;

        /// <summary>
        /// KPI名文字の表示OFF
        /// </summary>
		public virtual bool CardKindOff
        {
            get { return _cardKindOff; }
            set
            {
                // Setting Off does not clear CardKindOn.
                if (this._cardKindOff == value) { return; }
                this._cardKindOff = value;
                NotifyPropertyChanged("CardKindOff");
            }
        }
        private bool _cardKindOff;

        /// <summary>
        /// KPI名文字
        /// </summary>
		public virtual string CardKind
        {
            get { return _cardKind; }
            set
            {
                // KPI name text; null and "" differ.
                if (this._cardKind == value) { return; }
                this._cardKind = value;
                NotifyPropertyChanged("CardKind");
            }
        }
        private string _cardKind;

        /// <summary>
        /// KPI名文字の色
        /// </summary>
		public virtual Color CardKindColor
        {
            get { return _cardKindColor; }
            set
            {
                // Colour comparison includes the name.
                if (this._cardKindColor == value) { return; }
                this._cardKindColor = value;
                NotifyPropertyChanged("CardKindColor");
            }
        }
        private Color _cardKindColor;

        /// <summary>
        /// KPI名文字の色が変更されたか
        /// </summary>
		public virtual bool ChangeKindColorFlg
        {
            get { return _changeKindColorFlg; }
            set
            {
                // Silent flag: no notification.
                if (this._changeKindColorFlg == value) { return; }
                this._changeKindColorFlg = value;
            }
        }
        private bool _changeKindColorFlg;

        /// <summary>
        /// KPI名文字のフォント情報
        /// </summary>
		public virtual Font CardKindFont
        {
            get { return _cardKindFont; }
            set
            {
                // Font is compared by reference.
                if (this._cardKindFont == value) { return; }
                this._cardKindFont = value;
                NotifyPropertyChanged("CardKindFont");
            }
        }
        private Font _cardKindFont;

        /// <summary>
        /// KPI背景の色
        /// </summary>
		public virtual Color CardBackColor
        {
            get { return _cardBackColor; }
            set
            {
                // Colour comparison includes the name.
                if (this._cardBackColor == value) { return; }
                this._cardBackColor = value;
                NotifyPropertyChanged("CardBackColor");
            }
        }
        private Color _cardBackColor;

        /// <summary>
        /// KPI背景の色が変更されたか
        /// </summary>
		public virtual bool ChangeCardBackColorFlg
        {
            get { return _changeCardBackColorFlg; }
            set
            {
                if (this._changeCardBackColorFlg == value) { return; }
                // Silent flag: no notification.
                this._changeCardBackColorFlg = value;
            }
        }
        private bool _changeCardBackColorFlg;

        /// <summary>
        /// 背景画像
        /// </summary>
		public virtual System.Drawing.Image Image
        {
            get { return _image; }
            set
            {
                // Image is compared by reference and stored without notification. Clones share the
                // same Image object.
                if (this._image == value) { return; }
                this._image = value;
            }
        }
        private System.Drawing.Image _image;

        // 診断分析

        /// <summary>
        /// 時点ID
        /// </summary>
		public virtual int LineId
        {
            get { return _lineId; }
            set
            {
                // Plain int id; 0 until assigned.
                if (this._lineId == value) { return; }
                this._lineId = value;
                NotifyPropertyChanged("LineId");
            }
        }
        private int _lineId;

        /// <summary>
        /// 点検対象種別
        /// </summary>
		public virtual Worst_Type WorstType
        {
            get { return _worstType; }
            set
            {
                // Defaults to VARIATION_ORDER (0).
                if (this._worstType == value) { return; }
                this._worstType = value;
                NotifyPropertyChanged("WorstType");
            }
        }
        private Worst_Type _worstType;

        /// <summary>
        /// 損失アイテム種別
        /// </summary>
		public virtual Energyloss_Type EnergylossType
        {
            get { return _energylossType; }
            set
            {
                // Defaults to EMPHASIS5 (0).
                if (this._energylossType == value) { return; }
                this._energylossType = value;
                NotifyPropertyChanged("EnergylossType");
            }
        }
        private Energyloss_Type _energylossType;

        /// <summary>
        /// 立上り時間悪化判定下限値
        /// </summary>
		public virtual decimal? ThshStartup
        {
            get { return _thshStartup; }
            set
            {
                // Nullable decimal: null means no value, and null to null is equal. Decimal
                // equality ignores scale, so changing 1.0 to 1.00 is treated as no change.
                if (this._thshStartup == value) { return; }
                this._thshStartup = value;
                NotifyPropertyChanged("ThshStartup");
            }
        }
        private decimal? _thshStartup;

        /// <summary>
        /// 立下り時間悪化判定下限値
        /// </summary>
		public virtual decimal? ThshShutdown
        {
            get { return _thshShutdown; }
            set
            {
                // Same nullable rules as ThshStartup.
                if (this._thshShutdown == value) { return; }
                this._thshShutdown = value;
                NotifyPropertyChanged("ThshShutdown");
            }
        }
        private decimal? _thshShutdown;

        /// <summary>
        /// 実働立上り時間悪化判定下限値
        /// </summary>
		public virtual decimal? ThshUtilStartup
        {
            get { return _thshUtilStartup; }
            set
            {
                // Same nullable rules as ThshStartup.
                if (this._thshUtilStartup == value) { return; }
                this._thshUtilStartup = value;
                NotifyPropertyChanged("ThshUtilStartup");
            }
        }
        private decimal? _thshUtilStartup;

        /// <summary>
        /// 実働立下り時間悪化判定下限値
        /// </summary>
		public virtual decimal? ThshUtilShutdown
        {
            get { return _thshUtilShutdown; }
            set
            {
                // Same nullable rules as ThshStartup.
                if (this._thshUtilShutdown == value) { return; }
                this._thshUtilShutdown = value;
                NotifyPropertyChanged("ThshUtilShutdown");
            }
        }
        private decimal? _thshUtilShutdown;

        /// <summary>
        /// 稼働率悪化判定下限値
        /// </summary>
		public virtual decimal? ThshOnrate
        {
            get { return _thshOnrate; }
            set
            {
                // Same nullable rules as ThshStartup.
                if (this._thshOnrate == value) { return; }
                this._thshOnrate = value;
                NotifyPropertyChanged("ThshOnrate");
            }
        }
        private decimal? _thshOnrate;

        /// <summary>
        /// 自動運転率悪化判定下限値
        /// </summary>
		public virtual decimal? ThshSpcon
        {
            get { return _thshSpcon; }
            set
            {
                // Same nullable rules as ThshStartup.
                if (this._thshSpcon == value) { return; }
                this._thshSpcon = value;
                NotifyPropertyChanged("ThshSpcon");
            }
        }
        private decimal? _thshSpcon;

        /// <summary>
        /// 要因EV種別
        /// </summary>
		public virtual Ev_Type FactorEvType
        {
            get { return _factorEvtype; }
            set
            {
                // The field starts at 0, which is not a named Ev_Type member. EV_TYPE_1 and
                // STARTUP share the value 1, so a value of 1 equals both names.
                if (this._factorEvtype == value) { return; }
                this._factorEvtype = value;
                NotifyPropertyChanged("FactorEvType");
            }
        }
        private Ev_Type _factorEvtype;

        /// <summary>
        /// 要因比較分類
        /// </summary>
		public virtual Category BoxFactorCat
        {
            get { return _boxFactorCat; }
            set
            {
                // Defaults to ALL (0).
                if (this._boxFactorCat == value) { return; }
                this._boxFactorCat = value;
                NotifyPropertyChanged("BoxFactorCat");
            }
        }
        private Category _boxFactorCat;

        /// <summary>
        /// 改善効果比較期間開始日
        /// </summary>
		public virtual DateTime KaizenFromDate2
        {
            get { return _kaizenFromDate2; }
            set
            {
                // The improvement comparison start; KaizenKaizenEvDate reads it.
                if (this._kaizenFromDate2 == value) { return; }
                this._kaizenFromDate2 = value;
                NotifyPropertyChanged("KaizenFromDate2");
            }
        }
        private DateTime _kaizenFromDate2;

        /// <summary>
        /// 改善効果比較期間終了日
        /// </summary>
		public virtual DateTime KaizenToDate2
        {
            get { return _kaizenToDate2; }
            set
            {
                // The improvement comparison end; KaizenKaizenEvDate reads it. It is not checked
                // against the start.
                if (this._kaizenToDate2 == value) { return; }
                this._kaizenToDate2 = value;
                NotifyPropertyChanged("KaizenToDate2");
            }
        }
        private DateTime _kaizenToDate2;

        /// <summary>
        /// 改善要因EV種別
        /// </summary>
		public virtual Ev_Type KaizenFactorEvtype
        {
            get { return _kaizenFactorEvtype; }
            set
            {
                // Like FactorEvType, this starts at 0, which has no member name.
                if (this._kaizenFactorEvtype == value) { return; }
                this._kaizenFactorEvtype = value;
                NotifyPropertyChanged("KaizenFactorEvtype");
            }
        }
        private Ev_Type _kaizenFactorEvtype;

        /// <summary>
        /// 立上り時間表示判定区分
        /// </summary>
		public virtual Visible StartupVisible
        {
            get { return _startupVisible; }
            set
            {
                // The Visible enum defaults to HIDDEN (0), so every one of these display flags
                // starts hidden.
                if (this._startupVisible == value) { return; }
                this._startupVisible = value;
                NotifyPropertyChanged("StartupVisible");
            }
        }
        private Visible _startupVisible;

        /// <summary>
        /// 立下り時間表示判定区分
        /// </summary>
		public virtual Visible ShutdownVisible
        {
            get { return _shutdownVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._shutdownVisible == value) { return; }
                this._shutdownVisible = value;
                NotifyPropertyChanged("ShutdownVisible");
            }
        }
        private Visible _shutdownVisible;

        /// <summary>
        /// 実働立上り時間表示判定区分
        /// </summary>
		public virtual Visible UtilStartupVisible
        {
            get { return _utilStartupVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._utilStartupVisible == value) { return; }
                this._utilStartupVisible = value;
                NotifyPropertyChanged("UtilStartupVisible");
            }
        }
        private Visible _utilStartupVisible;

        /// <summary>
        /// 実働立下り時間表示判定区分
        /// </summary>
		public virtual Visible UtilShutdownVisible
        {
            get { return _utilShutdownVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._utilShutdownVisible == value) { return; }
                this._utilShutdownVisible = value;
                NotifyPropertyChanged("UtilShutdownVisible");
            }
        }
        private Visible _utilShutdownVisible;

        /// <summary>
        /// 稼働率表示判定区分
        /// </summary>
		public virtual Visible OnrateVisible
        {
            get { return _onrateVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._onrateVisible == value) { return; }
                this._onrateVisible = value;
                NotifyPropertyChanged("OnrateVisible");
            }
        }
        private Visible _onrateVisible;

        /// <summary>
        /// 自動運転率表示判定区分
        /// </summary>
		public virtual Visible SpconVisible
        {
            get { return _spconVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._spconVisible == value) { return; }
                this._spconVisible = value;
                NotifyPropertyChanged("SpconVisible");
            }
        }
        private Visible _spconVisible;

        /// <summary>
        /// 停止ロス量表示判定区分
        /// </summary>
		public virtual Visible StopPowerVisible
        {
            get { return _stopPowerVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._stopPowerVisible == value) { return; }
                this._stopPowerVisible = value;
                NotifyPropertyChanged("StopPowerVisible");
            }
        }
        private Visible _stopPowerVisible;

        /// <summary>
        /// 実働外電力ロス量表示判定区分
        /// </summary>
		public virtual Visible UtilOffPowerVisible
        {
            get { return _utilOffPowerVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._utilOffPowerVisible == value) { return; }
                this._utilOffPowerVisible = value;
                NotifyPropertyChanged("UtilOffPowerVisible");
            }
        }
        private Visible _utilOffPowerVisible;

        /// <summary>
        /// 休憩時間外電力ロス量表示判定区分
        /// </summary>
		public virtual Visible BreaktimePowerVisible
        {
            get { return _breaktimePowerVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._breaktimePowerVisible == value) { return; }
                this._breaktimePowerVisible = value;
                NotifyPropertyChanged("BreaktimePowerVisible");
            }
        }
        private Visible _breaktimePowerVisible;

        /// <summary>
        /// 実働時間外電力ロス量表示判定区分
        /// </summary>
		public virtual Visible UtilBreaktimePowerVisible
        {
            get { return _utilBreaktimePowerVisible; }
            set
            {
                // Stored separately; defaults to HIDDEN.
                if (this._utilBreaktimePowerVisible == value) { return; }
                this._utilBreaktimePowerVisible = value;
                NotifyPropertyChanged("UtilBreaktimePowerVisible");
            }
        }
        private Visible _utilBreaktimePowerVisible;

        /// <summary>
        /// テキスト折返し判定区分
        /// </summary>
		public virtual Visible WraptextVisible
        {
            get { return _wraptextVisible; }
            set
            {
                // WraptextVisible is a Visible enum, while WrapOn and WrapOff are bools. None of
                // the three sets the others.
                if (this._wraptextVisible == value) { return; }
                this._wraptextVisible = value;
                NotifyPropertyChanged("WraptextVisible");
            }
        }
        private Visible _wraptextVisible;

        /// <summary>
        /// テキスト折返しON
        /// </summary>
		public virtual bool WrapOn
        {
            get { return _wrapOn; }
            set
            {
                // Independent of WrapOff and WraptextVisible.
                if (this._wrapOn == value) { return; }
                this._wrapOn = value;
                NotifyPropertyChanged("WrapOn");
            }
        }
        private bool _wrapOn;

        /// <summary>
        /// テキスト折返しOFF
        /// </summary>
		public virtual bool WrapOff
        {
            get { return _wrapOff; }
            set
            {
                // Independent of WrapOn and WraptextVisible.
                if (this._wrapOff == value) { return; }
                this._wrapOff = value;
                NotifyPropertyChanged("WrapOff");
            }
        }
        private bool _wrapOff;

        /// <summary>
        /// 診断情報フォント情報
        /// </summary>
		public virtual Font DiagnosisInfoFont
        {
            get { return _diagnosisInfoFont; }
            set
            {
                // Font is compared by reference.
                if (this._diagnosisInfoFont == value) { return; }
                this._diagnosisInfoFont = value;
                NotifyPropertyChanged("DiagnosisInfoFont");
            }
        }
        private Font _diagnosisInfoFont;

        /// <summary>
        /// 点検対処ランキングデータテーブル
        /// </summary>
		public virtual DataTable DiagnosisWorstRanking { get; set; }

        /// <summary>
        /// 損失ランキングピバットデータテーブル
        /// </summary>
		public virtual DataTable DiagnosisRanking { get; set; }

        /// <summary>
        /// 改善効果比較（現在）期間開始日
        /// </summary>
		public virtual DateTime KaizenFromDateNow { get; set; }

        /// <summary>
        /// 改善効果比較（現在）期間終了日
        /// </summary>
		public virtual DateTime KaizenToDateNow { get; set; }

        /// <summary>
        /// 診断系帳票か
        /// </summary>
		public virtual bool IsDiagnosisType()
        {
            // Reads the int PanelType and matches it against the diagnosis constants. For example,
            // 12 (FACTOR_EV) returns true, while 0 (a graph panel) and 13 return false.
            switch (PanelType)
            {
                case PanelData.WORST_RANKING:
                case PanelData.ENERGY_LOSS:
                case PanelData.FACTOR_EV:
                case PanelData.KAIZEN_EV:
                // DIAGNOSIS_FIRST cannot be added as another case, because it shares 10 with
                // WORST_RANKING.
                case PanelData.KAIZEN_FACTOR:
                    return true;
                // Any other int, including undefined ones, counts as not diagnosis.
                default:
                    return false;
            }
        }

        /// <summary>
        /// 改善効果（現在）期間の凡例文字列を取得
        /// </summary>
        /// <param name="heading">抬頭文字</param>
        /// <returns>凡例文字列</returns>
		public virtual string KaizenOriginalDate(string heading)
        {
            // Unset KaizenFromDateNow and KaizenToDateNow are DateTime.MinValue, so the legend
            // shows that date.
            return this.KaizenLegendDate(heading, this.KaizenFromDateNow, this.KaizenToDateNow);
        }

        /// <summary>
        /// 改善効果（改善EV）期間の凡例文字列を取得
        /// </summary>
        /// <param name="heading">抬頭文字</param>
        /// <returns>凡例文字列</returns>
		public virtual string KaizenKaizenEvDate(string heading)
        {
            // Uses KaizenFromDate2 and KaizenToDate2. Because KaizenLegendDate is virtual, an
            // override changes both legend formats.
            return this.KaizenLegendDate(heading, this.KaizenFromDate2, this.KaizenToDate2);
        }

        /// <summary>
        /// 改善効果比較期間の凡例文字列を取得
        /// </summary>
        /// <param name="heading">抬頭文字</param>
        /// <param name="start_date">開始日</param>
        /// <param name="end_date">終了日</param>
        /// <returns>凡例文字列</returns>
        public virtual string KaizenLegendDate(string heading, DateTime start_date, DateTime end_date)
        {
            // ToShortDateString uses the current culture's short date pattern and drops the time
            // of day, so the same dates can read differently on another machine.
            string start = start_date.ToShortDateString();
            string end = end_date.ToShortDateString();
            // The result is heading, a space, the start date, " - ", then the end date. A null
            // heading formats as empty, so the string then begins with a space.
            return string.Format("{0} {1} - {2}", heading, start, end);
        }
    }
}

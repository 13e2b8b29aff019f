namespace EdgeApp.Common {
    // 数値として使われる定数（リソースではない）
    internal partial class Constant {

        // UpdateDashboardTimerEvent の戻り値 (0: 正常)
        internal const int DASHBOARD_VIEWMODEL_NOT_INITIALIZED = -1;
        internal const int DASHBOARD_REFRESH_TIMER_EXCUTION_ERROR = -2;

        // 下位システムID (ConstDBData.LowSystemID と同じ値)
        internal const int LOW_SYSTEM_ID_MANUAL = 1000;
        internal const int LOW_SYSTEM_ID_TIMEZONE = 1001;
        internal const int LOW_SYSTEM_ID_OPERATION = 1002;
        internal const int LOW_SYSTEM_ID_SPCONS = 1003;

        internal const int NUMERIC_ZERO = 0;
        internal const int NUMERIC_ONE = 1;

        // パネル種別 (dashboard_panel_data.type)
        internal const int PANEL_TYPE_GRAPH = 1;           // the code counts and refreshes card panels under this name
        internal const int PANEL_TYPE_NUMERICAL = 0;       // and graph panels under this one
        internal const int PANEL_TYPE_IMAGE = 2;
        internal const int PANEL_TYPE_WORST_ORDER = 10;     // PanelData.WORST_RANKING
        internal const int PANEL_TYPE_ENERGY_LOSS = 11;     // PanelData.ENERGY_LOSS
        internal const int PANEL_TYPE_FACTOR = 12;          // PanelData.FACTOR_EV
        internal const int PANEL_TYPE_KAIZEN_COST = 14;     // PanelData.KAIZEN_EV
        internal const int PANEL_TYPE_KAIZEN_FACTOR = 15;   // PanelData.KAIZEN_FACTOR
        internal const int PANEL_ENERGYLOSS_EMPHASIS5 = 0;  // PanelData.Energyloss_Type.EMPHASIS5

        // カードパネルの期間種別 (CreateCardPanel の差分期間ラジオの順)
        internal const int PANEL_KIND_THIS_HOUR = 0;
        internal const int PANEL_KIND_THIS_DAY = 1;
        internal const int PANEL_KIND_THIS_MONTH = 2;
        internal const int PANEL_KIND_THIS_YEAR = 3;

        // カードデータテーブルの値列 (CardDataModel)
        internal const string DATA_TABLE_COLUMN_VALUE = "value";

        // ダッシュボード外枠とタブコントロールの差 (1920x1080 → 1918x1053)
        internal const int TAB_CONTROLL_WIDTH = 2;
        internal const int TAB_CONTROLL_HEIGHT = 27;

        internal const int TIMEZONE_DATA_MIN = 0;
        internal const int TIMEZONE_DATA_SEC = 0;
    }
}

namespace EdgeApp.Common {
    /// <summary>
    ///   文字列などをローカライズするための、厳密に型指定されたリソース クラス。
    /// </summary>
#pragma warning disable CA1724 // 型名は名前空間名と競合しています
    // このクラスは StronglyTypedResourceBuilder クラスによって自動生成されました
    // (これは Visual Studio のようなツールです)。
    // 
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ConstantAI {
#pragma warning restore CA1724 // 型名は名前空間名と競合しています
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConstantAI() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EdgeApp.Common.ConstantAI", typeof(ConstantAI).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての厳密に型指定されたリソース検索に関する
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string APP_COPYRIGHT_AI {
            get {
                return ResourceManager.GetString("APP_COPYRIGHT_AI", resourceCulture);
            }
        }
        
        public static string APP_PRODUCTNAME_AI {
            get {
                return ResourceManager.GetString("APP_PRODUCTNAME_AI", resourceCulture);
            }
        }
        
        public static string APP_TYPENAME_AI {
            get {
                return ResourceManager.GetString("APP_TYPENAME_AI", resourceCulture);
            }
        }
        
        public static string DASHBOARD_ADD_GRAPH_AND_DIAGNOSIS_PANEL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_ADD_GRAPH_AND_DIAGNOSIS_PANEL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_CHART_LEGEND_AFTER {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_CHART_LEGEND_AFTER", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_CHART_LEGEND_BEFORE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_CHART_LEGEND_BEFORE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_DISPLAY_WRAP_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_DISPLAY_WRAP_TEXT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_HEADER_DATE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_HEADER_DATE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_LINE_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_LINE_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_PERIOD {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_ENERGY_LOSS_INFO_PERIOD", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_DAY_OF_WEEK {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_DAY_OF_WEEK", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_LINE_SHUTDOWN {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_LINE_SHUTDOWN", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_LINE_STRTUP {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_LINE_STRTUP", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_MONTH {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_MONTH", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_NOMAL_DAY_TYPE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_NOMAL_DAY_TYPE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_OCCUPANCY_RATE_WORSEN_TIME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_OCCUPANCY_RATE_WORSEN_TIME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCCTNUM_TODAY {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCCTNUM_TODAY", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCCTNUM_YEST {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCCTNUM_YEST", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_END {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_END", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_END_YEST {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_END_YEST", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_START {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_PRDCT_START", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_SEASON {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_SEASON", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_SPCONS_WORSEN_TIME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_SPCONS_WORSEN_TIME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIME_UNIT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIME_UNIT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIMES {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIMES", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIMES_UNIT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_STOP_TIMES_UNIT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_TIME_UNIT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_TIME_UNIT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_UTIL_SHUTDOWN {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_UTIL_SHUTDOWN", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_UTIL_STRTUP {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_CATEGORY_UTIL_STRTUP", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_DETAILE_RANGE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_DETAILE_RANGE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_EXPECT_IMPROVEMENT_UNIT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_EXPECT_IMPROVEMENT_UNIT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_DETAIL {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_DETAIL", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_EXPECT_IMPROVEMENT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_EXPECT_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_RANKING {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_RANKING", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_TYPE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_HEADER_TYPE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_LINE_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_LINE_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_PERIOD {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_PERIOD", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_POINT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_FACTOR_EV_INFO_POINT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_LINE_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_LINE_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_AFTER {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_AFTER", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_BEFORE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_PERIOD_BEFORE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_POWER_REDUCTION {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_POWER_REDUCTION", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_POWER_REDUCTION_AMOUNT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_EV_INFO_POWER_REDUCTION_AMOUNT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_KAIZEN_FACTOR {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_KAIZEN_FACTOR", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_LINE_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_LINE_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_AFTER {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_AFTER", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_BEFORE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_PERIOD_BEFORE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_POINT_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_KAIZEN_FACTOR_INFO_POINT_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_LIST_CREATE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_LIST_CREATE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_LIST_DESCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_LIST_DESCRIPTION_TEXT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_LIST_TITLE_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_LIST_TITLE_TEXT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_ID {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_ID", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_LINE_NAME {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_LINE_NAME", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_RANKING {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_HEADER_RANKING", resourceCulture);
            }
        }
        
        public static string DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_INFO_PERIOD {
            get {
                return ResourceManager.GetString("DASHBOARD_DIAGNOSIS_PANEL_WORST_RANKING_INFO_PERIOD", resourceCulture);
            }
        }
        
        public static string DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_GRID_HEADER_DIAGNOSISPANEL_NAME_TEXT", resourceCulture);
            }
        }
        
        public static string DASHBOARD_RIBBON_DIAGNOSISPANEL_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("DASHBOARD_RIBBON_DIAGNOSISPANEL_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string DATA_OUTPUT_SETTING_DESCRIPTION_AI {
            get {
                return ResourceManager.GetString("DATA_OUTPUT_SETTING_DESCRIPTION_AI", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_AUTO_THRESHOLD {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_AUTO_THRESHOLD", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_AUTO_THRESHOLD_LV1 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_AUTO_THRESHOLD_LV1", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_AUTO_THRESHOLD_LV2 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_AUTO_THRESHOLD_LV2", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_AUTO_THRESHOLD_LV3 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_AUTO_THRESHOLD_LV3", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DAY_TIME {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DAY_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DETAILS_GRAPH {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DETAILS_GRAPH", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS_END_TIME {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS_END_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS_PANEL {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS_PANEL", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS_RANGE {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS_RANGE", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS_SATRT_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_DIAGNOSIS_TARGET {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_DIAGNOSIS_TARGET", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_ENELOS_DIAGNOSIS_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_ENELOS_DIAGNOSIS_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_ENELOS_EXTRACTION_BEGIN {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_ENELOS_EXTRACTION_BEGIN", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_ENELOS_EXTRACTION_END {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_ENELOS_EXTRACTION_END", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_ENELOS_RANKING {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_ENELOS_RANKING", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_EQUIPMENT_ID {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_EQUIPMENT_ID", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_EQUIPMENT_NAME {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_EQUIPMENT_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GRAPH {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GRAPH", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_COLLECTION_CHECK {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_COLLECTION_CHECK", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_DIAGNOSIS {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_ORGDATA {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_ORGDATA", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_TIME {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_DIAGNOSIS_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_ENE_VISUAL {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_ENE_VISUAL", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GROUPMENU_PANEL_MANAGEMENT {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GROUPMENU_PANEL_MANAGEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT1 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT1", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT2 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT2", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT3_1 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT3_1", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT3_2 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT3_2", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT4 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT4", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_GV_POINT5 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_GV_POINT5", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_MANUAL_THRESHOLD {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_MANUAL_THRESHOLD", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_MINUTE {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_MINUTE", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_ORDER {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_ORDER", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW1 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW1", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW2 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW2", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW3_1 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW3_1", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW3_2 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW3_2", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW4 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW4", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_POINT_VIEW5 {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_POINT_VIEW5", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_RIBBONMENU_ENELOS_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_RIBBONMENU_IMPROVEMENT_EFFECT {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_RIBBONMENU_IMPROVEMENT_EFFECT", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_TOTAL_LIST {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_TOTAL_LIST", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_VARIATION_LIST {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_VARIATION_LIST", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_VISUAL_3POINT {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_VISUAL_3POINT", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_VISUAL_5POINT {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_VISUAL_5POINT", resourceCulture);
            }
        }
        
        public static string ENELOS01_CTRL_VISUAL_ADVANCED_SET {
            get {
                return ResourceManager.GetString("ENELOS01_CTRL_VISUAL_ADVANCED_SET", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG__DAILYGRAPH_DISPLAYTIMES_ALARM {
            get {
                return ResourceManager.GetString("ENELOS01_MSG__DAILYGRAPH_DISPLAYTIMES_ALARM", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_AUTOMATICPROCESSING_DIAGNOSIS_CANNOT {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_AUTOMATICPROCESSING_DIAGNOSIS_CANNOT", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_AUTOMATICPROCESSING_FACTORDIAGNOSIS_CANNOT {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_AUTOMATICPROCESSING_FACTORDIAGNOSIS_CANNOT", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_DB_READ_FAIL {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_DB_READ_FAIL", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_DIAGNOSISPERIOD_INPUT_ERROR {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_DIAGNOSISPERIOD_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_ENERGYVIEWPOINT_INVALID {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_ENERGYVIEWPOINT_INVALID", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_MANUALTHASH_INPUT_ERROR {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_MANUALTHASH_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_SAVE_DASHBORAD_FAIL {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_SAVE_DASHBORAD_FAIL", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_SAVE_DASHBORAD_SUCCESS {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_SAVE_DASHBORAD_SUCCESS", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_SAVE_DIAGNOSISSYSTEMSETTING_ERROR {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_SAVE_DIAGNOSISSYSTEMSETTING_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_SAVE_MANUALTHASH_ERROR {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_SAVE_MANUALTHASH_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_SAVE_MANUALTHASH_SUCCESS {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_SAVE_MANUALTHASH_SUCCESS", resourceCulture);
            }
        }
        
        public static string ENELOS01_MSG_VIEWPOINTS_INVALID {
            get {
                return ResourceManager.GetString("ENELOS01_MSG_VIEWPOINTS_INVALID", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_DAY_TIME {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_DAY_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_DETAILS_GRAPH {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_DETAILS_GRAPH", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_DIAGNOSIS_RANGE {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_DIAGNOSIS_RANGE", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_DIAGNOSIS_TARGET {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_DIAGNOSIS_TARGET", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_ENELOS_EXTRACTION_BEGIN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_ENELOS_EXTRACTION_BEGIN", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_ENELOS_EXTRACTION_END {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_ENELOS_EXTRACTION_END", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_EQUIPMENT_ID {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_EQUIPMENT_ID", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_EQUIPMENT_NAME {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_EQUIPMENT_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_FACILITY_BK_REDUCTION_ADVICE_DAWN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_FACILITY_BK_REDUCTION_ADVICE_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_FACILITY_DAWN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_FACILITY_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_FACILITY_REDUCTION_ADVICE_DAWN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_FACILITY_REDUCTION_ADVICE_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_GV_POINT1 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_GV_POINT1", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_GV_POINT2 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_GV_POINT2", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_GV_POINT3 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_GV_POINT3", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_GV_POINT4 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_GV_POINT4", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_ORDER {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_ORDER", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_POINT_VIEW {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_POINT_VIEW", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_POINT_VIEW1 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_POINT_VIEW1", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_POINT_VIEW2 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_POINT_VIEW2", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_POINT_VIEW3 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_POINT_VIEW3", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_POINT_VIEW4 {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_POINT_VIEW4", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_UTIL_BK_REDUCTION_ADVICE_DAWN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_UTIL_BK_REDUCTION_ADVICE_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS02_CTRL_UTIL_REDUCTION_ADVICE_DAWN {
            get {
                return ResourceManager.GetString("ENELOS02_CTRL_UTIL_REDUCTION_ADVICE_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_BASIC_3POINT {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_BASIC_3POINT", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_BASIC_POINT_1 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_BASIC_POINT_1", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_BASIC_POINT_2 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_BASIC_POINT_2", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_BASIC_POINT_3 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_BASIC_POINT_3", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_BASIC_POINT_4 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_BASIC_POINT_4", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_CANCEL_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_DIAGNOSIS_TARGET_DAWN {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_DIAGNOSIS_TARGET_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_5POINT {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_5POINT", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_1 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_1", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_2 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_2", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_3_1 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_3_1", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_3_2 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_3_2", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_4 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_4", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_EMPHASIS_POINT_5 {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_EMPHASIS_POINT_5", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_MAIN {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string ENELOS03_CTRL_OK_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS03_CTRL_OK_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS03_MSG_EDIT_CANCEL {
            get {
                return ResourceManager.GetString("ENELOS03_MSG_EDIT_CANCEL", resourceCulture);
            }
        }
        
        public static string ENELOS03_MSG_SAVE_FAIL {
            get {
                return ResourceManager.GetString("ENELOS03_MSG_SAVE_FAIL", resourceCulture);
            }
        }
        
        public static string ENELOS03_MSG_SAVE_SUCCESS {
            get {
                return ResourceManager.GetString("ENELOS03_MSG_SAVE_SUCCESS", resourceCulture);
            }
        }
        
        public static string ENELOS04_CTRL_CLOSE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS04_CTRL_CLOSE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS04_CTRL_COLLECTED {
            get {
                return ResourceManager.GetString("ENELOS04_CTRL_COLLECTED", resourceCulture);
            }
        }
        
        public static string ENELOS04_CTRL_GRIDCOLOUMN_NAME {
            get {
                return ResourceManager.GetString("ENELOS04_CTRL_GRIDCOLOUMN_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS04_CTRL_MAIN {
            get {
                return ResourceManager.GetString("ENELOS04_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string ENELOS04_CTRL_NOT_COLLECTED {
            get {
                return ResourceManager.GetString("ENELOS04_CTRL_NOT_COLLECTED", resourceCulture);
            }
        }
        
        public static string ENELOS04_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("ENELOS04_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_BTN_CHANGE {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_BTN_CHANGE", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_BTN_CLOSE {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_BTN_CLOSE", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_BTN_DELETE {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_BTN_DELETE", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_CHANGE_BTN_CANCEL {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_CHANGE_BTN_CANCEL", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_CHANGE_BTN_OK {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_CHANGE_BTN_OK", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_CHANGE_INPUT_NAME {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_CHANGE_INPUT_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_CHANGE_TITLE {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_CHANGE_TITLE", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_COLUMN_NO {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_COLUMN_NO", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_COLUMN_PANEL_NAME {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_COLUMN_PANEL_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_COLUMN_PANEL_UPDATETIME {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_COLUMN_PANEL_UPDATETIME", resourceCulture);
            }
        }
        
        public static string ENELOS05_CTRL_TITLE {
            get {
                return ResourceManager.GetString("ENELOS05_CTRL_TITLE", resourceCulture);
            }
        }
        
        public static string ENELOS05_LOG_DELETIONFAILED {
            get {
                return ResourceManager.GetString("ENELOS05_LOG_DELETIONFAILED", resourceCulture);
            }
        }
        
        public static string ENELOS05_LOG_DELETIONSUCCESS {
            get {
                return ResourceManager.GetString("ENELOS05_LOG_DELETIONSUCCESS", resourceCulture);
            }
        }
        
        public static string ENELOS05_LOG_MODIFYCONTENT {
            get {
                return ResourceManager.GetString("ENELOS05_LOG_MODIFYCONTENT", resourceCulture);
            }
        }
        
        public static string ENELOS05_LOG_TABLE_PANEL {
            get {
                return ResourceManager.GetString("ENELOS05_LOG_TABLE_PANEL", resourceCulture);
            }
        }
        
        public static string ENELOS05_LOG_TRANSACTION_FAILURE {
            get {
                return ResourceManager.GetString("ENELOS05_LOG_TRANSACTION_FAILURE", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_DELETE {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_DELETE", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_EDIT_CANCEL {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_EDIT_CANCEL", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_READ_DATABASE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_READ_DATABASE_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_SAVE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_SAVE_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_SAVE_SUCCESS {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_SAVE_SUCCESS", resourceCulture);
            }
        }
        
        public static string ENELOS05_MSG_WRITE_DATABASE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS05_MSG_WRITE_DATABASE_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_CLOSE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_CLOSE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_GRIDVEW_EMPTY {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_GRIDVEW_EMPTY", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_GRIDVIEW_ID {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_GRIDVIEW_ID", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_GRIDVIEW_TITLE {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_GRIDVIEW_TITLE", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_GRIDVIEW_UPDATE_DATETIME {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_GRIDVIEW_UPDATE_DATETIME", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_MAIN {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_SAVE_DAWN {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_SAVE_DAWN", resourceCulture);
            }
        }
        
        public static string ENELOS06_CTRL_SAVE_TITLE {
            get {
                return ResourceManager.GetString("ENELOS06_CTRL_SAVE_TITLE", resourceCulture);
            }
        }
        
        public static string ENELOS06_MSG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("ENELOS06_MSG_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS06_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("ENELOS06_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS06_MSG_SAVE_CANCEL_COMFRIM {
            get {
                return ResourceManager.GetString("ENELOS06_MSG_SAVE_CANCEL_COMFRIM", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_AUTO {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_AUTO", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_AXIS_SCALE {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_AXIS_SCALE", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_CLOSE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_CLOSE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_DIAGNOSIS_TARGET {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_DIAGNOSIS_TARGET", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_GRAPH_FACILITY_ENERGY {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_GRAPH_FACILITY_ENERGY", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_GRAPH_PRODUCTION_QUANTITY {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_GRAPH_PRODUCTION_QUANTITY", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_GRAPH_UTIL_ENERGY {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_GRAPH_UTIL_ENERGY", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_LABEL_RANGE1 {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_LABEL_RANGE1", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_LABEL_RANGE2 {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_LABEL_RANGE2", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_LABEL_RANGE2_SUFFIX {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_LABEL_RANGE2_SUFFIX", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_MAIN {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_MANUAL {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_MANUAL", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_PRODUCTION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_PRODUCTION_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_PRODUCTION_MASK_SHUTDOWN {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_PRODUCTION_MASK_SHUTDOWN", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_PRODUCTION_MASK_STARTUP {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_PRODUCTION_MASK_STARTUP", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_STOP_ELECTRIC_ENE {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_STOP_ELECTRIC_ENE", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_STOP_ELECTRIC_UTIL {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_STOP_ELECTRIC_UTIL", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_TAKT_TIME {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_TAKT_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS07_CTRL_THRESHOLD_SET {
            get {
                return ResourceManager.GetString("ENELOS07_CTRL_THRESHOLD_SET", resourceCulture);
            }
        }
        
        public static string ENELOS07_DETAILED_ITEM {
            get {
                return ResourceManager.GetString("ENELOS07_DETAILED_ITEM", resourceCulture);
            }
        }
        
        public static string ENELOS07_MSG_EDIT_CANCEL {
            get {
                return ResourceManager.GetString("ENELOS07_MSG_EDIT_CANCEL", resourceCulture);
            }
        }
        
        public static string ENELOS07_MSG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("ENELOS07_MSG_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS07_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("ENELOS07_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS07_MSG_WRITE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS07_MSG_WRITE_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS07_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS07_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_ONRATE {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_ONRATE", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_SHUTDOWN {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_SHUTDOWN", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_SPCON {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_SPCON", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_STARTUP {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_STARTUP", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_UTIL_SHUTDOWN {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_UTIL_SHUTDOWN", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ADVICE_UTIL_STARTUP {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ADVICE_UTIL_STARTUP", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_CLOSE_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_CLOSE_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_COMPARISON {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_COMPARISON", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_DIAGNOSIS_PERIOD {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_DIAGNOSIS_PERIOD", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_DIAGNOSIS_TARGET {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_DIAGNOSIS_TARGET", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_ENERGYLOSS {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_ENERGYLOSS", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_EVALUATIONBTN {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_EVALUATIONBTN", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_GV_CATEGORY {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_GV_CATEGORY", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_GV_DETAILS {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_GV_DETAILS", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_GV_EXPECTED_EFFECT {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_GV_EXPECTED_EFFECT", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_GV_INFO {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_GV_INFO", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_GV_WORST {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_GV_WORST", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_LABEl {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_LABEl", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_MAIN {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_PLUS_BUTTON {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_PLUS_BUTTON", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_POINT_VIEW {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_POINT_VIEW", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_RADIO_NO {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_RADIO_NO", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_RADIO_YES {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_RADIO_YES", resourceCulture);
            }
        }
        
        public static string ENELOS08_CTRL_TOOLTIP_LABEL {
            get {
                return ResourceManager.GetString("ENELOS08_CTRL_TOOLTIP_LABEL", resourceCulture);
            }
        }
        
        public static string ENELOS08_LOG_ENELOS_RATE_NG {
            get {
                return ResourceManager.GetString("ENELOS08_LOG_ENELOS_RATE_NG", resourceCulture);
            }
        }
        
        public static string ENELOS08_LOG_ENELOS_RATE_OK {
            get {
                return ResourceManager.GetString("ENELOS08_LOG_ENELOS_RATE_OK", resourceCulture);
            }
        }
        
        public static string ENELOS08_LOG_ENELOS_UPDATE {
            get {
                return ResourceManager.GetString("ENELOS08_LOG_ENELOS_UPDATE", resourceCulture);
            }
        }
        
        public static string ENELOS08_LOG_LINEID_EVID {
            get {
                return ResourceManager.GetString("ENELOS08_LOG_LINEID_EVID", resourceCulture);
            }
        }
        
        public static string ENELOS08_MSG_DB_ERROR {
            get {
                return ResourceManager.GetString("ENELOS08_MSG_DB_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS08_MSG_ERROR_DB_READ {
            get {
                return ResourceManager.GetString("ENELOS08_MSG_ERROR_DB_READ", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY01 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY01", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY02 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY02", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY03 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY03", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY11 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY11", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY12 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY12", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY13 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY13", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY14 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY14", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY15 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY15", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY16 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY16", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY17 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY17", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY18 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY18", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY19 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY19", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY20 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY20", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY30 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY30", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY31 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY31", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY32 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY32", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_CATEGORY33 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_CATEGORY33", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY1 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY1", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY2 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY2", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY3 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY3", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY4 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY4", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY5 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY5", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY6 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY6", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_DAY7 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_DAY7", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_MINUTE_UNIT {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_MINUTE_UNIT", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_MONTH {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_MONTH", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_TENDAY1 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_TENDAY1", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_TENDAY2 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_TENDAY2", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_TENDAY3 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_TENDAY3", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_TIME_UNIT {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_TIME_UNIT", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_TIMES_UNIT {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_TIMES_UNIT", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_WORKDAYTYPE1 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_WORKDAYTYPE1", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_WORKDAYTYPE2 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_WORKDAYTYPE2", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_WORKDAYTYPE3 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_WORKDAYTYPE3", resourceCulture);
            }
        }
        
        public static string ENELOS08_OTHR_WORKDAYTYPE4 {
            get {
                return ResourceManager.GetString("ENELOS08_OTHR_WORKDAYTYPE4", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_AFTER_END_DAY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_AFTER_END_DAY", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_AFTER_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_AFTER_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_AFTER_PERSPECTIVE_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_AFTER_PERSPECTIVE_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_AFTER_POWER_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_AFTER_POWER_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_AFTER_START_DAY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_AFTER_START_DAY", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_BEFORE_END_DAY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_BEFORE_END_DAY", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_BEFORE_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_BEFORE_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_BEFORE_PERSPECTIVE_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_BEFORE_PERSPECTIVE_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_BEFORE_POWER_IMPROVEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_BEFORE_POWER_IMPROVEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_BEFORE_START_DAY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_BEFORE_START_DAY", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_DIAGNOSIS_PANEL {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_DIAGNOSIS_PANEL", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_DIAGNOSIS_TARGET_LIST_NONE {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_DIAGNOSIS_TARGET_LIST_NONE", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_ECO_POINT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_ECO_POINT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_FACILITY_TARGET {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_FACILITY_TARGET", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_GRIDVIEW_LINE_ID {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_GRIDVIEW_LINE_ID", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_GRIDVIEW_LINE_NAME {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_GRIDVIEW_LINE_NAME", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_GROUPMENU_DIAGNOSIS_TIME {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_GROUPMENU_DIAGNOSIS_TIME", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_GROUPMENU_IMPROVEMENT_EFFECT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_GROUPMENU_IMPROVEMENT_EFFECT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_GROUPMENU_PANEL_MANAGEMENT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_GROUPMENU_PANEL_MANAGEMENT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_IMPROVEMENT_EFFECT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_IMPROVEMENT_EFFECT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_POINT_UNIT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_POINT_UNIT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_BASIC_3POINT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_BASIC_3POINT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_DATA_NONE {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_DATA_NONE", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_5POINT {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_5POINT", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5 {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_REDUCE_MONEY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_REDUCE_MONEY", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_REDUCE_POWER {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_REDUCE_POWER", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_REDUCE_VALUE {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_REDUCE_VALUE", resourceCulture);
            }
        }
        
        public static string ENELOS10_CTRL_USE_ELECTRIC_ENERGY {
            get {
                return ResourceManager.GetString("ENELOS10_CTRL_USE_ELECTRIC_ENERGY", resourceCulture);
            }
        }
        
        public static string ENELOS10_MSG_BUSY_ERROR {
            get {
                return ResourceManager.GetString("ENELOS10_MSG_BUSY_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS10_MSG_DATE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS10_MSG_DATE_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS10_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("ENELOS10_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string ENELOS10_MSG_WRITE_ERROR {
            get {
                return ResourceManager.GetString("ENELOS10_MSG_WRITE_ERROR", resourceCulture);
            }
        }
        
        public static string ERRMSG_DIAG_DATADB {
            get {
                return ResourceManager.GetString("ERRMSG_DIAG_DATADB", resourceCulture);
            }
        }
        
        public static string ERRMSG_DIAG_LOGDB {
            get {
                return ResourceManager.GetString("ERRMSG_DIAG_LOGDB", resourceCulture);
            }
        }
        
        public static string ERRMSG_DIAG_SETTINGDB {
            get {
                return ResourceManager.GetString("ERRMSG_DIAG_SETTINGDB", resourceCulture);
            }
        }
        
        public static string FUNCTION_DIAGNOSIS {
            get {
                return ResourceManager.GetString("FUNCTION_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string FUNCTION_DIAGNOSIS_SUB {
            get {
                return ResourceManager.GetString("FUNCTION_DIAGNOSIS_SUB", resourceCulture);
            }
        }
        
        public static string FUNCTION_DIAGSETTING {
            get {
                return ResourceManager.GetString("FUNCTION_DIAGSETTING", resourceCulture);
            }
        }
        
        public static string FUNCTION_DIAGSETTING_SUB {
            get {
                return ResourceManager.GetString("FUNCTION_DIAGSETTING_SUB", resourceCulture);
            }
        }
        
        public static string LINEINFO_CANCEL_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("LINEINFO_CANCEL_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string LINEINFO_DETAIL_CHANGE_MSG {
            get {
                return ResourceManager.GetString("LINEINFO_DETAIL_CHANGE_MSG", resourceCulture);
            }
        }
        
        public static string LINEINFO_ERRORL_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("LINEINFO_ERRORL_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string LINEINFO_SUCCESS_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("LINEINFO_SUCCESS_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string LOG_AUTO_DIAG_END {
            get {
                return ResourceManager.GetString("LOG_AUTO_DIAG_END", resourceCulture);
            }
        }
        
        public static string LOG_AUTO_DIAG_START {
            get {
                return ResourceManager.GetString("LOG_AUTO_DIAG_START", resourceCulture);
            }
        }
        
        public static string LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET {
            get {
                return ResourceManager.GetString("LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_CNT {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_CNT", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_END {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_END", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_END_1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_END_1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_END_2 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_END_2", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_END_3 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_END_3", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_NO {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_NO", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_START {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_START", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_START_1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_START_1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_START_2 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_START_2", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BREAKTIME_START_3 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BREAKTIME_START_3", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_BUTTON_SAVE", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DETAIL_RANGE1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DETAIL_RANGE1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DETAILED_ITEM {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DETAILED_ITEM", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_ALLTARGET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_ALLTARGET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_ALLTARGET_REFLECT", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_DELETE {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_DELETE", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_ID {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_ID", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_NAME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST_NAME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_NAME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_NAME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_DIAGNOSIS_TARGET_NAME_SET {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_DIAGNOSIS_TARGET_NAME_SET", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_END_WORK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_END_WORK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_ENE_POINT {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_ENE_POINT", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_HAVE {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_HAVE", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_ITEM {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_ITEM", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI1_LABEL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI1_LABEL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI2_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI2_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI2_LABEL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI2_LABEL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI3_LABEL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI3_LABEL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI4_LABEL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI4_LABEL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NAVI5_LABEL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NAVI5_LABEL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NON_WORKING_DAY {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NON_WORKING_DAY", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NON_WORKING_DAY_SET {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NON_WORKING_DAY_SET", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_NOTHING {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_NOTHING", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_MASTER_AFTER {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_MASTER_AFTER", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_MASTER_BEFORE {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_MASTER_BEFORE", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_QUANTITY {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_QUANTITY", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_QUANTITY_POINT {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_QUANTITY_POINT", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_EXIST {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_EXIST", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_NOT_EXIST {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_NOT_EXIST", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_START_WORK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_START_WORK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_ENE {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_ENE", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_ENE_SET {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_ENE_SET", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_ENE_THRESHOLD {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_ENE_THRESHOLD", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2 {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL_SET {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL_SET", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_STOP_ELECTRIC_UTIL_THRESHOLD {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_STOP_ELECTRIC_UTIL_THRESHOLD", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_TACT_TIME {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_TACT_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_CTRL_UTILITY_POINT {
            get {
                return ResourceManager.GetString("LSTG01_CTRL_UTILITY_POINT", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_DATE_CROSS {
            get {
                return ResourceManager.GetString("LSTG01_MSG_DATE_CROSS", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_DATE_CROSS_BREAK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_DATE_CROSS_BREAK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_DATE_CROSS_WORK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_DATE_CROSS_WORK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_DATE_CROSS_WORK_TIME_DAY_START {
            get {
                return ResourceManager.GetString("LSTG01_MSG_DATE_CROSS_WORK_TIME_DAY_START", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_DB_ERROR {
            get {
                return ResourceManager.GetString("LSTG01_MSG_DB_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_ENE {
            get {
                return ResourceManager.GetString("LSTG01_MSG_ENE", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_ENE_THSH {
            get {
                return ResourceManager.GetString("LSTG01_MSG_ENE_THSH", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_CANCEL {
            get {
                return ResourceManager.GetString("LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_CANCEL", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_END {
            get {
                return ResourceManager.GetString("LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_END", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_ZERO {
            get {
                return ResourceManager.GetString("LSTG01_MSG_EQUIPMENT_UPD_BREAKTIME_ZERO", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_EQUIPMENT_UPD_WORKTIME_END {
            get {
                return ResourceManager.GetString("LSTG01_MSG_EQUIPMENT_UPD_WORKTIME_END", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_EQUIPMENT_UPD_ZERO {
            get {
                return ResourceManager.GetString("LSTG01_MSG_EQUIPMENT_UPD_ZERO", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_HOLIDAY_PRDCT_NUM {
            get {
                return ResourceManager.GetString("LSTG01_MSG_HOLIDAY_PRDCT_NUM", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_MINUTES {
            get {
                return ResourceManager.GetString("LSTG01_MSG_MINUTES", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("LSTG01_MSG_OUT_OF_RANGE", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_P {
            get {
                return ResourceManager.GetString("LSTG01_MSG_P", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_POINT_NOT_FOUND {
            get {
                return ResourceManager.GetString("LSTG01_MSG_POINT_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_POINT_TYPE_ERROR {
            get {
                return ResourceManager.GetString("LSTG01_MSG_POINT_TYPE_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_SHIFT_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_SHIFT_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_SHUTDOWN_MASK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_SHUTDOWN_MASK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_START_END_TIME_DIFFERENT {
            get {
                return ResourceManager.GetString("LSTG01_MSG_START_END_TIME_DIFFERENT", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_STARTUP_MASK_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_STARTUP_MASK_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_TAKT_TIME {
            get {
                return ResourceManager.GetString("LSTG01_MSG_TAKT_TIME", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_UTIL {
            get {
                return ResourceManager.GetString("LSTG01_MSG_UTIL", resourceCulture);
            }
        }
        
        public static string LSTG01_MSG_UTIL_THSH {
            get {
                return ResourceManager.GetString("LSTG01_MSG_UTIL_THSH", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT1 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT1", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT10 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT10", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT11 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT11", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT12 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT12", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT13 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT13", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT14 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT14", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT15 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT15", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT16 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT16", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT17 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT17", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT18 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT18", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT19 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT19", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT2 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT2", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT3 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT3", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT4 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT4", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT5 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT5", resourceCulture);
            }
        }
        
        public static string LSTG01_OTHR_POINT6 {
            get {
                return ResourceManager.GetString("LSTG01_OTHR_POINT6", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_ADD_INFO {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_ADD_INFO", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_ADD_INFO_NONE {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_ADD_INFO_NONE", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_ADD_INFO_POINTSET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_ADD_INFO_POINTSET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_ADD_INFO_POINTSET_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_ADD_INFO_POINTSET_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_DELETE_BUTTON {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_DELETE_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_DIAGNOSIS_TARGET_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_DIAGNOSIS_TARGET_EQUIPMENT_LIST", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_EDIT_BUTTON {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_EDIT_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_ENELOS_SET {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_ENELOS_SET", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_CAUSE_ID {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_CAUSE_ID", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_CAUSE_NAME {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_CAUSE_NAME", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_DATA_TYPE {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_DATA_TYPE", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_DIVID_METHOD {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_DIVID_METHOD", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_LINE_ID {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_LINE_ID", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_GRIDVIEW_LINE_NAME {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_GRIDVIEW_LINE_NAME", resourceCulture);
            }
        }
        
        public static string LSTG02_CTRL_POSSIBLE_CAUSE_POINT {
            get {
                return ResourceManager.GetString("LSTG02_CTRL_POSSIBLE_CAUSE_POINT", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_AVGVAL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_AVGVAL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_CALCULATION_CHOICE {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_CALCULATION_CHOICE", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_CANCEL_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_CAUSEID {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_CAUSEID", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_DIVISION {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_DIVISION", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_DIVISIONRANGE {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_DIVISIONRANGE", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_RANGE {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_RANGE", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_RANGE_MAX {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_RANGE_MAX", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_RANGE_MIN {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_RANGE_MIN", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_DATA_SEPARATOR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_DATA_SEPARATOR", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_EXCLUSION {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_EXCLUSION", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_MAIN {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_MAIN", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_MAXVAL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_MAXVAL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_MINVAL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_MINVAL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_MOREVAL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_MOREVAL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINT {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINT", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINT_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINT_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINT_INSERT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINT_INSERT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINTLIST {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINTLIST", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINTNAME {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINTNAME", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_POINTNAME_MAX {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_POINTNAME_MAX", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_RADIOBUTTON_AUTO {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_RADIOBUTTON_AUTO", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_RADIOBUTTON_MANUAL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_RADIOBUTTON_MANUAL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_RANGE_PREFIX {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_RANGE_PREFIX", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_RANGE_SUFFIX {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_RANGE_SUFFIX", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_VAL_1 {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_VAL_1", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_VAL_2 {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_VAL_2", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_CTRL_VAL_3 {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_CTRL_VAL_3", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_CANCEL {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_CANCEL", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_INPUT_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_POINT_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_POINT_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_RANGE_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_RANGE_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_EDIT_MSG_WRITE_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_EDIT_MSG_WRITE_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_MSG_DELETE_CANCEL {
            get {
                return ResourceManager.GetString("LSTG02_MSG_DELETE_CANCEL", resourceCulture);
            }
        }
        
        public static string LSTG02_MSG_DELETE_COMFIRM {
            get {
                return ResourceManager.GetString("LSTG02_MSG_DELETE_COMFIRM", resourceCulture);
            }
        }
        
        public static string LSTG02_MSG_DELETE_OK {
            get {
                return ResourceManager.GetString("LSTG02_MSG_DELETE_OK", resourceCulture);
            }
        }
        
        public static string LSTG02_MSG_READ_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_MSG_READ_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG02_MSG_WRITE_ERROR {
            get {
                return ResourceManager.GetString("LSTG02_MSG_WRITE_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_DIAGNOSIS_CALCULATION_POINTSET {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_DIAGNOSIS_CALCULATION_POINTSET", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_POINT_NAME_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_POINT_NAME_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_RIBBONMENU_CHANGE {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_RIBBONMENU_CHANGE", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_RIBBONMENU_DELETE {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_RIBBONMENU_DELETE", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_RIBBONMENU_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_RIBBONMENU_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG03_CTRL_RIBBONMENU_REGISTRATION {
            get {
                return ResourceManager.GetString("LSTG03_CTRL_RIBBONMENU_REGISTRATION", resourceCulture);
            }
        }
        
        public static string LSTG03_MSG_DELETE_CANCEL {
            get {
                return ResourceManager.GetString("LSTG03_MSG_DELETE_CANCEL", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_CHARGE_SET {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_CHARGE_SET", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_CHARGE_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_CHARGE_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_SET_BUTTON_APPLICATION {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_SET_BUTTON_APPLICATION", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_UNIT {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_UNIT", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_UNIT_NAME_MAX {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_UNIT_NAME_MAX", resourceCulture);
            }
        }
        
        public static string LSTG05_CTRL_UNIT_PRICE {
            get {
                return ResourceManager.GetString("LSTG05_CTRL_UNIT_PRICE", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_APPLY_ERROR {
            get {
                return ResourceManager.GetString("LSTG05_MSG_APPLY_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_APPLY_OK {
            get {
                return ResourceManager.GetString("LSTG05_MSG_APPLY_OK", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_UNIT_PRICE_NULL {
            get {
                return ResourceManager.GetString("LSTG05_MSG_UNIT_PRICE_NULL", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_UNIT_PRICE_VALUE {
            get {
                return ResourceManager.GetString("LSTG05_MSG_UNIT_PRICE_VALUE", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL1 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL1", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL2 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_DIAGNOSIS_TARGET_MSG_LABEL2", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_ENELOS_RESET {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_ENELOS_RESET", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_ENELOS_RESET_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_ENELOS_RESET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_ENESAVING_POINT {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_ENESAVING_POINT", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_EQUIPMENT {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_EQUIPMENT_ID {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_EQUIPMENT_ID", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_EQUIPMENT_NAME {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_EQUIPMENT_NAME", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_LABEL1_RUN_BUTTON {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_LABEL1_RUN_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_LABEL2_DESCRIPTION {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_LABEL2_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_LABEL2_RUN_BUTTON {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_LABEL2_RUN_BUTTON", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_LOG_ALL_RESET {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_LOG_ALL_RESET", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_LOG_ENELOS_RESET {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_LOG_ENELOS_RESET", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_1 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_1", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_2 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_2", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_3_1 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_3_1", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_3_2 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_3_2", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_4 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_4", resourceCulture);
            }
        }
        
        public static string LSTG06_CTRL_POINT_5 {
            get {
                return ResourceManager.GetString("LSTG06_CTRL_POINT_5", resourceCulture);
            }
        }
        
        public static string LSTG06_MSG_ALL_EQUIPMENT_RESET_CONFIRM {
            get {
                return ResourceManager.GetString("LSTG06_MSG_ALL_EQUIPMENT_RESET_CONFIRM", resourceCulture);
            }
        }
        
        public static string LSTG06_MSG_ALL_EQUIPMENT_RESET_END {
            get {
                return ResourceManager.GetString("LSTG06_MSG_ALL_EQUIPMENT_RESET_END", resourceCulture);
            }
        }
        
        public static string LSTG06_MSG_DB_ERROR {
            get {
                return ResourceManager.GetString("LSTG06_MSG_DB_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG06_MSG_EQUIPMENT_RESET_CONFIRM {
            get {
                return ResourceManager.GetString("LSTG06_MSG_EQUIPMENT_RESET_CONFIRM", resourceCulture);
            }
        }
        
        public static string LSTG06_MSG_EQUIPMENT_RESET_END {
            get {
                return ResourceManager.GetString("LSTG06_MSG_EQUIPMENT_RESET_END", resourceCulture);
            }
        }
        
        public static string POINT_NAME_D_OPERATION {
            get {
                return ResourceManager.GetString("POINT_NAME_D_OPERATION", resourceCulture);
            }
        }
        
        public static string POINT_NAME_LINE {
            get {
                return ResourceManager.GetString("POINT_NAME_LINE", resourceCulture);
            }
        }
        
        public static string RESTORE_DIAGNOSIS_MESSAGE {
            get {
                return ResourceManager.GetString("RESTORE_DIAGNOSIS_MESSAGE", resourceCulture);
            }
        }
        
        public static string SETTING_AUTO_DIAGNOSIS {
            get {
                return ResourceManager.GetString("SETTING_AUTO_DIAGNOSIS", resourceCulture);
            }
        }
        
        public static string SETTING_LINE_OPERATION_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LINE_OPERATION_HINT_LABEL", resourceCulture);
            }
        }
        
        public static string SETTING_LINE_OPERATION_POINTID_HINT_LABEL {
            get {
                return ResourceManager.GetString("SETTING_LINE_OPERATION_POINTID_HINT_LABEL", resourceCulture);
            }
        }
        
        public static string SETTING_LINE_OPERATION_TITLE_ADDITION {
            get {
                return ResourceManager.GetString("SETTING_LINE_OPERATION_TITLE_ADDITION", resourceCulture);
            }
        }
        
        public static string SETTING_LINE_OPERATION_TITLE_CHANGE {
            get {
                return ResourceManager.GetString("SETTING_LINE_OPERATION_TITLE_CHANGE", resourceCulture);
            }
        }
        
        public static string SETTING_LINEINFO_MSG_DELETE {
            get {
                return ResourceManager.GetString("SETTING_LINEINFO_MSG_DELETE", resourceCulture);
            }
        }
        
        public static string SETTING_LOWSYSTEM_MSG_NULL {
            get {
                return ResourceManager.GetString("SETTING_LOWSYSTEM_MSG_NULL", resourceCulture);
            }
        }
        
        public static string SETTING_PERIOD_ENERGYLOSS {
            get {
                return ResourceManager.GetString("SETTING_PERIOD_ENERGYLOSS", resourceCulture);
            }
        }
        
        public static string SETTING_POINT_MSG_WARNING_LINE_OPERATION_MAX_ROCORDS {
            get {
                return ResourceManager.GetString("SETTING_POINT_MSG_WARNING_LINE_OPERATION_MAX_ROCORDS", resourceCulture);
            }
        }
        
        public static string SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG1 {
            get {
                return ResourceManager.GetString("SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG1", resourceCulture);
            }
        }
        
        public static string SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG2 {
            get {
                return ResourceManager.GetString("SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG2", resourceCulture);
            }
        }
        
        public static string SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG3 {
            get {
                return ResourceManager.GetString("SETTING_SYNC_DIAGNOSIS_BREAK_TIME_MSG3", resourceCulture);
            }
        }
        
        public static string SETTING_SYNC_DIAGNOSIS_TIME_MSG {
            get {
                return ResourceManager.GetString("SETTING_SYNC_DIAGNOSIS_TIME_MSG", resourceCulture);
            }
        }
        
        public static string SETTINGDIAGNOSIS_DELETE_DATA_MESSAGE {
            get {
                return ResourceManager.GetString("SETTINGDIAGNOSIS_DELETE_DATA_MESSAGE", resourceCulture);
            }
        }
        
        public static string TIME_FORMAT_YYYYMMDD {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDD", resourceCulture);
            }
        }
        
        public static string TIME_FORMAT_YYYYMMDDHHMM {
            get {
                return ResourceManager.GetString("TIME_FORMAT_YYYYMMDDHHMM", resourceCulture);
            }
        }
        
        public static string DIALOG_TITLE_MESSAGE {
            get {
                return ResourceManager.GetString("DIALOG_TITLE_MESSAGE", resourceCulture);
            }
        }
        
        public static string GL_IROHA_OCU_LINE_ID {
            get {
                return ResourceManager.GetString("GL_IROHA_OCU_LINE_ID", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_WRITE_ERROR {
            get {
                return ResourceManager.GetString("LSTG05_MSG_WRITE_ERROR", resourceCulture);
            }
        }
        
        public static string LSTG05_MSG_WRITE_SUCCEED {
            get {
                return ResourceManager.GetString("LSTG05_MSG_WRITE_SUCCEED", resourceCulture);
            }
        }
        
        public static string LSTR_BREAKTIME1_NOSET {
            get {
                return ResourceManager.GetString("LSTR_BREAKTIME1_NOSET", resourceCulture);
            }
        }
        
        public static string LSTR_BREAKTIME2_NOSET {
            get {
                return ResourceManager.GetString("LSTR_BREAKTIME2_NOSET", resourceCulture);
            }
        }
        
        public static string LSTR_BREAKTIME3_NOSET {
            get {
                return ResourceManager.GetString("LSTR_BREAKTIME3_NOSET", resourceCulture);
            }
        }
        
        public static string LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_CANCELL {
            get {
                return ResourceManager.GetString("LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_CANCELL", resourceCulture);
            }
        }
        
        public static string LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_ERROR {
            get {
                return ResourceManager.GetString("LSTR_DIAGNOSISSETTING_SYNC_DB_INFO_ERROR", resourceCulture);
            }
        }
        
        public static string LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME {
            get {
                return ResourceManager.GetString("LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_BREAKTIME", resourceCulture);
            }
        }
        
        public static string LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME {
            get {
                return ResourceManager.GetString("LSTR_DIAGNOSISSETTING_SYNC_DIAGNOSIS_TIME", resourceCulture);
            }
        }
        
        public static string LSTR_DIAGNOSISSETTING_SYNC_NOTARGETNORECORD {
            get {
                return ResourceManager.GetString("LSTR_DIAGNOSISSETTING_SYNC_NOTARGETNORECORD", resourceCulture);
            }
        }
        
        // 数値として使われる定数（リソースではない）
        public const int DASHBOARD_COUNT_ZERO = 0;
        public const int DASHBOARD_TAB_COUNT_ZERO = 0;
        public const int DASHBOARD_DIAGNOSIS_PANEL_TYPE_INDEX_ZERO = 0;
        public const int DASHBOARD_DIAGNOSIS_PANEL_LIST_CHART_INDEX_ZERO = 0;
        public const int DASHBOARD_DIAGNOSIS_PANEL_LIST_CHART_INDEX_ONE = 1;
        // line_info.p_setting: 1 = 生産数あり
        public const int LSTG01_CTRL_NUM_OF_PROD = 1;
    }
}

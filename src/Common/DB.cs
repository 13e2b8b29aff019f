/*
 * Gives the settings database's column names as string constants, one nested static class per
 * table, so SQL text and DataRow lookups can share one spelling; low_system_id instead holds two
 * integer ids.
 */
namespace EdgeApp.Common
{
    /// <summary>
    /// DBのテーブル別カラム名・値の定数
    /// </summary>
    public static class DB
    {
        /// <summary>設定DB report_setting</summary>
        public static class setting_report_setting
        {
            public const string ID = "id";
            public const string HEADER_TIME = "header_time";
            public const string ANALOG = "analog";
            public const string POWER = "power";
            public const string POWER_COMP = "power_comp";
            public const string DEMAND = "demand";
        }

        /// <summary>設定DB report_page</summary>
        public static class setting_report_page
        {
            public const string ID = "id";
            public const string PAGE_NUMBER = "page_number";
        }

        /// <summary>設定DB spcons_point_info</summary>
        public static class spcons_point_info
        {
            public const string ENERGY_POINT = "energy_point";
            public const string ENERGY_POINT_LSID = "energy_point_lsid";
            public const string PRODUCTION_POINT = "production_point";
            public const string PRODUCTION_POINT_LSID = "production_point_lsid";
        }

        /// <summary>設定DB operation_point_info</summary>
        public static class operation_point_info
        {
            public const string OPERATION = "operation";
        }

        /// <summary>仮想下位システムID</summary>
        public static class low_system_id
        {
            /// <summary>
            /// Casting an enum member to int is a constant expression, so these take
            /// ConstDBData.LowSystemID's numbers at compile time and, being const, can be used as
            /// switch case labels or default parameter values.
            /// </summary>
            public const int OPERATION = (int)ConstDBData.LowSystemID.OPERATION;
            public const int SPCONS = (int)ConstDBData.LowSystemID.SPCONS;
        }
    }
}

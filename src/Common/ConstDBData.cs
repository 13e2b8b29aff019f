/*
 * Defines the numeric codes stored in database columns and the map from point ID to value-column
 * position. PointIndex is built once, when the class is first used, and the collection, day and
 * aggregation code index arrays and column lists through it. Several enums give the same number
 * more than one name, so code that compares by value treats those names as equal.
 */
using System.Collections.Generic;

namespace EdgeApp
{
    /// <summary>
    /// DBに格納する値の定数定義
    /// </summary>
    public static class ConstDBData
    {
        /// <summary>計測種別（point_type）</summary>
        public enum PointType
        {
            NONE = 0,
            /// <summary>
            /// These values are what point_info.point_type holds, and a stored number is cast
            /// directly to this enum.
            /// </summary>
            PULSE = 1,
            ANALOG = 2,
            POWER = 3,
            CONTACT = 4,
            DEMAND = 5,
            DEMAND_15 = 6,
            DEMAND_30 = 7,
            TimeZonePoint = 8,
            IntervalPoint = 9,
        }

        /// <summary>仮想下位システムID</summary>
        public enum LowSystemID
        {
            /// <summary>
            /// These IDs lie above 256, the range used as value-column numbers in PointIndex.
            /// </summary>
            MANUAL = 1000,
            TIMEZONE = 1001,
            OPERATION = 1002,
            SPCONS = 1003,
            LINE = 2000,
            D_OPERATION = 3000,
        }

        /// <summary>参照ポイントの状態</summary>
        public enum LOW_SYSTEM_ID
        {
            /// <summary>
            /// The negative values are outside every real system ID, so they can mark a reference
            /// as unselected or not found.
            /// </summary>
            NotSelected = -2,
            NotFound = -1,
            /// <summary>
            /// SettingPoint shares its value with LowSystemID.TIMEZONE, so the two compare equal
            /// after a cast.
            /// </summary>
            SettingPoint = LowSystemID.TIMEZONE,
        }

        /// <summary>取得方法（system_info.acquisition）</summary>
        public enum Acquisition { HTTP = 1, FOLDER = 2 }

        /// <summary>ポイント収集制御（system_info.collection_point）</summary>
        public enum CollectionPoint { YES = 1, NO = 2 }

        /// <summary>デマンド収集制御（system_info.collection_demand）</summary>
        public enum CollectionDemand { YES = 1, NO = 2 }

        /// <summary>デマンド監視（system_info.monitoring）</summary>
        public enum Monitoring { YES = 1, NO = 2 }

        /// <summary>積算方式（system_info.integration_type）</summary>
        public enum Integration { INDICATED = 1, DIFFERENCE = 2 }

        /// <summary>データ型（point_info.data_type）</summary>
        public enum DataType
        {
            INDEX = 0,
            BOOL,
            INT_DEC,
            UINT_DEC,
            DINT_DEC,
            UDINT_DEC,
            LINT_DEC,
            ULINT_DEC,
            /// <summary>
            /// The explicit 8, 9 and 10 are the same values the implicit sequence would give after
            /// ULINT_DEC = 7; REAL_DEC then continues at 11.
            /// </summary>
            UINT_HEX = 8,
            UDINT_HEX = 9,
            ULINT_HEX = 10,
            REAL_DEC,
            REAL_EXP,
            LREAL_DEC,
            LREAL_EXP,
            STRING,
            WSTRING,
            DATETIME,
            INVALIDTYPE,
        }

        /// <summary>着眼点（重点・基本ポイントは同じ値の別名）</summary>
        public enum ViewPoint
        {
            STARTUPTIME = 1,
            SHUTDOWNTIME = 2,
            UTIL_STARTUPTIME = 3,
            UTIL_SHUTDOWNTIME = 4,
            ON_RATE = 5,
            SUPPLY_CONTROL = 6,
            LINE_OFFTIME = 10,
            UTIL_OFFTIME = 11,
            UTIL_BREAKTIME_POWER = 12,
            BREAKTIME_POWER = 13,

            /// <summary>
            /// The aliases share values with the names above, so Enum.ToString on such a value may
            /// return either name; compare by value instead.
            /// </summary>
            EMPHASISPOINT1 = STARTUPTIME,
            EMPHASISPOINT2 = SHUTDOWNTIME,
            EMPHASISPOINT31 = UTIL_STARTUPTIME,
            EMPHASISPOINT32 = UTIL_SHUTDOWNTIME,
            EMPHASISPOINT4 = ON_RATE,
            EMPHASISPOINT5 = SUPPLY_CONTROL,
            BASICPOINT1 = LINE_OFFTIME,
            BASICPOINT2 = UTIL_OFFTIME,
            BASICPOINT31 = BREAKTIME_POWER,
            BASICPOINT32 = UTIL_BREAKTIME_POWER,
        }

        /// <summary>言語（point_unit_info.language）</summary>
        public enum Language { NONE = 0, JAPANESE = 1, ENGLISH = 2, CHINESE = 3 }

        /// <summary>グループツリーのノード種別（point_group_member.node_type）</summary>
        public enum NodeType { GROUP = 0, POINT = 1 }

        /// <summary>ダッシュボードパネル種別</summary>
        public enum PanelType { GRAPH = 0, CARD = 1, IMAGE = 2 }

        /// <summary>処理結果</summary>
        public enum ResultStatusError { SUCCESS = 0, ERROR = -1 }

        /// <summary>
        /// ポイントID → 収集データ列（value_XXXX）の位置
        /// 1～256、続いてデマンドポイント31点
        /// </summary>
        public static readonly Dictionary<int, int> PointIndex = CreatePointIndex();

        /// <summary>
        /// Positions come from insertion order: IDs 1 to 256 get positions 0 to 255, 1001 gets 256,
        /// 1032 gets 257, and the last of the 287 IDs, 1255, gets 286.
        /// </summary>
        private static Dictionary<int, int> CreatePointIndex()
        {
            var ids = new List<int>();
            for (int i = 1; i <= 256; i++) ids.Add(i);
            ids.Add(1001);
            for (int i = 1032; i <= 1041; i++) ids.Add(i);
            ids.Add(1183);
            ids.Add(1186);
            for (int i = 1235; i <= 1238; i++) ids.Add(i);
            for (int i = 1241; i <= 1251; i++) ids.Add(i);
            for (int i = 1253; i <= 1255; i++) ids.Add(i);

            var index = new Dictionary<int, int>();
            // index.Count is the next free position, so positions are consecutive with no gaps;
            // adding a duplicate ID would throw ArgumentException during type initialization.
            foreach (int id in ids) index.Add(id, index.Count);
            return index;
        }
    }
}

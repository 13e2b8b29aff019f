/*
 * Holds prebuilt SQL text for collection_data, collection_data_day and point_info. All
 * value-column lists come from VALUE_COLUMNS, which follows PointIndex position order, so a
 * selected row's columns line up with the value arrays built elsewhere. Placeholders are
 * positional: low_system_id first, then the date or date range, then values. Range queries include
 * both ends. SELECT_MAX_SQL returns one row per system, or none if no rows match.
 */
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// 集計用SQL（1行で扱う値列はConstDBData.PointIndex順の全287列）
    /// </summary>
    internal static class CollectionDataOneLine
    {
        /// <summary>値列（PointIndex順）</summary>
        internal static readonly string[] VALUE_COLUMNS = ConstDBData.PointIndex.OrderBy(x => x.Value).Select(x => string.Format("value_{0:D4}", x.Key)).ToArray();

        /// <summary>
        /// Static initializers run in textual order, so this field must stay below VALUE_COLUMNS;
        /// if it came first, VALUE_COLUMNS would still be null and type initialization would fail.
        /// </summary>
        private static readonly string COLUMNS = string.Join(",", VALUE_COLUMNS);

        /// <summary>パルス：期間内の収集データ（low_system_id, 開始, 終了）</summary>
        internal static readonly string SELECT_PULSE_SQL = "SELECT " + COLUMNS + " FROM collection_data WHERE low_system_id = ? AND date_time >= ? AND date_time <= ?";

        /// <summary>アナログ：指定日時の収集データ（low_system_id, 日時）</summary>
        internal static readonly string SELECT_ANALOG_SQL = "SELECT " + COLUMNS + " FROM collection_data WHERE low_system_id = ? AND date_time = ?";

        /// <summary>デマンド：期間内の最大値（low_system_id, 開始, 終了）</summary>
        internal static readonly string SELECT_MAX_SQL = "SELECT " + string.Join(",", VALUE_COLUMNS.Select(x => "max(" + x + ")"))
                                                       + " FROM collection_data WHERE low_system_id = ? AND date_time >= ? AND date_time <= ? GROUP BY low_system_id";
    }

    /// <summary>
    /// 日データ（collection_data_day）のSQL
    /// </summary>
    internal static class CollectionDataDayOneLine
    {
        /// <summary>
        /// Reading CollectionDataOneLine.VALUE_COLUMNS makes that class initialize first, so the
        /// day table uses the same 287 columns in the same order.
        /// </summary>
        private static readonly string COLUMNS = string.Join(",", CollectionDataOneLine.VALUE_COLUMNS);

        /// <summary>（low_system_id, 日付）</summary>
        internal static readonly string SELECT_SQL = "SELECT " + COLUMNS + " FROM collection_data_day WHERE low_system_id = ? AND date_time = ?";

        /// <summary>（low_system_id, 日付）</summary>
        internal static readonly string DELETE_SQL = "DELETE FROM collection_data_day WHERE low_system_id = ? AND date_time = ?";

        /// <summary>（low_system_id, 日付, 値×287）</summary>
        internal static readonly string INSERT_SQL = "INSERT INTO collection_data_day(low_system_id,date_time," + COLUMNS + ") VALUES(?,?"
                                                   + string.Concat(Enumerable.Repeat(",?", CollectionDataOneLine.VALUE_COLUMNS.Length)) + ")";
    }

    /// <summary>
    /// 計測点情報（point_info）のSQL
    /// </summary>
    internal static class PointInfoDataOneLine
    {
        /// <summary>（low_system_id）</summary>
        internal const string SELECT_SQL = "SELECT low_system_id,point_id,point_name,point_unit,point_type,decimal_point,multiplier,column_position,data_type FROM point_info WHERE low_system_id = ? ORDER BY point_id";
    }
}

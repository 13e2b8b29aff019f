namespace EdgeApp
{
    /// <summary>
    /// グラフのデータ表で使うポイント種別
    /// </summary>
    public static class PointTableData
    {
        public static class PointType
        {
            /// <summary>
            /// 積算電力（ChartDataModel が元の値を "Power {id}" 列に残す種別、PointInfo.Type = 3）
            /// </summary>
            public const int POINT_TYPE_POWER_TAG = 3;
        }
    }
}

namespace EdgeApp.Models
{
    /// <summary>
    /// 閾値の設定区分（line_info.ene_thsh / util_thsh）
    /// </summary>
    public enum DataSegmentEnum
    {
        AUTOVALUE = 1,
        MANUALVALUE = 2,
    }
}

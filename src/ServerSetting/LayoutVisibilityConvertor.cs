/*
 * Converts a bool into a DevExpress layout visibility value, so a bound flag can show or hide a
 * layout item.
 */
using DevExpress.XtraLayout.Utils;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// バインディング用：レイアウト項目の表示制御値への変換
    /// </summary>
    public static class LayoutVisibilityConvertor
    {
        /// <summary>
        /// bool値から表示制御値へ変換します（true:表示／false:非表示）
        /// </summary>
        public static LayoutVisibility FromBoolean(bool value)
        {
            // False maps to Never rather than a runtime-only option, so the item stays hidden in
            // every mode.
            return value ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }
}

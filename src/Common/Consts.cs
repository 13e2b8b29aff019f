/*
 * Explicit values keep each dialog mode's number fixed even if members are reordered.
 */
namespace EdgeApp.Common
{
    /// <summary>
    /// 画面共通の定数
    /// </summary>
    public static class Consts
    {
        /// <summary>ダイアログの実行モード（0:新規、1:編集）</summary>
        public enum DIALOG_MODE
        {
            NEW = 0,
            EDIT = 1,
        }
    }
}

/*
 * Integer result codes whose 0, 1 and -1 match the ErrorCode enum values.
 */
namespace EdgeApp.Common
{
    internal partial class Constant
    {
        // 処理結果コード（case ラベルで使用するため const）
        public const int OK = 0;
        public const int CANCEL = 1;
        public const int NG = -1;
        // 一部失敗（手動収集の部分成功と同じ値）
        public const int OK_PARTIAL = 3;
    }
}

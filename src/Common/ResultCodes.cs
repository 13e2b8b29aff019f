/*
 * Three result enums share one numbering, 0 success and -1 failure, with 1 meaning cancel where
 * cancellation exists.
 */
namespace EdgeApp
{
    /// <summary>OneShotTask で実行する処理の結果</summary>
    public enum OneShotTaskResult
    {
        SUCCESS = 0,
        CANCELED = 1,
        FAILURE = -1,
    }

    /// <summary>データ読込処理の結果</summary>
    public enum ErrorCode
    {
        SUCCESS = 0,
        CANCEL = 1,
        FAILURE = -1,
    }

    /// <summary>設定ファイル保存の結果</summary>
    public enum SaveResult
    {
        E_SUCCESS = 0,
        E_FAILURE = -1,
    }
}

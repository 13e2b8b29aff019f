namespace EdgeApp.DataManagement
{
    /// <summary>
    /// データ取得処理の結果
    /// </summary>
    public enum DataBlockResult
    {
        OK = 0,
        CANCEL = 1
    }
}

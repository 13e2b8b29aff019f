namespace EdgeApp.Dashboard
{
    /// <summary>
    /// ダッシュボード（ブック）管理情報 (dashboard_book)
    /// </summary>
    public class DashboardBook
    {
        // 0: 未オープン, -1: 新規作成（未保存）
        public int Id { get; set; }
        public string BookName { get; set; }
    }
}

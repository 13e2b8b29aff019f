/*
 * A process-wide singleton holding one shared date check: whether a row's original timestamp lies
 * inside the creation window.
 */
using System;

namespace EdgeApp
{
    /// <summary>
    /// アプリケーション共通の判定処理
    /// </summary>
    public class MainModel
    {
        private static readonly MainModel _instance = new MainModel();

        public static MainModel Instance => _instance;

        /// <summary>
        /// AI用1分データとして残す行か（元の日時が作成開始～作成終了の範囲内）
        /// </summary>
        /// <param name="beforeDateTime">CSVの元の日時</param>
        /// <param name="workStartDate">作成開始日時</param>
        /// <param name="createEndDate">作成終了日時</param>
        public bool AICollectDataDateTimeCanBeLeaved(DateTime beforeDateTime, DateTime workStartDate, DateTime createEndDate)
        {
            // Both ends are inclusive, so a timestamp equal to workStartDate or createEndDate is
            // kept.
            return workStartDate <= beforeDateTime && beforeDateTime <= createEndDate;
        }
    }
}

/*
 * Deletes rows older than configured retention periods from the SQLite databases. DataManagement
 * trims the raw, daily, monthly and yearly tables of five data families in the main database.
 * DiagnosisDataManagement trims one-minute detail data and the energy-loss tables in the diagnosis
 * database. Both measure from DateNow, which defaults to construction time and can be set
 * beforehand. Both send every table through Delete, which removes rows whose date_time is below a
 * formatted limit string.
 */
using System;
using System.Collections.Generic;
using EdgeApp.Common;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp
{
    /// <summary>
    /// データ保存期間管理（保存期間を過ぎたデータの削除）
    /// </summary>
    public class PeriodManagement
    {
        /// <summary>
        /// 基準日時
        /// </summary>
        public DateTime DateNow { get; set; } = DateTime.Now;

        /// <summary>
        /// 収集タイプ
        /// </summary>
        public Collection.CollectionType CollectType { get; set; } = Collection.CollectionType.AUTO;

        /// <summary>
        /// 手動収集の対象
        /// </summary>
        public List<EdgeScheduler.ManualCollectData> CollectData { get; set; }

        /// <summary>
        /// 収集期間指定の手動収集か
        /// </summary>
        public bool IsCollectionPeriod { get; set; }

        /// <summary>
        /// 一部のデータの削除に失敗した
        /// </summary>
        public bool PartialFailureFlag { get; private set; }

        /// <summary>
        /// 収集データ・集計データの保存期間管理（SavePeriodCycle/Day/Month/Year 年）
        /// </summary>
        /// <returns>削除に失敗した場合はFalse</returns>
        public bool DataManagement()
        {
            // Limits are anchored on day 1, so subtracting years never yields an invalid date such
            // as 29 February in a non-leap year. For example, with DateNow in May of year Y and
            // SavePeriodCycle 2, raw rows before the first of May of Y-2 are removed.
            var settings = SystemSettings.Instance;
            // 当月1日からN年前より前を削除（データ画面の下限と同じ）
            string cycleLimit = new DateTime(DateNow.Year - settings.SavePeriodCycle, DateNow.Month, 1).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
            string dayLimit = new DateTime(DateNow.Year - settings.SavePeriodDay, DateNow.Month, 1).ToString(Constant.TIME_FORMAT_YYYYMMDD);
            string monthLimit = new DateTime(DateNow.Year - settings.SavePeriodMonth, DateNow.Month, 1).ToString(Constant.TIME_FORMAT_YYYYMM);
            // Yearly tables ignore the month and cut at January 1 of year Y minus SavePeriodYear.
            string yearLimit = new DateTime(DateNow.Year - settings.SavePeriodYear, 1, 1).ToString(Constant.TIME_FORMAT_YYYY);

            // Using &= keeps the loop going after a failure, so every table is still attempted and
            // the method returns false if any delete failed.
            bool result = true;
            // Table names are prefix plus suffix, for example collection_data_day or
            // spcons_data_year.
            foreach (string table in new[] { "collection", "manual", "timezone", "operation", "spcons" })
            {
                result &= Delete(SQLiteDBAccess.Instance, table + "_data", cycleLimit);
                result &= Delete(SQLiteDBAccess.Instance, table + "_data_day", dayLimit);
                result &= Delete(SQLiteDBAccess.Instance, table + "_data_month", monthLimit);
                result &= Delete(SQLiteDBAccess.Instance, table + "_data_year", yearLimit);
            }
            return result;
        }

        /// <summary>
        /// 診断用データの保存期間管理
        /// 1分詳細データ：SavePeriod1MDetailedData 日、損失データ：SavePeriodEnergyLoss 年（MaxDataEnergyLoss 日まで）
        /// </summary>
        /// <returns>1分詳細データの削除に失敗した場合はFalse（損失データの失敗はPartialFailureFlag）</returns>
        public bool DiagnosisDataManagement()
        {
            var diagnosis = SystemSettingsDiagnosis.Instance;
            // Detail data is cut in days from midnight of DateNow: SavePeriod1MDetailedData 30
            // removes rows stamped before midnight 30 days earlier.
            string detailLimit = DateNow.Date.AddDays(-diagnosis.SavePeriod1MDetailedData).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
            // A failure here returns before any energy-loss table is touched.
            if (!Delete(SQLiteDBAccess.DiagnosisInstance, "collection_data_1min", detailLimit))
            {
                return false;
            }

            // The later of the two limits wins, so the shorter retention applies. For example,
            // SavePeriodEnergyLoss 1 and MaxDataEnergyLoss 90 give a limit 90 days back instead of
            // one year back.
            DateTime lossLimit = DateNow.Date.AddYears(-diagnosis.SavePeriodEnergyLoss);
            if (lossLimit < DateNow.Date.AddDays(-diagnosis.MaxDataEnergyLoss))
            {
                lossLimit = DateNow.Date.AddDays(-diagnosis.MaxDataEnergyLoss);
            }
            // Formatted with the EnergylossDataInfo day format, not the Constant formats that
            // DataManagement uses.
            string lossLimitText = lossLimit.ToString(EnergylossDataInfo.TIME_FORMAT_YYYYMMDD);
            foreach (string table in new[] { "energy_data", "el_startup_data", "el_shutdown_data", "el_util_startup_data", "el_util_shutdown_data",
                                             "el_day_data", "el_day_cause_data", "energyloss_data", "energyloss_data_day" })
            {
                // Failures here leave the return value true; they only set PartialFailureFlag, and
                // the loop continues with the remaining tables.
                if (!Delete(SQLiteDBAccess.DiagnosisInstance, table, lossLimitText))
                {
                    PartialFailureFlag = true;
                }
            }
            return true;
        }

        /// <summary>
        /// 基準より前の行を削除
        /// </summary>
        private static bool Delete(SQLiteDBAccess db, string tableName, string limit)
        {
            // The limit is bound as text, so the comparison is textual and orders correctly only
            // when date_time uses the same fixed-width format. A negative affected-row count means
            // failure; zero deleted rows is success.
            if (db.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE date_time < ?", limit) < 0)
            {
                Console.WriteLine(string.Format("データ保存期間管理 削除失敗 {0}", tableName));
                return false;
            }
            return true;
        }
    }
}

/*
 * Builds the file paths for day, month and year report templates and for generated reports, using
 * roots from SystemSettings. It also removes report page and item rows from the SQLite settings
 * database and deletes template files from disk. Every path helper pads the setting id to at least
 * four digits. DeletePageList first reads the matching page ids, then deletes the page rows, then
 * deletes the item rows for each id it read. The file helpers catch IO, access-denied and
 * path-length errors, log them through ActionLogManagement and return false instead of throwing.
 */
using System;
using System.IO;
using System.Data;
using DevExpress.Spreadsheet;

namespace EdgeApp
{
    public static class ReportCommon
    {
        public enum REPORT_TYPE
        {
            DAY = 1,
            MONTH = 2,
            YEAR = 3,
        }

        public const int TIME = 24;
        public const int DAILY = 31;
        public const int MONTHLY = 12;
        public const string EXCEL_PASS = "";

        /// <summary>
        /// テンプレート（日報）のパスを取得する
        /// </summary>
        /// <param name="settingId">帳票設定台帳ID</param>
        /// <returns></returns>
        public static string DayTemplatePath(long settingId)
        {
            // The id is first turned into a string with {0:D4} and then placed into the template
            // name. For example, settingId 7 gives DailyReport\D_0007.xlsx under
            // DataRootPath\Config\Template. D4 only sets a minimum width, so 12345 keeps all five
            // digits.
            return string.Format(SystemSettings.Instance.DataRootPath + @"\Config\Template\DailyReport\D_{0}.xlsx", string.Format("{0:D4}", settingId));
        }

        /// <summary>
        /// テンプレート（月報）のパスを取得する
        /// </summary>
        /// <param name="settingId"></param>
        /// <returns></returns>
        public static string MonthTemplatePath(long settingId)
        {
            return string.Format(SystemSettings.Instance.DataRootPath + @"\Config\Template\MonthlyReport\M_{0}.xlsx", string.Format("{0:D4}", settingId));
        }

        /// <summary>
        /// テンプレート（年報）のパスを取得する
        /// </summary>
        /// <param name="settingId"></param>
        /// <returns></returns>
        public static string YearTemplatePath(long settingId)
        {
            return string.Format(SystemSettings.Instance.DataRootPath + @"\Config\Template\YearlyReport\Y_{0}.xlsx", string.Format("{0:D4}", settingId));
        }

        /// <summary>
        /// 帳票（日報）の作成先
        /// </summary>
        /// <param name="settingId">帳票設定台帳ID</param>
        /// <param name="time">帳票日付</param>
        /// <returns></returns>
        public static string DayReportPath(long settingId, DateTime time)
        {
            // The padded id names both the folder and the file, and the report's year adds a
            // subfolder. For example, settingId 7 gives
            // ReportDailyPath\0007\<yyyy>\D_0007_<yyyyMMdd>. No file extension is added here.
            return string.Format(SystemSettings.Instance.ReportDailyPath + @"\{0:D4}\{1}\D_{2:D4}_{3}", settingId, time.ToString("yyyy"), settingId, time.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// 帳票（月報）の作成先
        /// </summary>
        /// <param name="settingId">帳票設定台帳ID</param>
        /// <param name="time">帳票日付</param>
        /// <returns></returns>
        public static string MonthReportPath(long settingId, DateTime time)
        {
            // Unlike the daily path, there is no year subfolder. For example, settingId 7 gives
            // ReportMonthlyPath\0007\M_0007_<yyyyMM>, also without an extension.
            return string.Format(SystemSettings.Instance.ReportMonthlyPath + @"\{0:D4}\M_{1:D4}_{2}", settingId, settingId, time.ToString("yyyyMM"));
        }

        /// <summary>
        /// 帳票（年報）の作成先
        /// </summary>
        /// <param name="settingId">帳票設定台帳ID</param>
        /// <param name="time">帳票日付</param>
        /// <returns></returns>
        public static string YearReportPath(long settingId, DateTime time)
        {
            // Yearly files sit directly under the padded id folder. For example, settingId 7 gives
            // ReportYearlyPath\0007\Y_0007_<yyyy>.
            return string.Format(SystemSettings.Instance.ReportYearlyPath + @"\{0:D4}\Y_{1:D4}_{2}", settingId, settingId, time.ToString("yyyy"));
        }

        /// <summary>
        /// 対象の帳票ページを全て削除する
        /// </summary>
        /// <param name="cycleType"></param>
        /// <param name="settingId"></param>
        /// <param name="isWork"></param>
        /// <returns></returns>
        public static bool DeletePageList(int cycleType, long settingId, bool isWork = false)
        {
            // Both branches build the same three statements. The flag only chooses between the wk_
            // tables and the main tables, so callers must pass the same isWork value for every
            // step of one deletion.
            string sql_report_page = null;
            string sql_report_items = null;
            string sql_select = null;

            // ワーク用か？
            if (isWork)
            {
                sql_report_page = @"DELETE FROM wk_report_page
                                                    WHERE report_setting_id = ?
                                                    AND cycle_type = ?";

                sql_report_items = @"DELETE FROM wk_report_item
                                                    WHERE report_page_id = ?";

                sql_select = @"SELECT id
                                                    FROM wk_report_page
                                                    WHERE report_setting_id = ?
                                                    AND cycle_type = ?";
            }
            else
            {
                sql_report_page = @"DELETE FROM report_page
                                                    WHERE report_setting_id = ?
                                                    AND cycle_type = ?";

                sql_report_items = @"DELETE FROM report_item
                                                    WHERE report_page_id = ?";

                sql_select = @"SELECT id
                                                    FROM report_page
                                                    WHERE report_setting_id = ?
                                                    AND cycle_type = ?";
            }

            // 削除対象のページIDを取得
            DataTable pageTable = SQLiteDBAccess.SettingInstance.ExecuteQuery(sql_select, new object[] { settingId, cycleType });
            // A null table is treated as a failed query, and nothing is deleted.
            if (pageTable == null)
            {
                return false;
            }

            // When no pages match, no DELETE runs and the method still returns true. Page rows are
            // deleted before their items. This order still reaches every item, because the ids
            // were already copied into pageTable. If an item delete fails partway, the pages and
            // earlier items stay deleted, since nothing here restores them.
            if (pageTable.Rows.Count > 0)
            {
                // ページテーブルを削除
                if (!ReportPageDBDelete(sql_report_page, settingId, cycleType))
                {
                    return false;
                }

                // アイテムテーブルを削除
                for (int i = 0; i < pageTable.Rows.Count; i++)
                {
                    // Each id is converted with Convert.ToInt32 and then widened to the long
                    // pageId parameter of ReportItemDBDelete.
                    if(!ReportItemDBDelete(sql_report_items, Convert.ToInt32(pageTable.Rows[i]["id"])))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 帳票設定情報を削除する
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="settingId"></param>
        /// <returns></returns>
        public static bool ReportSettingDelete(string sql, long settingId)
        {
            // 削除対象なしorDBエラー
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(sql, new object[] { settingId }) < 0)
            {
                // Only a negative value from ExecuteNonQuery counts as failure. A statement that
                // affects zero rows still returns true.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 帳票ページ情報を削除する
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="settingId"></param>
        /// <param name="cycleType"></param>
        /// <returns></returns>
        public static bool ReportPageDBDelete(string sql, long settingId, int cycleType)
        {
            // 削除対象なしorDBエラー
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(sql, new object[] { settingId, cycleType }) < 0)
            {
                // Same rule as the setting delete: zero affected rows is success, and only a
                // negative result is failure.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 帳票ページアイテム情報を削除する
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public static bool ReportItemDBDelete(string sql, long pageId)
        {
            // 削除対象なしorDBエラー
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(sql, new object[] { pageId }) < 0)
            {
                // Called once per page id from DeletePageList, so the first negative result there
                // stops the remaining item deletes.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したパスのディレクトリがなければ、ディレクトリを作成する
        /// </summary>
        /// <param name="path"></param>
        public static bool SafeCreateDirectory(string path)
        {
            // The argument is replaced by its parent directory, so callers pass a file path rather
            // than a folder. For example, a daily report path ensures the ...\0007\<yyyy> folder
            // exists. CreateDirectory also creates any missing intermediate folders. Because path
            // is overwritten, a logged error names the directory, not the file.
            try
            {
                // ディレクトリまでのパスを取得
                path = Path.GetDirectoryName(path);

                // ディレクトリが存在確認
                if (Directory.Exists(path))
                {
                    // An existing directory returns true without calling CreateDirectory.
                    return true;
                }

                // ディレクトリ作成
                Directory.CreateDirectory(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PathTooLongException)
            {
                // ログ登録（エラー）
                ActionLogManagement.Instance.AddLog(DateTime.Now, Common.Constant.LOG_ERROR_FILE_WRITE, path, ex.Message);
                // The exception filter means other exception types, such as ArgumentException, are
                // not caught here and pass to the caller.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 帳票用のExcelテンプレートを削除する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ExcelDelete(long id)
        {
            // パス
            string path = "";

            // 日報
            try
            {
                // Each template kind has its own try block. A failure on the day template returns
                // before the month and year templates are tried, so false can leave later
                // templates on disk. A missing file is skipped by File.Exists and counts as
                // success.
                path = ReportCommon.DayTemplatePath(id);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PathTooLongException)
            {
                // ログ登録（エラー）
                ActionLogManagement.Instance.AddLog(DateTime.Now, Common.Constant.LOG_ERROR_FILE_WRITE, path, ex.Message);
                // At this point path holds the template that failed, so the log entry names that
                // exact file.
                return false;
            }

            // 月報
            try
            {
                path = ReportCommon.MonthTemplatePath(id);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PathTooLongException)
            {
                // ログ登録（エラー）
                ActionLogManagement.Instance.AddLog(DateTime.Now, Common.Constant.LOG_ERROR_FILE_WRITE, path, ex.Message);
                return false;
            }
            
            // 年報
            try
            {
                path = ReportCommon.YearTemplatePath(id);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PathTooLongException)
            {
                // ログ登録（エラー）
                ActionLogManagement.Instance.AddLog(DateTime.Now, Common.Constant.LOG_ERROR_FILE_WRITE, path, ex.Message);
                return false;
            }

            // Reached only when all three templates were either absent or deleted.
            return true;
        }

    }

}

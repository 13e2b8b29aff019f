/*
 * Holds one report configuration (company name, four optional stamp texts, time format, display
 * options and auto-output flags) with nested page and item classes, and writes each level as a
 * single row into SQLite through SQLiteDBAccess.SettingInstance. Every SaveToDB builds a
 * positional parameter array and counts the save as failed only when ExecuteNonQuery returns -1.
 * The levels link by id: a page is inserted with the setting's id and an item with a page id, and
 * in both cases the caller passes the parent id in. The isWork flag on pages and items sends
 * inserts to wk_-prefixed tables with the same columns, so working rows stay apart from the main
 * ones.
 */
using System.ComponentModel;

namespace EdgeApp
{
    /// <summary>
    /// 報表設定
    /// </summary>
    public class ReportSetting
    {
        /// <summary>
        /// 設定項目名稱
        /// </summary>
        public string SettingName { get; set; }

        /// <summary>
        /// 公司行號
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 顯示報表標記1
        /// </summary>
        public bool Stamp1 { get; set; }

        /// <summary>
        /// 顯示報表標記2
        /// </summary>
        public bool Stamp2 { get; set; }

        /// <summary>
        /// 顯示報表標記3
        /// </summary>
        public bool Stamp3 { get; set; }

        /// <summary>
        /// 顯示報表標記4
        /// </summary>
        public bool Stamp4 { get; set; }

        /// <summary>
        /// 報表標記1
        /// </summary>
        public string StampString1 { get; set; }

        /// <summary>
        /// 報表標記2
        /// </summary>
        public string StampString2 { get; set; }

        /// <summary>
        /// 報表標記3
        /// </summary>
        public string StampString3 { get; set; }

        /// <summary>
        /// 報表標記4
        /// </summary>
        public string StampString4 { get; set; }

        /// <summary>
        /// 時間格式
        /// </summary>
        public int HeaderTime { get; set; }

        /// <summary>
        /// 顯示類比資料項目
        /// </summary>
        public int Analog { get; set; }

        /// <summary>
        /// 顯示開關資料項目
        /// </summary>
        public int Power { get; set; }

        /// <summary>
        /// 顯示開關資料比較
        /// </summary>
        public int PowerComp { get; set; }

        /// <summary>
        /// 顯示需量資料項目
        /// </summary>
        public int Demand { get; set; }

        /// <summary>
        /// 自動輸出報表-日報
        /// </summary>
        public bool AutoOutputDay { get; set; }

        /// <summary>
        /// 自動輸出報表-月報
        /// </summary>
        public bool AutoOutputMonth { get; set; }

        /// <summary>
        /// 自動輸出報表-年報
        /// </summary>
        public bool AutoOutputYear { get; set; }

        /// <summary>
        /// Written directly into the id column of report_setting, so it has to hold the intended id
        /// before SavaToDB runs; the same value is what pages receive as reportSettingId.
        /// </summary>
        public long SettingId { get; set; }

        /// <summary>
        /// Inserts only the setting's own row into report_setting, using 19 placeholders bound in
        /// column-list order; pages and their items are not saved here and need their own SaveToDB
        /// calls. Any return from ExecuteNonQuery other than -1, including 0, is reported as
        /// success.
        /// </summary>
        public bool SavaToDB()
        {
            // Binding is purely by position, so adding a property means adding its column, one
            // more "?" and its array entry at the same index; a mismatch shifts every later value
            // into the wrong column.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO report_setting(
                                                            id,
                                                            setting_name,
                                                            company_name,
                                                            use_stamp1,
                                                            use_stamp2,
                                                            use_stamp3,
                                                            use_stamp4,
                                                            stamp_string1,
                                                            stamp_string2,
                                                            stamp_string3,
                                                            stamp_string4,
                                                            header_time,
                                                            analog,
                                                            power,
                                                            power_comp,
                                                            demand,
                                                            auto_output_day,
                                                            auto_output_month,
                                                            auto_output_year)
                                                VALUES      (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", new object[] { SettingId, SettingName,
                        CompanyName,Stamp1,Stamp2,Stamp3,Stamp4,StampString1,StampString2,StampString3,StampString4,
                        HeaderTime,Analog,Power,PowerComp,Demand,
                        AutoOutputDay,AutoOutputMonth,AutoOutputYear }) == -1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// One page of a report: a numbered, titled page with a cycle type and the list of items
        /// shown on it.
        /// </summary>
        public class ReportPage
        {
            /// <summary>
            /// 每頁的設定項目編號
            /// </summary>
            public int PageNumber { get; set; }

            /// <summary>
            /// SaveToDB does not fill this value, so the page id later passed to
            /// ReportItem.SaveToDB has to be obtained by the caller.
            /// </summary>
            public long ReportPageId { get; set; }

            /// <summary>
            /// 每頁的設定項目標題
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// cycle_type
            /// </summary>
            public int Cycle_type { get; set; }
            /// <summary>
            /// 每頁的設定項目
            /// </summary>
            public BindingList<ReportItem> SetItemList = new BindingList<ReportItem>();

            /// <summary>
            /// Inserts just the page row, tied to the given setting id; the entries in SetItemList
            /// are not written by this method and must each be saved with the page's id.
            /// </summary>
            public bool SaveToDB(long reportSettingId, bool isWork = false)
            {
                string s_sql;
                // The work and main tables get identical columns and parameters; only the target
                // table name differs.
                if (isWork)
                {
                    s_sql = @"INSERT INTO wk_report_page(
                                                            report_setting_id
                                                           ,cycle_type
                                                           ,page_number
                                                           ,title)
                                                VALUES      (?,?,?,?)";
                }
                else
                {
                    s_sql = @"INSERT INTO report_page(
                                                            report_setting_id
                                                           ,cycle_type
                                                           ,page_number
                                                           ,title)
                                                VALUES      (?,?,?,?)";
                }

                // Parameter order matches the column list: setting id, Cycle_type, PageNumber,
                // Title. A -1 result is the only case treated as failure.
                if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(s_sql, new object[] { reportSettingId, Cycle_type, PageNumber, Title }) == -1)
                    return false;

                return true;
            }

            /// <summary>
            /// Treats a page as empty only when both the title and the item list are missing. For
            /// example, Title "" with 0 items gives true, while Title "A" with 0 items, or Title
            /// null with one item, gives false.
            /// </summary>
            public bool IsEmptyData()
            {
                // The null check on SetItemList comes before Count, so a list set to null counts
                // as having no items instead of throwing.
                if (string.IsNullOrEmpty(Title) &&
                    (SetItemList == null || SetItemList.Count == 0))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// One cell entry on a page, naming the data point it shows plus its title, unit, digit
            /// settings and cell layout.
            /// </summary>
            public class ReportItem
            {
                /// <summary>
                /// 項目名稱
                /// </summary>
                public string Title { get; set; }

                /// <summary>
                /// 項目群組名稱
                /// </summary>
                public string GroupName { get; set; }

                /// <summary>
                /// 項目單位
                /// </summary>
                public string Unit { get; set; }

                /// <summary>
                /// 顯示位數
                /// </summary>
                public int Point { get; set; }

                /// <summary>
                /// 對應的通訊之DataID編號
                /// </summary>
                public int PanelDataId { get; set; }

                /// <summary>
                /// 小數點數
                /// </summary>
                public int DecimalPoint { get; set; }

                /// <summary>
                /// 點位編號
                /// </summary>
                public string PointIdName { get; set; }

                /// <summary>
                /// 在UpData中對應的編號點位ID
                /// </summary>
                public long UpDataId { get; set; }

                /// <summary>
                /// 與左方儲存格合併
                /// </summary>
                public bool MergeCellsLeft { get; set; }

                /// <summary>
                /// 儲存格數
                /// </summary>
                public int CellsNumber { get; set; }

                /// <summary>
                /// Inserts one item row under the given page id; the caller supplies pageId, since
                /// this class keeps no reference to its page.
                /// </summary>
                public bool SaveToDB(long pageId, bool isWork = false)
                {
                    string s_sql;
                    // Chooses wk_report_item for work rows and report_item otherwise, with the
                    // same nine columns.
                    if (isWork)
                    {
                        s_sql = @"INSERT INTO wk_report_item(
                                                            report_page_id,
                                                            group_name,
                                                            reference_point_lsid,
                                                            reference_point_id,
                                                            title,
                                                            unit,
                                                            decimal_point,
                                                            merge_cells_left,
                                                            cells_no)
                                                VALUES      (?,?,?,?,?,?,?,?,?)";
                    }
                    else
                    {
                        s_sql = @"INSERT INTO report_item(
                                                            report_page_id,
                                                            group_name,
                                                            reference_point_lsid,
                                                            reference_point_id,
                                                            title,
                                                            unit,
                                                            decimal_point,
                                                            merge_cells_left,
                                                            cells_no)
                                                VALUES      (?,?,?,?,?,?,?,?,?)";
                    }


                    // Mapping is positional: Point fills reference_point_lsid, PanelDataId fills
                    // reference_point_id, and MergeCellsLeft and CellsNumber fill merge_cells_left
                    // and cells_no; PointIdName and UpDataId are not part of the insert.
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(s_sql, new object[] { pageId, GroupName, Point, PanelDataId,
                            Title, Unit, DecimalPoint,MergeCellsLeft,CellsNumber }) == -1)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }
    }


}

/*
 * Writes and deletes saved graph panels in the settings database and exposes whether the open and
 * delete buttons should be enabled. SavePanelData inserts one panel_data row built from a
 * PanelData, then one panel_point row per checked point, all inside a single transaction that is
 * rolled back on the first failed insert. DeletePanelData removes the panel_data row and its
 * panel_point rows by id in one transaction. ChangeFileButtonEnabled counts the stored panels and
 * sets both button flags from that count. All database work goes through the shared
 * SQLiteDBAccess.SettingInstance.
 */
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EdgeApp
{
    /// <summary>
    /// With the DevExpress POCO view model attribute, the virtual properties below are the ones a
    /// generated view model can report changes for, so bound buttons can follow OpenButtonEnabled
    /// and DeleteButtonEnabled when ChangeFileButtonEnabled sets them.
    /// </summary>
    [POCOViewModel]
    public class GraphViewModel
    {
        /// <summary>
        /// 開くボタンの活性状態
        /// </summary>
        /// <returns>活性状態</returns>
        public virtual bool OpenButtonEnabled { get; set; }

        /// <summary>
        /// 削除ボタンの活性状態
        /// </summary>
        /// <returns>活性状態</returns>
        public virtual bool DeleteButtonEnabled { get; set; }

        /// <summary>
        /// 上書き/名前を付けて保存時の処理を行う
        /// </summary>
        /// <param name="graphData">グラフのパネルデータ</param>
        /// <param name="id">データID</param>
        /// <param name="panelName">パネルの名称</param>
        /// <param name="updateDateTime">更新日時</param>
        /// <returns>処理の成否</returns>
        public bool SavePanelData(PanelData graphData, int id, string panelName, DateTime updateDateTime)
        {
            // Arguments are checked before the transaction is opened, so a null argument throws
            // without leaving a transaction in progress.
            if (graphData == null)
            {
                throw new ArgumentNullException();
            }
            if (panelName == null)
            {
                throw new ArgumentNullException();
            }

            // Both the panel row and its point rows are written inside this one transaction, so a
            // failure in either leaves no partial panel once RollBack runs.
            SQLiteDBAccess.SettingInstance.TransactionStart();

            // DateTime.ToString() formats with the current culture, so the stored text, like the
            // range dates below, follows the machine's date format.
            string updateTime = updateDateTime.ToString();
            string graphTitle = graphData.GraphTitle;
            bool graphTitleVisible = graphData.GraphTitleVisible;
            string graphName = graphData.GraphName;
            // Enum-typed settings are stored as their integer values.
            int graphType = (int)graphData.Graph;
            int axisX = (int)graphData.AxisX;
            int axisY = (int)graphData.AxisY;
            int displayInterval = (int)graphData.DisplayInterval;
            string fromDate1 = graphData.FromDate1.ToString();
            string toDate1 = graphData.ToDate1.ToString();
            string fromDate2 = graphData.FromDate2.ToString();
            string toDate2 = graphData.ToDate2.ToString();
            string fromDate3 = graphData.FromDate3.ToString();
            string toDate3 = graphData.ToDate3.ToString();
            bool existDate1 = graphData.ExistDate1;
            bool existDate2 = graphData.ExistDate2;
            bool existDate3 = graphData.ExistDate3;
            // Only the month, day and hour parts of the aggregation start and end dates are kept,
            // each as a string; the year is not taken from either date.
            string aggStartMonth = graphData.AggStartDate.Month.ToString();
            string aggEndMonth = graphData.AggEndDate.Month.ToString();
            string aggStartDay = graphData.AggStartDate.Day.ToString();
            string aggEndDay = graphData.AggEndDate.Day.ToString();
            string aggStartHour = graphData.AggStartDate.Hour.ToString();
            string aggEndHour = graphData.AggEndDate.Hour.ToString();
            int divisionNumber = (int)graphData.DivisionNumber;
            int legend = (int)graphData.Legend;
            bool legendExist = false;
            // Any LegendExist value other than DefaultBoolean.False, including
            // DefaultBoolean.Default, is stored as true.
            if (graphData.LegendExist == DevExpress.Utils.DefaultBoolean.False)
                legendExist = false;
            else

                legendExist = true;
            int colorPalleteIndex = graphData.ColorPalleteIndex;
            string colorPalleteName = graphData.ColorPaletteName;

            // Each extraction day of week is stored as its enum integer and joined with commas, so
            // values 1 and 3 become "1,3".
            List<int> list = new List<int>();
            foreach (var extractionDayOfWeek in graphData.ExtractionDayOfWeekList)
            {
                list.Add((int)extractionDayOfWeek);
            }
            string extractionDayOfWeekName = String.Join(",", list);

            // Parameters bind to the question marks by position, so the order of the arguments
            // below must match the column list; adding or moving a column means changing the
            // column list, the placeholder list and the argument list together.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO panel_data(
                                                                    id
                                                                    ,panel_name
                                                                    ,update_datetime
                                                                    ,graph_title
                                                                    ,graph_title_visible
                                                                    ,graph_name
                                                                    ,graph_type
                                                                    ,axis_x
                                                                    ,axis_y
                                                                    ,display_interval
                                                                    ,from_date1
                                                                    ,to_date1
                                                                    ,from_date2
                                                                    ,to_date2
                                                                    ,from_date3
                                                                    ,to_date3
                                                                    ,exist_date1
                                                                    ,exist_date2
                                                                    ,exist_date3
                                                                    ,agg_year_start
                                                                    ,agg_year_end
                                                                    ,agg_month_start
                                                                    ,agg_month_end
                                                                    ,agg_day_start
                                                                    ,agg_day_end
                                                                    ,histogram_division
                                                                    ,legend_position
                                                                    ,legend_visible
                                                                    ,extraction_dayofweeks
                                                                    ,color_pallete_index
                                                                    ,color_pallete_name)
                                            VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                                                            id
                                                            , panelName
                                                            , updateTime
                                                            , graphTitle
                                                            , graphTitleVisible
                                                            , graphName
                                                            , graphType
                                                            , axisX
                                                            , axisY
                                                            , displayInterval
                                                            , fromDate1
                                                            , toDate1
                                                            , fromDate2
                                                            , toDate2
                                                            , fromDate3
                                                            , toDate3
                                                            , existDate1
                                                            , existDate2
                                                            , existDate3
                                                            , aggStartMonth
                                                            , aggEndMonth
                                                            , aggStartDay
                                                            , aggEndDay
                                                            , aggStartHour
                                                            , aggEndHour
                                                            , divisionNumber
                                                            , legend
                                                            , legendExist
                                                            , extractionDayOfWeekName
                                                            , colorPalleteIndex
                                                            , colorPalleteName
                                                            ) == -1)
            {
                // A return of -1 is the only value treated as failure; the transaction is rolled
                // back so no panel row remains.
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }
            // Unchecked points are skipped; only points with Check set to true are saved and
            // linked to the panel through panel_data_id.
            foreach (PanelData.PointData point in graphData.PointList)
            {
                if (point.Check == true)
                {
                    int panelDataId = id;
                    // Id and ParentId are converted with Convert.ToInt32, which throws if a value
                    // cannot be turned into an int, and that exception leaves this method with the
                    // transaction still open.
                    int pointId = Convert.ToInt32(point.Id);
                    int lowSystemId = Convert.ToInt32(point.ParentId);
                    string pointName = point.Name;
                    int pointType = (int)point.Graph;
                    // The point color is stored as the integer produced by
                    // Common.AppUtils.ARGBWithColor.
                    int colorRGB = Common.AppUtils.ARGBWithColor(point.Color);
                    int pointPattern = point.Pattern;
                    int pointAxis = point.Axis;
                    if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"INSERT INTO panel_point(
                                                                     panel_data_id
                                                                    ,point_id
                                                                    ,low_system_id
                                                                    ,name
                                                                    ,graph_type
                                                                    ,graph_color_rgb
                                                                    ,graph_pattern
                                                                    ,axis)
                                            VALUES (?,?,?,?,?,?,?,?)",
                                                                    panelDataId
                                                                    , pointId
                                                                    , lowSystemId
                                                                    , pointName
                                                                    , pointType
                                                                    , colorRGB
                                                                    , pointPattern
                                                                    , pointAxis
                                                                    ) == -1)
                    {
                        // A failed point insert rolls back the whole transaction, undoing the
                        // panel row and any point rows already written in this call.
                        SQLiteDBAccess.SettingInstance.RollBack();
                        return false;
                    }
                }
            }
            // The result is true only when every insert returned something other than -1 and the
            // commit succeeded.
            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// グラフを削除する
        /// </summary>
        /// <param name="id">データのid</param>
        /// <returns>処理の成否</returns>
        public bool DeletePanelData(int id)
        {
            // Both deletes run in one transaction, so the panel row and its points are removed
            // together or, when either delete returns -1, rolled back together.
            SQLiteDBAccess.SettingInstance.TransactionStart();
            // Only -1 is treated as failure, so any other result, such as an id that matches no
            // row, still goes on to the point delete and the commit.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM panel_data
                                            WHERE id = ?",
                                                            id
                                                            ) == -1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }
            // Point rows are matched by panel_data_id, the same id SavePanelData writes into each
            // point row.
            if (SQLiteDBAccess.SettingInstance.ExecuteNonQuery(@"DELETE FROM panel_point
                                                     WHERE panel_data_id = ?",
                                                        id
                                                        ) == -1)
            {
                SQLiteDBAccess.SettingInstance.RollBack();
                return false;
            }
            // Returns false when the commit fails and true only when both deletes and the commit
            // succeed.
            if (SQLiteDBAccess.SettingInstance.Commit() == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル周辺ボタンの状態を変更する
        /// </summary>
        public void ChangeFileButtonEnabled()
        {
            // COUNT(id) with no GROUP BY always returns exactly one row, so Rows[0] is present
            // even when panel_data is empty.
            int count = Convert.ToInt32(
                                   SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                                        @"SELECT COUNT(id) AS panel_count
                                                    FROM panel_data"
                                                                ).Rows[0]["panel_count"]);
            // Both buttons depend only on whether any panel is stored: a count of 3 enables both,
            // and a count of 0 disables both.
            if (count > 0)
            {
                OpenButtonEnabled = true;
                DeleteButtonEnabled = true;
            }
            else
            {
                OpenButtonEnabled = false;
                DeleteButtonEnabled = false;
            }
        }
    }
}

/*
 * Builds per-line comparison data for the numeric chart, setting a "before" date range against an
 * "after" one for each row of lineInfoCheckEffectPage. For each line it decides which points to
 * show from the SystemSettingsDiagnosis flags and from the point ids the line has in
 * line_point_info. It then reads daily rows for both ranges from energyloss_data_day and turns
 * them into aligned day-by-day display tables, totals and before-minus-after differences. Simple
 * columns go through GetViewPointData, while two points are computed inline here. All results are
 * stored per line id in the dicAllLine* dictionaries.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EdgeApp.Common;
using EdgeApp.Main;
#endregion

namespace EdgeApp.Diagnosis
{
    public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region 数值图对比表示

        /// <summary>
        /// Returns 0 once every line is processed and -1 as soon as a query yields null. It reads
        /// fields that the caller must set before the call: lineInfoCheckEffectPage, the four range
        /// bounds, maxDate and dataFormatList. Index 0 of dataFormatList formats display labels,
        /// and index 1 formats dates for SQL parameters and DataTable lookups. On a -1 return,
        /// lines handled earlier stay stored in the dicAllLine* dictionaries.
        /// </summary>
        private int SyncCheckValuePoint(OneShotTask task, object[] para)
        {
            // Each iteration rebuilds every per-line dictionary from scratch, so no result from
            // one line leaks into the next.
            for (int i = 0; i < lineInfoCheckEffectPage.Rows.Count; i++)
            {
                // The line_id column must hold a value Convert.ToInt32 accepts; DBNull or text
                // that is not a number throws here.
                int iLineId = Convert.ToInt32(lineInfoCheckEffectPage.Rows[i]["line_id"]);

                // The day count is the longer of the two ranges, counted inclusively. For example,
                // a before range from the 1st to the 7th gives 6 + 1 = 7, and an after range from
                // the 1st to the 10th gives 9 + 1 = 10, so nCount is 10. When the ranges are
                // equal, the before branch is used, which gives the same result.
                int nCount = 0;
                if (toDateBefore.Subtract(fromDateBefore).Days >= toDateAfter.Subtract(fromDateAfter).Days)
                {
                    nCount = toDateBefore.Subtract(fromDateBefore).Days + 1;
                }
                else
                {
                    nCount = toDateAfter.Subtract(fromDateAfter).Days + 1;
                }

                // A new dictionary per line, because the reference is stored into
                // dicAllLineUnitList at the end of the iteration.
                dicUnitList = new Dictionary<string, string>();

                //数值点
                int[] iPullPoint = new int[] { 1, 2, 3, 4, 5, 6, 10, 11, 12, 13 };
                // The ids in iPullPoint are later read back by array index, not by value.
                // Reordering the array would silently change which setting and display key each
                // point id is tied to.
                DataTable pointTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                        string.Format(@"SELECT point_id
		                                                        ,point_unit 
                                                        FROM line_point_info
                                                        WHERE line_id = {0}
                                                        AND point_id in({1})", iLineId, string.Join(",", iPullPoint)));
                // An early return here skips all remaining lines.
                if (pointTable == null)
                {
                    return -1;
                }
                
                // Entries are added below in display order, one group header first and then the
                // points under it.
                pointList = new Dictionary<string, int>();

                // This header key is always present with the fixed value 0, whatever the settings
                // or the line's points are. It gets no entry in dicUnitList.
                pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_5POINT, 0);

                // Each point below follows the same rule: it is added to pointList and dicUnitList
                // only when its view setting is on and the line has that point_id in pointTable.
                // The keys added here decide which computation blocks run further down.
                DataRow[] findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[0].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingStartUp && findRows.Length > 0)
                {
                    // The four points tied to ids 1 to 4 all take the same minute unit constant,
                    // not the point_unit stored for the line.
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, iPullPoint[0]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, EdgeApp.Common.ConstantAI.ENELOS01_CTRL_MINUTE);
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[1].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingShutDown && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, iPullPoint[1]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, EdgeApp.Common.ConstantAI.ENELOS01_CTRL_MINUTE);
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[2].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, iPullPoint[2]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, EdgeApp.Common.ConstantAI.ENELOS01_CTRL_MINUTE);
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[3].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, iPullPoint[3]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, EdgeApp.Common.ConstantAI.ENELOS01_CTRL_MINUTE);
                }

                // Index 5 (point_id 6) is checked before index 4 (point_id 5). So POINT4 is tied
                // to point_id 6 and is added ahead of POINT5, which is tied to point_id 5.
                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[5].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingSpCon && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, iPullPoint[5]);
                    // The unit comes from the second selected column, point_unit, of the matched
                    // row.
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, findRows[0][1].ToString());
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[4].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingOnRate && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, iPullPoint[4]);
                    // POINT5 takes a fixed unit constant instead of the stored point_unit.
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, EdgeApp.Common.ConstantAI.ENELOS10_CTRL_POINT_UNIT);
                }

                // The second header key is added unconditionally with the fixed value 9. Like the
                // first header, it never gets a unit or value entry.
                pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_3POINT, 9);

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[6].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingStopPower && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, iPullPoint[6]);
                    // The four basic points take their unit from point_unit, just as POINT4 does.
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, findRows[0][1].ToString());
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[7].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, iPullPoint[7]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, findRows[0][1].ToString());
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[8].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewBreakTimePower && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, iPullPoint[8]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, findRows[0][1].ToString());
                }

                findRows = pointTable.Select(pointTable.Columns[0].ColumnName + "='" + iPullPoint[9].ToString() + "'");
                if (SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower && findRows.Length > 0)
                {
                    pointList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, iPullPoint[9]);
                    dicUnitList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, findRows[0][1].ToString());
                }

                // Both ranges use the same parameter shape: line id, then the start and end dates
                // as strings in dataFormatList[1]. These bind in order to the ? placeholders.
                object[] paraBefore = new object[] { iLineId, fromDateBefore.ToString(dataFormatList[1]), toDateBefore.ToString(dataFormatList[1]) };
                SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                      @"SELECT date_time
	                                                                ,power
	                                                                ,util_power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time BETWEEN ? AND ?
                                                            ORDER BY date_time", paraBefore);

                object[] paraAfter = new object[] { iLineId, fromDateAfter.ToString(dataFormatList[1]), toDateAfter.ToString(dataFormatList[1]) };
                SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                      @"SELECT date_time
	                                                                ,power
	                                                                ,util_power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time BETWEEN ? AND ?
                                                            ORDER BY date_time", paraAfter);

                // SELECT * means the blocks below reach columns by position (indexes 1, 2 to 5 and
                // 8 to 11). Column 1 is treated as the date column in every Select filter.
                // Changing the column order of energyloss_data_day would feed the wrong data into
                // each point.
                DataTable dtBefore = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT *
                                                        FROM energyloss_data_day  
                                                        WHERE line_id=?
                                                        AND date_time BETWEEN ? AND ?
                                                        ORDER BY date_time", paraBefore);
                DataTable dtAfter = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT *
                                                        FROM energyloss_data_day  
                                                        WHERE line_id=?
                                                        AND date_time BETWEEN ? AND ?
                                                        ORDER BY date_time", paraAfter);
                // Only null is rejected here. An empty table passes, and every day then shows
                // DBNull values with zero totals.
                if (dtBefore == null || dtAfter == null)
                {
                    return -1;
                }


                // These four dictionaries are fields and are replaced on every line. The previous
                // line's instances stay referenced only through the dicAllLine* dictionaries.
                dicViewPointBefore = new Dictionary<string, DataTable>();
                dicViewPointAfter = new Dictionary<string, DataTable>();
                dicValueList = new Dictionary<string, decimal>();
                dicSumValueList = new Dictionary<string, decimal[]>();

                // One parameter dictionary is reused for every GetViewPointData call in this line;
                // only columnName is overwritten before each call. "days" lets each returned table
                // cover nCount rows.
                Dictionary<string, object> dicPara = new Dictionary<string, object>();
                dicPara.Add("days", nCount);
                dicPara.Add("tableBefore", dtBefore);
                dicPara.Add("tableAfter", dtAfter);
                dicPara.Add("columnName", "");
                Dictionary<string, object> dicRetObj = new Dictionary<string, object>();

                //練初陥奄緩
                //1.瞳管奄緩
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1))
                {
                    // Column index 2 feeds POINT1. The casts that follow expect the result to hold
                    // dtBeforeShow and dtAfterShow as DataTable, and value, fromValueSum and
                    // toValueSum as decimal. A missing key throws KeyNotFoundException, and a
                    // different type throws InvalidCastException.
                    dicPara["columnName"] = dtBefore.Columns[2].ColumnName;
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, (DataTable)dicRetObj["dtAfterShow"]);
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, (decimal)dicRetObj["value"]);
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT1, new decimal[] { (decimal)dicRetObj["fromValueSum"], (decimal)dicRetObj["toValueSum"] });
                }

                //2.喫渠奄緩
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2))
                {
                    // Column index 3 feeds POINT2, and its results are stored in the same four
                    // dictionaries under the POINT2 key.
                    dicPara["columnName"] = dtBefore.Columns[3].ColumnName;
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, (DataTable)dicRetObj["dtAfterShow"]);
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, (decimal)dicRetObj["value"]);
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT2, new decimal[] { (decimal)dicRetObj["fromValueSum"], (decimal)dicRetObj["toValueSum"] });
                }

                //3.腟菗炎稽、4.戎菗炎稽
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1))
                {
                    // Columns 4 and 5 feed POINT3_1 and POINT3_2. Their values and sums are stored
                    // as GetViewPointData returns them, without the clamping applied to the basic
                    // points.
                    dicPara["columnName"] = dtBefore.Columns[4].ColumnName;//4
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, (DataTable)dicRetObj["dtAfterShow"]);
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, (decimal)dicRetObj["value"]);
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_1, new decimal[] { (decimal)dicRetObj["fromValueSum"], (decimal)dicRetObj["toValueSum"] });
                }

                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2))
                {
                    dicPara["columnName"] = dtBefore.Columns[5].ColumnName;//5
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, (DataTable)dicRetObj["dtAfterShow"]);
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, (decimal)dicRetObj["value"]);
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT3_2, new decimal[] { (decimal)dicRetObj["fromValueSum"], (decimal)dicRetObj["toValueSum"] });
                }

                // These accumulators collect wait and work minutes for the POINT5 rate and are
                // only touched inside that block.
                decimal fromSangyouOfWaitSum = 0;
                decimal fromSangyouOfWorkSum = 0;
                decimal toSangyouOfWaitSum = 0;
                decimal toSangyouOfWorkSum = 0;
                // Each flag turns true once at least one day on its side has a non-null value.
                // They are stored per point so a chart side with no data at all can be detected.
                bool blValueBlank = false;
                bool blValueBlank2 = false;
                dicBLValueBlank = new Dictionary<string, bool[]>();
                // These hold the date looked up on each side for the current day index. Past
                // maxDate they are pinned to maxDate.
                DateTime fromDateBefore2 = default(DateTime);
                DateTime toDateBefore2 = default(DateTime);

                //5.据繕炉念紗
                //6.送繕炉念紗
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5))
                {
                    // The display tables store the label as a string, so one row can carry a
                    // combined label for both ranges.
                    DataTable dtShowBefore = new DataTable();
                    dtShowBefore.Columns.Add("date_time", typeof(String));
                    dtShowBefore.Columns.Add("value", typeof(decimal));

                    DataTable dtShowAfter = new DataTable();
                    dtShowAfter.Columns.Add("date_time", typeof(String));
                    dtShowAfter.Columns.Add("value", typeof(decimal));

                    // Day iDay is offset iDay from each range's start. Both tables always get
                    // exactly nCount rows, which keeps the before and after series aligned index
                    // by index even when the ranges differ in length.
                    for (int iDay = 0; iDay < nCount; iDay++)
                    {
                        DataRow row = dtShowBefore.NewRow();
                        DataRow row2 = dtShowAfter.NewRow();

                        string timeSum = "";
                        // A before day gets a real date only while its offset does not pass
                        // maxDate.
                        if (maxDate.Subtract(fromDateBefore).Days >= iDay)
                        {
                            fromDateBefore2 = fromDateBefore.AddDays(iDay);
                            if (fromDateBefore2.CompareTo(toDateBefore) <= 0)
                            {
                                timeSum = fromDateBefore2.ToString(dataFormatList[0]);
                            }
                            else
                            {
                                // Past toDateBefore but not past maxDate, the label becomes the
                                // marker string. The lookup below still runs with that later date.
                                timeSum = "矧";
                            }
                        }
                        else
                        {
                            // Past maxDate, the lookup date is pinned to maxDate and the label
                            // falls back to the marker string.
                            fromDateBefore2 = maxDate;
                            timeSum = "矧";
                        }

                        // The after side adds its date to the label only when the day also lies
                        // within toDateAfter.
                        if (maxDate.Subtract(fromDateAfter).Days >= iDay)
                        {
                            toDateBefore2 = fromDateAfter.AddDays(iDay);
                            if (toDateBefore2.CompareTo(toDateAfter) <= 0)
                            {
                                // When the before side had no date, the label is the after date
                                // alone. Otherwise both dates are joined, for example
                                // "before-date,after-date". If neither side is in range, the label
                                // stays the marker string; if the after day is past maxDate, it is
                                // left as the before side set it.
                                if (timeSum.CompareTo("矧") == 0)
                                {
                                    timeSum = toDateBefore2.ToString(dataFormatList[0]);
                                }
                                else
                                {
                                    timeSum = timeSum + "," + toDateBefore2.ToString(dataFormatList[0]);
                                }
                            }
                        }
                        else
                        {
                            // The pinned date is not used for a lookup, because the after-side
                            // Select below is skipped past maxDate.
                            toDateBefore2 = maxDate;
                        }

                        // Both rows for a day share one label, so the two series line up on the
                        // same axis entry.
                        row["date_time"] = timeSum;
                        // The filter compares the column against a date string in
                        // dataFormatList[1]. It matches only if the stored text uses that same
                        // format. Only the first matching row is used.
                        DataRow[] dataFindRows = dtBefore.Select(dtBefore.Columns[1].ColumnName + "='" + fromDateBefore2.ToString(dataFormatList[1]) + "'");
                        // A day adds to the totals only when both minute columns are present. A
                        // day with just one of them is left out of both sums, so the ratio stays
                        // consistent.
                        if (dataFindRows.Length > 0 && !(dataFindRows[0]["wait_minutes"] is DBNull) && !(dataFindRows[0]["work_minutes"] is DBNull))
                        {
                            // The before side converts minutes with Convert.ToInt32, which rounds
                            // fractional values to whole numbers. The after side below keeps them
                            // as decimal.
                            fromSangyouOfWaitSum += Convert.ToInt32(dataFindRows[0]["wait_minutes"]);
                            fromSangyouOfWorkSum += Convert.ToInt32(dataFindRows[0]["work_minutes"]);
                        }
                        // The charted daily value is ev_onrate, which is separate from the minute
                        // totals. A missing day shows as DBNull, giving a gap rather than a zero.
                        if (dataFindRows.Length > 0 && dataFindRows[0]["ev_onrate"] != DBNull.Value)
                        {
                            row["value"] = Convert.ToDecimal(dataFindRows[0]["ev_onrate"]);
                            blValueBlank = true;
                        }
                        else
                        {
                            row["value"] = DBNull.Value;
                        }
                        dtShowBefore.Rows.Add(row);


                        row2["date_time"] = timeSum;
                        // Past maxDate, the after lookup is replaced by an empty array, so the row
                        // gets DBNull and nothing is added to the totals.
                        dataFindRows = maxDate.Subtract(fromDateAfter).Days >= iDay ? dtAfter.Select(dtAfter.Columns[1].ColumnName + "='" + toDateBefore2.ToString(dataFormatList[1]) + "'") : new DataRow[0];
                        if (dataFindRows.Length > 0 && !(dataFindRows[0]["wait_minutes"] is DBNull) && !(dataFindRows[0]["work_minutes"] is DBNull))
                        {
                            toSangyouOfWaitSum += Convert.ToDecimal(dataFindRows[0]["wait_minutes"]);
                            toSangyouOfWorkSum += Convert.ToDecimal(dataFindRows[0]["work_minutes"]);
                        }

                        if (dataFindRows.Length > 0 && dataFindRows[0]["ev_onrate"] != DBNull.Value)
                        {
                            row2["value"] = Convert.ToDecimal(dataFindRows[0]["ev_onrate"]);
                            blValueBlank2 = true;
                        }
                        else
                        {
                            row2["value"] = DBNull.Value;
                        }
                        dtShowAfter.Rows.Add(row2);
                    }

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, dtShowBefore);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, dtShowAfter);
                    // The rate is wait / (wait + work) * 100, rounded to one decimal place with
                    // halves away from zero. For example, 30 wait and 90 work gives 25.0, and 1
                    // wait and 2 work gives 33.3. A zero denominator leaves the rate at 0.
                    decimal fromSangyouOfWaitRate = 0;
                    decimal toSangyouOfWaitRate = 0;
                    if ((fromSangyouOfWaitSum + fromSangyouOfWorkSum) != 0)
                    {
                        fromSangyouOfWaitRate = Math.Round((decimal)fromSangyouOfWaitSum / (fromSangyouOfWaitSum + fromSangyouOfWorkSum) * 100, 1, MidpointRounding.AwayFromZero);
                    }
                    if ((toSangyouOfWaitSum + toSangyouOfWorkSum) != 0)
                    {
                        toSangyouOfWaitRate = Math.Round((decimal)toSangyouOfWaitSum / (toSangyouOfWaitSum + toSangyouOfWorkSum) * 100, 1, MidpointRounding.AwayFromZero);
                    }
                    // The sum entry holds [before rate, after rate]. The value entry is before
                    // minus after, so a drop in the rate shows as a positive number.
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, new decimal[] { fromSangyouOfWaitRate, toSangyouOfWaitRate });
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, fromSangyouOfWaitRate - toSangyouOfWaitRate);
                    dicBLValueBlank.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5, new bool[] { blValueBlank, blValueBlank2 });
                }

                // These totals are used only by the POINT4 block.
                decimal fromSpecificOfHank = 0;
                decimal fromSpecificOfProd = 0;
                decimal toSpecificOfHank = 0;
                decimal toSpecificOfProd = 0;
                // The flags are reused from the POINT5 block. Resetting them keeps a true from
                // that block from carrying over into POINT4.
                blValueBlank = false;
                blValueBlank2 = false;

                //7.奄緩尚扮寂
                //8.送奄緩尚扮寂
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4))
                {
                    // The same day walk and labeling as the POINT5 block. Only the columns read
                    // and the final calculation differ.
                    DataTable dtShowBefore = new DataTable();
                    dtShowBefore.Columns.Add("date_time", typeof(String));
                    dtShowBefore.Columns.Add("value", typeof(decimal));

                    DataTable dtShowAfter = new DataTable();
                    dtShowAfter.Columns.Add("date_time", typeof(String));
                    dtShowAfter.Columns.Add("value", typeof(decimal));

                    for (int iDay = 0; iDay < nCount; iDay++)
                    {
                        DataRow row = dtShowBefore.NewRow();
                        DataRow row2 = dtShowAfter.NewRow();

                        string timeSum = "";
                        if (maxDate.Subtract(fromDateBefore).Days >= iDay)
                        {
                            fromDateBefore2 = fromDateBefore.AddDays(iDay);
                            if (fromDateBefore2.CompareTo(toDateBefore) <= 0)
                            {
                                timeSum = fromDateBefore2.ToString(dataFormatList[0]);
                            }
                            else
                            {
                                timeSum = "矧";
                            }
                        }
                        else
                        {
                            fromDateBefore2 = maxDate;
                            timeSum = "矧";
                        }

                        if (maxDate.Subtract(fromDateAfter).Days >= iDay)
                        {
                            toDateBefore2 = fromDateAfter.AddDays(iDay);
                            if (toDateBefore2.CompareTo(toDateAfter) <= 0)
                            {
                                if (timeSum.CompareTo("矧") == 0)
                                {
                                    timeSum = toDateBefore2.ToString(dataFormatList[0]);
                                }
                                else
                                {
                                    timeSum = timeSum + "," + toDateBefore2.ToString(dataFormatList[0]);
                                }
                            }
                        }
                        else
                        {
                            toDateBefore2 = maxDate;
                        }

                        row["date_time"] = timeSum;
                        DataRow[] dataFindRows = dtBefore.Select(dtBefore.Columns[1].ColumnName + "='" + fromDateBefore2.ToString(dataFormatList[1]) + "'");
                        // Both specific_power and prdct_num must be present for a day to count, so
                        // the ratio's numerator and denominator always cover the same days.
                        if (dataFindRows.Length > 0 && !(dataFindRows[0]["specific_power"] is DBNull) && !(dataFindRows[0]["prdct_num"] is DBNull))
                        {
                            fromSpecificOfHank += Convert.ToDecimal(dataFindRows[0]["specific_power"]);
                            fromSpecificOfProd += Convert.ToDecimal(dataFindRows[0]["prdct_num"]);
                        }
                        // The charted daily value is ev_spcon. The totals above come from other
                        // columns.
                        if (dataFindRows.Length > 0 && dataFindRows[0]["ev_spcon"] != DBNull.Value)
                        {
                            row["value"] = Convert.ToDecimal(dataFindRows[0]["ev_spcon"]);
                            blValueBlank = true;
                        }
                        else
                        {
                            row["value"] = DBNull.Value;
                        }

                        dtShowBefore.Rows.Add(row);


                        row2["date_time"] = timeSum;
                        // As in the POINT5 block, the after lookup is skipped past maxDate.
                        dataFindRows = maxDate.Subtract(fromDateAfter).Days >= iDay ? dtAfter.Select(dtAfter.Columns[1].ColumnName + "='" + toDateBefore2.ToString(dataFormatList[1]) + "'") : new DataRow[0];
                        if (dataFindRows.Length > 0 && !(dataFindRows[0]["specific_power"] is DBNull) && !(dataFindRows[0]["prdct_num"] is DBNull))
                        {
                            toSpecificOfHank += Convert.ToDecimal(dataFindRows[0]["specific_power"]);
                            toSpecificOfProd += Convert.ToDecimal(dataFindRows[0]["prdct_num"]);
                        }

                        if (dataFindRows.Length > 0 && dataFindRows[0]["ev_spcon"] != DBNull.Value)
                        {
                            row2["value"] = Convert.ToDecimal(dataFindRows[0]["ev_spcon"]);
                            blValueBlank2 = true;
                        }
                        else
                        {
                            row2["value"] = DBNull.Value;
                        }
                        dtShowAfter.Rows.Add(row2);
                    }

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, dtShowBefore);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, dtShowAfter);
                    decimal fromSpecificOf = 0;
                    decimal toSpecificOf = 0;
                    // The ratio is the sum of specific_power divided by the sum of prdct_num,
                    // rounded to five decimal places with halves away from zero. For example,
                    // (12.5 + 7.5) / (400 + 600) = 0.02000. A zero product total leaves the ratio
                    // at 0.
                    if (fromSpecificOfProd != 0)
                    {
                        fromSpecificOf = Math.Round(fromSpecificOfHank / (fromSpecificOfProd), 5, MidpointRounding.AwayFromZero);
                    }
                    if (toSpecificOfProd != 0)
                    {
                        toSpecificOf = Math.Round(toSpecificOfHank / (toSpecificOfProd), 5, MidpointRounding.AwayFromZero);
                    }

                    // Each ratio is clamped to ±999999999999.999 before it is stored.
                    if (fromSpecificOf.CompareTo(999999999999.999m) > 0)
                    {
                        fromSpecificOf = 999999999999.999m;
                    }

                    if (fromSpecificOf.CompareTo(-999999999999.999m) < 0)
                    {
                        fromSpecificOf = -999999999999.999m;
                    }

                    if (toSpecificOf.CompareTo(999999999999.999m) > 0)
                    {
                        toSpecificOf = 999999999999.999m;
                    }

                    if (toSpecificOf.CompareTo(-999999999999.999m) < 0)
                    {
                        toSpecificOf = -999999999999.999m;
                    }

                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, new decimal[] { fromSpecificOf, toSpecificOf });

                    // The difference is clamped separately, since two in-range ratios can differ
                    // by more than the limit.
                    decimal sum2 = fromSpecificOf - toSpecificOf;
                    if (sum2.CompareTo(999999999999.999m) > 0)
                    {
                        sum2 = 999999999999.999m;
                    }

                    if (sum2.CompareTo(-999999999999.999m) < 0)
                    {
                        sum2 = -999999999999.999m;
                    }

                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, sum2);
                    // The flags record whether each side had any non-null ev_spcon day.
                    dicBLValueBlank.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4, new bool[] { blValueBlank, blValueBlank2 });
                }
               
                //9.雫払尚扮寂
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1))
                {
                    // Column index 8 feeds BASIC_POINT_1. Unlike the emphasis points, its value is
                    // recomputed here from the two sums rather than taken from the "value" key.
                    dicPara["columnName"] = dtBefore.Columns[8].ColumnName;//8
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, (DataTable)dicRetObj["dtAfterShow"]);
                    decimal sumBefore = (decimal)dicRetObj["fromValueSum"];
                    decimal sumAfter = (decimal)dicRetObj["toValueSum"];
                    // Out-of-range sums are clamped to the whole-number bounds.
                    // Math.Floor(999999999999.999m) is 999999999999 and
                    // Math.Ceiling(-999999999999.999m) is -999999999999. A sum of 1000000000000
                    // therefore becomes 999999999999, while a sum such as 999999999999.5 is below
                    // the check and stays unchanged.
                    if (sumBefore.CompareTo(999999999999.999m) > 0)
                    {
                        sumBefore = Math.Floor(999999999999.999m);
                    }

                    if (sumBefore.CompareTo(-999999999999.999m) < 0)
                    {
                        sumBefore = Math.Ceiling(-999999999999.999m);
                    }

                    if (sumAfter.CompareTo(999999999999.999m) > 0)
                    {
                        sumAfter = Math.Floor(999999999999.999m);
                    }

                    if (sumAfter.CompareTo(-999999999999.999m) < 0)
                    {
                        sumAfter = Math.Ceiling(-999999999999.999m);
                    }

                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, new decimal[] { sumBefore, sumAfter });

                    // The difference is before minus after, taken after both sums are clamped and
                    // then clamped the same way. For example, 999999999999 - (-999999999999)
                    // exceeds the bound and becomes 999999999999.
                    decimal sum = sumBefore - sumAfter;
                    if (sum.CompareTo(999999999999.999m) > 0)
                    {
                        sum = Math.Floor(999999999999.999m);
                    }

                    if (sum.CompareTo(-999999999999.999m) < 0)
                    {
                        sum = Math.Ceiling(-999999999999.999m);
                    }
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_1, sum);
                }

                //10.送雫払尚扮寂
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2))
                {
                    // Column index 9 feeds BASIC_POINT_2, with the same sum clamping and
                    // difference rule as BASIC_POINT_1.
                    dicPara["columnName"] = dtBefore.Columns[9].ColumnName;//9
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, (DataTable)dicRetObj["dtAfterShow"]);
                    decimal sumBefore = (decimal)dicRetObj["fromValueSum"];
                    decimal sumAfter = (decimal)dicRetObj["toValueSum"];
                    if (sumBefore.CompareTo(999999999999.999m) > 0)
                    {
                        sumBefore = Math.Floor(999999999999.999m);
                    }

                    if (sumBefore.CompareTo(-999999999999.999m) < 0)
                    {
                        sumBefore = Math.Ceiling(-999999999999.999m);
                    }

                    if (sumAfter.CompareTo(999999999999.999m) > 0)
                    {
                        sumAfter = Math.Floor(999999999999.999m);
                    }

                    if (sumAfter.CompareTo(-999999999999.999m) < 0)
                    {
                        sumAfter = Math.Ceiling(-999999999999.999m);
                    }
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, new decimal[] { sumBefore, sumAfter });

                    decimal sum = sumBefore - sumAfter;
                    if (sum.CompareTo(999999999999.999m) > 0)
                    {
                        sum = Math.Floor(999999999999.999m);
                    }

                    if (sum.CompareTo(-999999999999.999m) < 0)
                    {
                        sum = Math.Ceiling(-999999999999.999m);
                    }
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_2, sum);
                }

                //11.斑払尚扮寂
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3))
                {
                    // Column index 10 feeds BASIC_POINT_3, handled exactly like the other basic
                    // points.
                    dicPara["columnName"] = dtBefore.Columns[10].ColumnName;//10
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, (DataTable)dicRetObj["dtAfterShow"]);
                    decimal sumBefore = (decimal)dicRetObj["fromValueSum"];
                    decimal sumAfter = (decimal)dicRetObj["toValueSum"];
                    if (sumBefore.CompareTo(999999999999.999m) > 0)
                    {
                        sumBefore = Math.Floor(999999999999.999m);
                    }

                    if (sumBefore.CompareTo(-999999999999.999m) < 0)
                    {
                        sumBefore = Math.Ceiling(-999999999999.999m);
                    }

                    if (sumAfter.CompareTo(999999999999.999m) > 0)
                    {
                        sumAfter = Math.Floor(999999999999.999m);
                    }

                    if (sumAfter.CompareTo(-999999999999.999m) < 0)
                    {
                        sumAfter = Math.Ceiling(-999999999999.999m);
                    }
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, new decimal[] { sumBefore, sumAfter });

                    decimal sum = sumBefore - sumAfter;
                    if (sum.CompareTo(999999999999.999m) > 0)
                    {
                        sum = Math.Floor(999999999999.999m);
                    }

                    if (sum.CompareTo(-999999999999.999m) < 0)
                    {
                        sum = Math.Ceiling(-999999999999.999m);
                    }
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_3, sum);
                }

                //12.送斑払尚扮寂
                if (pointList.Keys.Contains(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4))
                {
                    // Column index 11 feeds BASIC_POINT_4, handled exactly like the other basic
                    // points.
                    dicPara["columnName"] = dtBefore.Columns[11].ColumnName;//11
                    dicRetObj = GetViewPointData(dicPara);

                    dicViewPointBefore.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, (DataTable)dicRetObj["dtBeforeShow"]);
                    dicViewPointAfter.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, (DataTable)dicRetObj["dtAfterShow"]);
                    decimal sumBefore = (decimal)dicRetObj["fromValueSum"];
                    decimal sumAfter = (decimal)dicRetObj["toValueSum"];
                    if (sumBefore.CompareTo(999999999999.999m) > 0)
                    {
                        sumBefore = Math.Floor(999999999999.999m);
                    }

                    if (sumBefore.CompareTo(-999999999999.999m) < 0)
                    {
                        sumBefore = Math.Ceiling(-999999999999.999m);
                    }

                    if (sumAfter.CompareTo(999999999999.999m) > 0)
                    {
                        sumAfter = Math.Floor(999999999999.999m);
                    }

                    if (sumAfter.CompareTo(-999999999999.999m) < 0)
                    {
                        sumAfter = Math.Ceiling(-999999999999.999m);
                    }
                    dicSumValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, new decimal[] { sumBefore, sumAfter });

                    decimal sum = sumBefore - sumAfter;
                    if (sum.CompareTo(999999999999.999m) > 0)
                    {
                        sum = Math.Floor(999999999999.999m);
                    }

                    if (sum.CompareTo(-999999999999.999m) < 0)
                    {
                        sum = Math.Ceiling(-999999999999.999m);
                    }
                    dicValueList.Add(EdgeApp.Common.ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_POINT_4, sum);
                }

                // These per-line dictionaries are only added to here, never created. They must
                // exist before the call, and Add throws ArgumentException if the same line_id is
                // already present, whether from a repeated row or from an earlier run whose
                // entries were not cleared.
                dicAllLinePointList.Add(iLineId, pointList);
                dicAllLineUnitList.Add(iLineId, dicUnitList);
                dicAllLineValueList.Add(iLineId, dicValueList);
                dicAllLineViewPointBefore.Add(iLineId, dicViewPointBefore);
                dicAllLineViewPointAfter.Add(iLineId, dicViewPointAfter);
                dicAllLineBLValueBlank.Add(iLineId, dicBLValueBlank);
                dicAllLineSumValueList.Add(iLineId, dicSumValueList);
            }

            // Reached only when every line was processed without a null query result.
            return 0;
        }


        #endregion
    }
}

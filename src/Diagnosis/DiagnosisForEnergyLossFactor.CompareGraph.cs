/*
 * Turns evaluation rows into cause-comparison bar charts and per-range energy-loss series for the
 * diagnosis form. CreateGraphDataDic calls MakeCauseGraphDataDic, which takes rows from the query
 * that GetCauseDignosisDT picks by evId. It then splits each cause category's rows into numeric
 * ranges from MakeScopes or into distinct values, labels them with MakeDetailWithUnit and averages
 * the evaluation value. The results go into the shared dictionaries mapCauseCompareGraphDic and
 * mapCauseEnergyLossGraphDic. diagnosisResultTable supplies the categories, range settings and
 * known details throughout. CreateGraphDataDic must therefore run before SetCauseCompareGraph,
 * which binds the bar chart for the grid row's category.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using EdgeApp.Common;
using System.Windows.Forms;
using EdgeApp.Main;
using EdgeApp.Models;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// Diagnosis Detail Form
    /// </summary>
    public partial class DiagnosisForEnergyLossFactor : DevExpress.XtraEditors.XtraForm
    {
        //Set cause comparison graph by cause category Id
        private int SetCauseCompareGraph(OneShotTask task, object[] para)
        {
            // para[0] must be a boxed int row handle of energyLossGridView; task is not used. The
            // trimmed "cat" text, or "" when the cell is null, is the lookup key. It must match
            // the Convert.ToString(categoryId) keys written by CreateGraphDataDic, such as "12".
            int selectRow = (int)para[0];
            string selCause = energyLossGridView.GetRowCellValue(selectRow, "cat") == null
               ? "" : energyLossGridView.GetRowCellValue(selectRow, "cat").ToString().Trim();

            //Clear current diagram data.
            comparisonGraph.Series.Clear();

            //Check the data exists in the graph of the selected cause.
            if (mapCauseCompareGraphDic.ContainsKey(selCause))
            {
                // The bar series binds straight to the category's comparison table: one bar per
                // "detail" row, with "average" as its height. The "count" column is not bound. A
                // qualitative scale keeps the labels as text in table order rather than sorting
                // them as numbers.
                Series sum = new Series(null, ViewType.Bar);
                sum.DataSource = mapCauseCompareGraphDic[selCause];
                sum.ArgumentDataMember = "detail";
                sum.ValueDataMembers[0] = "average";
                sum.ArgumentScaleType = ScaleType.Qualitative;

                comparisonGraph.Series.Add(sum);
                sum.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                // The cast works because a Bar view gives its series a side-by-side bar label.
                // ShowForZeroValues keeps a label on ranges whose average rounds to zero.
                SideBySideBarSeriesLabel sb = (SideBySideBarSeriesLabel)sum.Label;
                sb.Position = BarSeriesLabelPosition.Center;
                sb.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
                sb.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
                sb.ShowForZeroValues = true;
            }

            // Always returns 0, so the result carries no status.
            return 0;
        }

        //Set enabled state of the evaluation button
        private void SetEvaluationBtnEnable()
        {
            // The button is enabled when at least one diagnosis result row has a non-null rate of
            // exactly 0 or 1. Null rates are skipped before Convert.ToInt32, and every other value
            // leaves the flag as it is. The loop does not stop at the first hit, but the outcome
            // is the same.
            bool EvaluationBtnEnable = false;
            for (int i = 0; i < diagnosisResultTable.Rows.Count; i++)
            {
                if (diagnosisResultTable.Rows[i]["rate"] != DBNull.Value)
                {
                    if (Convert.ToInt32(diagnosisResultTable.Rows[i]["rate"]) == 0 ||
                        Convert.ToInt32(diagnosisResultTable.Rows[i]["rate"]) == 1)
                    {
                        EvaluationBtnEnable = true;
                    }
                }
            }
            evaluationBtn.Enabled = EvaluationBtnEnable;
        }

        //Determine the location of the current selected row
        private bool IsFindBeforeSelRow(ref int selectRow)
        {
            // Scans the grid from the top for the first row whose trimmed noColumn text equals
            // breRank. On a match, selectRow is set to that row index and true is returned. With
            // no match, selectRow keeps the value the caller passed in and false is returned. A
            // null cell is compared as "".
            bool isFound = false;
            string noText = string.Empty;

            for (int irow = 0; irow < energyLossGridView.RowCount; irow++)
            {
                noText = energyLossGridView.GetRowCellValue(irow, noColumn) == null
                   ? "" : energyLossGridView.GetRowCellValue(irow, noColumn).ToString().Trim();

                //If it is the rank before reference, exit the loop.
                if (noText == breRank)
                {
                    selectRow = irow;
                    isFound = true;
                    break;
                }
            }

            return isFound;
        }

        /// <summary>
        /// Create of value data series data
        /// </summary>
        private void CreateGraphDataDic()
        {
            // The format is used for the x-axis text of each energy-loss point. "d" gives the
            // short date for occupancy rate and specific consumption; "g" gives short date plus
            // short time for every other evaluation type.
            string sDispFormat;
            if ((evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.OCCUPANCY_RATE)) ||
                (evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.SPCONS)))
            {
                sDispFormat = "d";
            }
            else
            {
                sDispFormat = "g";
            }

            //Make graph data of all causes
            Dictionary<int, List<DataRow>> causeGraphDataDic = MakeCauseGraphDataDic();

            //Create of diagnosis result table for cause category
            DataTable diffCat = new DataTable();
            // diffCat holds each distinct (cat, det) pair of the diagnosis results and decides
            // which ranges or values get an energy-loss series below. Its "cat" column is read
            // later as long, so it must be an integer column.
            diffCat = diagnosisResultTable.DefaultView.ToTable(true, new string[] { "cat", "det" });

            //Create of cause comparison graph mapping table  
            DataTable compareGraph = new DataTable();
            // Template cloned per category; "count" holds display text such as "n=4", not a
            // number.
            compareGraph.Columns.Add("detail", typeof(string));
            compareGraph.Columns.Add("count", typeof(string));
            compareGraph.Columns.Add("average", typeof(decimal));

            //Create energy loss graph mapping table
            DataTable lossGraph = new DataTable();
            // Template for one energy-loss series: the formatted time of each row and its
            // evaluation value, which stays DBNull when the source value is null.
            lossGraph.Columns.Add("datatime", typeof(string));
            lossGraph.Columns.Add("eValue", typeof(decimal));

            //Set data in the graph for each cause.
            foreach (int parCateID in causeGraphDataDic.Keys)
            {
                // kuni collects one bar row per non-empty range or value of this category and
                // becomes its entry in mapCauseCompareGraphDic.
                DataTable kuni = compareGraph.Clone();

                decimal sum;
                //numerical case
                if (IsQuanlity(lineId, parCateID))
                {
                    // The range settings come from the first diagnosis result row of this
                    // category. The category keys themselves come from the cat values of
                    // diagnosisResultTable, so a row is expected to match.
                    DataRow[] selectRow = diagnosisResultTable.Select(string.Format("cat='{0}'", parCateID));

                    // The number of ranges, their width and the first boundary feed MakeScopes in
                    // that order.
                    int a = Convert.ToInt32(selectRow[0]["division_number_a"]);
                    decimal b = Convert.ToDecimal(selectRow[0]["division_width_b"]);
                    decimal c = Convert.ToDecimal(selectRow[0]["lower_limit_c"]);

                    // MakeScopes returns a+2 ranges: one open below that ends at c, a ranges of
                    // width b, and one open above; see the trace there.
                    foreach (var interval in MakeScopes(a, b, c))
                    {
                        // Open ends are replaced by ±999999999999.999 so the comparison below
                        // needs no null checks. Values beyond those limits fall in no range.
                        decimal max = interval.Max.HasValue ? interval.Max.Value : Convert.ToDecimal(999999999999.999);
                        decimal min = interval.Min.HasValue ? interval.Min.Value : Convert.ToDecimal(-999999999999.999);
                        // A row is kept only if column 0 (the cause value) parses as a number and
                        // lies in [min, max). The lower bound is inclusive and the upper
                        // exclusive, so with ranges 10_15 and 15_20 a value of 15 goes to 15_20.
                        // Matching rows are sorted by column 1, the row's date_time, so the
                        // energy-loss points come out in time order.
                        List<DataRow> count = causeGraphDataDic[parCateID].Where(x =>
                        {
                            double num;
                            if (!double.TryParse(x[0].ToString(), out num))
                            {
                                return false;
                            }
                            decimal lp = Convert.ToDecimal(num);
                            return lp >= min && lp < max;
                        }).OrderBy(t => t[1]).ToList();

                        // Empty ranges get no bar and no series, so the chart shows only the
                        // ranges that hold data.
                        if (count.Count > 0)
                        {
                            DataRow row = kuni.NewRow();
                            //Set details
                            string detail = interval.Min + "_" + interval.Max; //5_10 or 10_
                            row["detail"] = MakeDetailWithUnit(parCateID, detail);
                            //Set the number of cases
                            row["count"] = "n=" + count.Count;
                            //Set average
                            sum = 0;
                            // Built for every non-empty range, but stored only when dividCount is
                            // positive.
                            DataTable newLossTable = lossGraph.Clone();
                            //Make filter string for finding.
                            DataRow[] selCauseDataRow = diffCat.AsEnumerable()
                                                                    .Where(x =>
                                                                    {
                                                                        // A diffCat row matches this range when it has the
                                                                        // same category and its det, split at "_", has the
                                                                        // same lower bound or the same upper bound. An empty
                                                                        // side gives null and never matches. For example,
                                                                        // det "10_15" matches range 10_15, and det "_10"
                                                                        // matches the first range through its upper bound
                                                                        // alone. det must contain "_" because splitDis[1] is
                                                                        // read.
                                                                        if (x.Field<long>("cat") != parCateID)
                                                                            return false;

                                                                        //Get splitted division string.
                                                                        var splitDis = x.Field<string>("det").Split('_');

                                                                        Nullable<decimal> minDis = null;
                                                                        Nullable<decimal> maxDis = null;

                                                                        if (splitDis[0] != "")
                                                                            minDis = Convert.ToDecimal(splitDis[0]);
                                                                        if (splitDis[1] != "")
                                                                            maxDis = Convert.ToDecimal(splitDis[1]);

                                                                        if (minDis != null && maxDis != null &&
                                                                            minDis == interval.Min && maxDis == interval.Max)
                                                                            return true;
                                                                        if (minDis != null && minDis == interval.Min)
                                                                            return true;

                                                                        if (maxDis != null && maxDis == interval.Max)
                                                                            return true;

                                                                        return false;
                                                                    }).ToArray();
                            // A positive dividCount means the diagnosis results name this range.
                            // Only then is an energy-loss series built and registered; the bar is
                            // made either way.
                            int dividCount = selCauseDataRow.ToList().Count;

                            // Each row adds its evaluation value to sum when present, but the
                            // average later divides by the whole count. A null value therefore
                            // still counts as a case: values 2, null and 4 average to 2.0.
                            foreach (DataRow data in count)
                            {
                                if ((data[2] != System.DBNull.Value))
                                {
                                    sum = sum + Convert.ToDecimal(data[2]);
                                }

                                //Register in the graph of value data of each cause.
                                if ((dividCount > 0) && (data[3] != System.DBNull.Value))
                                {
                                    // One point is added per row with a non-null date_time2. A row
                                    // with a time but no value still becomes a point, with eValue
                                    // left DBNull.
                                    DataRow dr = newLossTable.NewRow();
                                    dr["datatime"] = Convert.ToDateTime(data[3]).ToString(sDispFormat);
                                    if ((data[2] != System.DBNull.Value))
                                    {
                                        dr["eValue"] = Convert.ToDecimal(data[2]);
                                    }
                                    newLossTable.Rows.Add(dr);
                                }
                            }

                            if (dividCount > 0)
                            {
                                // The key joins the category id and the first matching det, such
                                // as "12-10_15". Dictionary.Add throws on a key that is already
                                // present, so neither dictionary may hold these keys when
                                // CreateGraphDataDic runs.
                                mapCauseEnergyLossGraphDic.Add(Convert.ToString(parCateID) + "-" + selCauseDataRow[0]["det"], newLossTable);
                            }


                            //Significant process of diagnosis result and result setting (ceiling up processing) Start
                            if (evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.OCCUPANCY_RATE))
                            {
                                //occupancy rate
                                row["average"] = Math.Round((sum) / count.Count(), 2, MidpointRounding.AwayFromZero);
                            }
                            else if (evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.SPCONS))
                            {
                                //specific consumption
                                row["average"] = Math.Round((sum) / count.Count(), 6, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // The average is rounded to 2 decimals for occupancy rate, 6 for
                                // specific consumption and 1 for any other type, with midpoints
                                // away from zero. For example, a sum of 9.75 over 3 cases is 3.25,
                                // shown as 3.3 with one decimal. The count is never zero here,
                                // because only non-empty ranges get this far.
                                row["average"] = Math.Round((sum) / count.Count(), 1, MidpointRounding.AwayFromZero);
                            }
                            //Significant process of diagnosis result and result setting (ceiling up processing) End

                            kuni.Rows.Add(row);
                        }
                    }

                    //Create of cause comparison graph data dictionnary
                    mapCauseCompareGraphDic.Add(Convert.ToString(parCateID), kuni);
                }
                else  //Other standpoint cases
                {
                    // Categories that are not numeric ranges group rows by the exact text of
                    // column 0. Text that does not parse as a number goes into the "" group, which
                    // is dropped. Groups are sorted by numeric value, so "2" comes before "10",
                    // while equal numbers written differently, such as "1" and "1.0", stay
                    // separate groups.
                    foreach (var cause in causeGraphDataDic[parCateID].GroupBy((DataRow row) =>
                    {
                        double num;
                        return (double.TryParse(row[0].ToString(), out num)) ? row[0].ToString() : "";
                    }).Where((r) => { return r.Key != null && r.Key != ""; }).OrderBy(t => Convert.ToDouble(t.Key)))
                    {
                        DataRow row = kuni.NewRow();
                        //Make Graph axis Detail
                        row["detail"] = MakeDetailWithUnit(parCateID, cause.Key);

                        //Set the number of cases
                        row["count"] = "n=" + cause.Count();

                        sum = 0;
                        DataTable newLossTable = lossGraph.Clone();

                        // countNumber counts diffCat rows of this category whose det text equals
                        // the group key exactly, such as det "3" for key "3". As with dividCount,
                        // it only decides whether an energy-loss series is stored.
                        int countNumber = diffCat.Select("cat='" + parCateID.ToString() + "' AND det='" + cause.Key + "'").ToList().Count;
                        // Rows are summed and plotted in column 1 (date_time) order, the same way
                        // as in the numeric-range branch.
                        foreach (DataRow causeRow in cause.OrderBy(t => t[1]))
                        {
                            if ((causeRow[2] != System.DBNull.Value))
                            {
                                sum = sum + Convert.ToDecimal(causeRow[2]);
                            }

                            //Register in the graph of value data of each cause.
                            if ((countNumber > 0) && (causeRow[3] != System.DBNull.Value))
                            {
                                DataRow dr = newLossTable.NewRow();
                                dr["datatime"] = Convert.ToDateTime(causeRow[3]).ToString(sDispFormat);
                                if ((causeRow[2] != System.DBNull.Value))
                                {
                                    dr["eValue"] = Convert.ToDecimal(causeRow[2]);
                                }
                                newLossTable.Rows.Add(dr);
                            }
                        }
                        if (countNumber > 0)
                        {
                            // The key is the category id plus the raw value, such as "5-3"; Add
                            // throws if that key already exists.
                            mapCauseEnergyLossGraphDic.Add(Convert.ToString(parCateID) + "-" + cause.Key.ToString(), newLossTable);
                        }

                        // Rounding per evaluation type is the same as in the range branch.
                        // cause.Count() is at least 1, because GroupBy never yields empty groups.
                        if (evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.OCCUPANCY_RATE))
                        {
                            //occupancy rate
                            row["average"] = Math.Round((sum) / cause.Count(), 2, MidpointRounding.AwayFromZero);
                        }
                        else if (evId == Convert.ToString((int)DiagnosisForEnergyLossFactor.EvType.SPCONS))
                        {
                            //specific consumption
                            row["average"] = Math.Round((sum) / cause.Count(), 6, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            row["average"] = Math.Round((sum) / cause.Count(), 1, MidpointRounding.AwayFromZero);
                        }

                        kuni.Rows.Add(row);
                    }

                    //Create of cause comparison graph data dictionnary
                    mapCauseCompareGraphDic.Add(Convert.ToString(parCateID), kuni);
                }
            }
        }

        /// <summary>
        /// Algorithm for create of divide number interval list
        /// </summary>
        /// <param name="alpha">"the number that represent of division number"</param>
        /// <param name="dataWidthB">"the number that represent section width of each boundary"</param>
        /// <param name="dataMinC">"the number that represent the lowest boundary value of the first section"</param>
        /// <returns>List of interval mode</returns>
        private List<IntervalModel> MakeScopes(int alpha, decimal dataWidthB, decimal dataMinC)
        {
            // Trace with alpha 2, width 5 and lower limit 10, written as (Min, Max): the loop adds
            // (null,10), (10,15) and (15,20), and on its last pass (20,null), four ranges in all.
            // alpha 0 gives (null,10) and (10,null). A negative alpha skips the loop and returns
            // an empty list.
            List<IntervalModel> lstInterval=new List<IntervalModel>();
            decimal? minC = null;
            // maxC starts at the lower limit c, so the first range has no lower bound and ends at
            // c.
            decimal? maxC = new decimal?(dataMinC);

            for (int counter = 0; counter <= alpha; counter++)
            {
                // The pass where counter reaches alpha adds the last bounded range and then the
                // open-above range starting at its upper bound. The loop thus runs alpha+1 times
                // but adds alpha+2 ranges.
                if (counter == alpha)
                {
                    lstInterval.Add(new IntervalModel {
                        Max = maxC,
                        Min = minC
                    });

                    minC = maxC;
                    lstInterval.Add(new IntervalModel
                    {
                        Max = null,
                        Min = minC
                    });
                    break;
                }

                lstInterval.Add(new IntervalModel
                {
                    Max = maxC,
                    Min = minC
                });
                // Each range starts where the previous one ended, so the ranges touch without
                // gaps. With the [min, max) test in CreateGraphDataDic, each value in the covered
                // span falls in one range.
                minC = maxC;
                decimal? relVal = maxC;
                decimal valAdd = dataWidthB;
                // maxC always holds a value here because it starts with one, so this step adds the
                // width b.
                maxC = relVal.HasValue ? relVal.GetValueOrDefault() + valAdd : new decimal?();
                relVal = maxC;
                valAdd = Convert.ToDecimal(999999999999.999);
                // Upper bounds above 999999999999.999 are clamped to it, the same limit that
                // CreateGraphDataDic uses for open ends.
                if (relVal.GetValueOrDefault() > valAdd & relVal.HasValue)
                {
                    maxC = new decimal?(Convert.ToDecimal(999999999999.999));
                }
            }

            return lstInterval;
        }

        //Make diagnosis detail unit
        private string MakeDetailWithUnit(int categoryId, string detailNoUnit)
        {
            // Defaults to the raw detail. That is also the result whenever a branch below finds
            // nothing to add.
            string displayColumnName = detailNoUnit;

            // Categories 11 to 19 append the time unit in brackets to a non-empty detail, so
            // "10_15" with unit text U becomes "10_15[U]"; unlike the tilde branches, the "_" is
            // kept. An empty detail in this range skips this branch and reaches the detailTable
            // lookup at the end, with a key such as "11-".
            if (categoryId >= 11 && categoryId <= 19 && !string.Empty.Equals(detailNoUnit))
            {
                if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_TIME_UNIT))
                {
                    displayColumnName = detailNoUnit;
                }
                else
                {
                    displayColumnName = detailNoUnit + "[" + ConstantAI.ENELOS08_OTHR_TIME_UNIT + "]";
                }
            }
            else if (categoryId == 30 || categoryId == 31)
            {
                // Categories 30 and 31 take their unit from the point the line is bound to;
                // line_info gives the low system id and point id for lineId. With no line_info
                // row, the detail is returned unchanged.
                DataTable lineInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                    @"SELECT 
                                                    p_lowsystem_id 
                                                    ,p_id
                                                    FROM line_info 
                                                    WHERE 
                                                    line_id=? "
                    , lineId);
                if (lineInfo != null && lineInfo.Rows.Count > 0)
                {
                    string pointUnit = string.Empty;
                    // int.Parse throws when p_lowsystem_id is DBNull or not integer text.
                    int lowSystemId = int.Parse(lineInfo.Rows[0]["p_lowsystem_id"].ToString());

                    // Low system 3000 reads the unit from d_operation_point_info by point id
                    // alone. Low systems below 1000 read point_info by both ids from the settings
                    // database. Any other low system leaves the unit empty.
                    if (lowSystemId == 3000)
                    {
                        if (lineInfo.Rows[0]["p_id"] != null)
                        {
                            DataTable operationPointInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                @"SELECT 
                                                    point_unit 
                                                    FROM d_operation_point_info 
                                                    WHERE 
                                                    point_id=? "
                                , lineInfo.Rows[0]["p_id"].ToString());
                            if (operationPointInfo != null && operationPointInfo.Rows.Count > 0
                                && operationPointInfo.Rows[0]["point_unit"] != DBNull.Value
                                && !string.IsNullOrEmpty(operationPointInfo.Rows[0]["point_unit"].ToString()))
                            {
                                pointUnit = operationPointInfo.Rows[0]["point_unit"].ToString();
                            }
                        }
                    }
                    else if (lowSystemId < 1000 && lineInfo.Rows[0]["p_id"] != null)
                    {
                        DataTable pointInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                            @"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id  =? "
                            , lineInfo.Rows[0]["p_lowsystem_id"].ToString(), lineInfo.Rows[0]["p_id"].ToString());
                        if (pointInfo != null && pointInfo.Rows.Count > 0
                            && pointInfo.Rows[0]["point_unit"] != DBNull.Value
                            && !string.IsNullOrEmpty(pointInfo.Rows[0]["point_unit"].ToString()))
                        {
                            pointUnit = pointInfo.Rows[0]["point_unit"].ToString();
                        }
                    }

                    // Each "_" becomes the histogram tilde label, so "10_15" reads as a range. The
                    // unit is appended in brackets only when both the unit and the detail are
                    // non-empty.
                    string detailTilde = string.Empty;
                    if (detailNoUnit != null)
                    {
                        //Conversion of "_" part is Tidle sign 
                        detailTilde = detailNoUnit.Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);

                        if (!string.Empty.Equals(pointUnit) && !string.Empty.Equals(detailTilde))
                        {
                            pointUnit = "[" + pointUnit + "]";
                            displayColumnName = detailTilde + pointUnit;
                        }
                        else
                        {
                            displayColumnName = detailTilde;
                        }
                    }
                }
            }
            else if (categoryId > 50)
            {
                // Categories above 50 map to a possible cause of this line whose cause_id is the
                // category minus 50, so 53 gives cause 3. That cause's low system and point id
                // then pick the unit from point_info. Without a matching cause, the raw detail is
                // returned.
                DataTable pcauseInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                    @"SELECT 
                                                    lowsystem_id 
                                                    ,point_id
                                                    ,cause_name
                                                    ,data_type
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    line_id =? AND 
                                                    cause_id  =? "
                    , lineId, categoryId - 50);
                if (pcauseInfo != null && pcauseInfo.Rows.Count > 0)
                {
                    //Conversion of "_" part is Tidle sign 
                    string detailTilde = detailNoUnit;
                    // detailNoUnit is dereferenced here, so this branch expects a non-null detail,
                    // unlike the later branches that have a null check.
                    if (detailTilde.Contains("_"))
                    {
                        detailTilde = detailNoUnit.Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);
                    }

                    //point unit
                    DataTable pointInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                        @"SELECT 
                                                    point_unit 
                                                    FROM point_info 
                                                    WHERE 
                                                    low_system_id =? AND 
                                                    point_id =? "
                        , pcauseInfo.Rows[0]["lowsystem_id"].ToString(), pcauseInfo.Rows[0]["point_id"].ToString());

                    // The bracketed unit is added only when the point has a non-empty unit and the
                    // detail is non-empty; otherwise the tilde form alone is used.
                    if (pointInfo != null && pointInfo.Rows.Count > 0 && !string.Empty.Equals(detailTilde)
                        && pointInfo.Rows[0]["point_unit"] != DBNull.Value
                        && !string.IsNullOrEmpty(pointInfo.Rows[0]["point_unit"].ToString()))
                    {
                        //Add unit behind detail
                        displayColumnName = detailTilde + "[" + pointInfo.Rows[0]["point_unit"].ToString() + "]";
                    }
                    else
                    {
                        displayColumnName = detailTilde;
                    }
                }
            }
            else if (detailNoUnit != null)
            {
                // The remaining categories are handled only for a non-null detail; a null detail
                // is returned as null.
                if (categoryId == 2)
                {
                    if (!string.IsNullOrEmpty(detailNoUnit))
                    {
                        // Category 2 appends, without brackets, the text stored under "2" in
                        // detailTable to a non-empty detail.
                        displayColumnName = detailNoUnit + detailTable["2"];
                    }
                }
                else if (categoryId == 32)
                {
                    //Conversion of "_" part is Tidle sign 
                    string detailTilde = detailNoUnit.Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);

                    // Categories 32 and 33 convert "_" to the tilde label. They append the times
                    // unit or the minute unit in brackets when that constant is non-empty.
                    if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_TIMES_UNIT))
                    {
                        displayColumnName = detailTilde;
                    }
                    else
                    {
                        displayColumnName = detailTilde + "[" + ConstantAI.ENELOS08_OTHR_TIMES_UNIT + "]";
                    }
                }
                else if (categoryId == 33)
                {
                    //Conversion of "_" part is Tidle sign 
                    string detailTilde = detailNoUnit.Replace("_", Constant.GRAPH_LABEL_HISTOGRAM_TILDE);

                    if (string.IsNullOrEmpty(ConstantAI.ENELOS08_OTHR_MINUTE_UNIT))
                    {
                        displayColumnName = detailTilde;
                    }
                    else
                    {
                        displayColumnName = detailTilde + "[" + ConstantAI.ENELOS08_OTHR_MINUTE_UNIT + "]";
                    }
                }
                else
                {
                    // All other categories show the text stored in detailTable under
                    // "category-detail", such as "4-1" for category 4 and detail "1". This covers
                    // categories such as 1, 3 to 10, 20 to 29 and 34 to 50.
                    string key = categoryId.ToString() + "-" + detailNoUnit;
                    displayColumnName = detailTable[key].ToString();
                }
            }

            return displayColumnName;
        }

        /// <summary>
        /// Create of graph line data for each cause
        /// </summary>
        /// <returns>Dictionary causeItemID-DataSource</returns>
        private Dictionary<int, List<DataRow>> MakeCauseGraphDataDic()
        {
            // The key is the category id. Each value list holds rows with four columns in fixed
            // order: the category's cause value, date_time, evaluation_value and date_time2.
            // CreateGraphDataDic reads them by index 0 to 3.
            Dictionary<int, List<DataRow>> dic = new Dictionary<int, List<DataRow>>();

            //Get diagnostic data table according to evaluation item ID.
            DataTable graphTb = GetCauseDignosisDT();

            //Create of diagnosis result cause mapping table
            DataTable causeType = diagnosisResultTable.DefaultView.ToTable(true, new string[] { "cat" });

            //Register the data that does not include null value in dictionary.
            int irowcount = graphTb.Rows.Count;
            DataRow[] objRows;
            // One entry is made per distinct category in diagnosisResultTable. The category id is
            // turned into a CauseCategoryType member name, which must be a column of the queried
            // table.
            foreach (DataRow row in causeType.Rows)
            {
                // The array is sized to every row of graphTb and filled with the projected copy.
                // Each category therefore gets all rows, including ones whose cause value is null
                // or non-numeric; CreateGraphDataDic discards those when it parses column 0.
                objRows = new DataRow[irowcount];
                graphTb.DefaultView.ToTable(false,
                                   new string[] {Enum.GetName(typeof(CauseCategoryType),
                                       Convert.ToInt32(row[0])),"date_time","evaluation_value","date_time2"}).Rows.CopyTo(objRows, 0);

                // The array length equals graphTb's row count, so a category is left out only when
                // the query returned no rows.
                if (objRows.Count() > 0)
                {
                    dic.Add(Convert.ToInt32(row[0]), objRows.ToList());
                }
            }
            return dic;
        }

        /// <summary>
        /// Get graph data of each cause according to evaluation item ID.
        /// </summary>
        /// <returns>data source</returns>
        private DataTable GetCauseDignosisDT()
        {
            // An evId that matches none of the listed types returns this new table, which has no
            // rows and no columns.
            DataTable data = new DataTable();
            //Change the data acquisition method for each data classification
            switch ((DiagnosisForEnergyLossFactor.EvType)Convert.ToInt32(evId))
            {
                // Each evaluation type has its own query. Its result must provide date_time,
                // evaluation_value, date_time2 and one column per cause category name, because
                // MakeCauseGraphDataDic projects those.
                case DiagnosisForEnergyLossFactor.EvType.LINE_STRTUP_TIME:
                    //line startup time
                    data = LineStartUpTimeBussiness();
                    break;
                case DiagnosisForEnergyLossFactor.EvType.LINE_SHTDOWN_TIME:
                    //line shutdown time
                    data = LineShutDownTimeBussiness();
                    break;
                case DiagnosisForEnergyLossFactor.EvType.UTIL_STRTUP_TIME:
                    //utility startup time
                    data = UtilityStartUpTimeussiness();
                    break;
                case DiagnosisForEnergyLossFactor.EvType.UTIL_SHTDOWN_TIME:
                    //utility shutdown time
                    data = UtilityShutDownTimeBussiness();
                    break;
                case DiagnosisForEnergyLossFactor.EvType.OCCUPANCY_RATE:
                    //occupancy rate
                    data = OccupancyRateBussiness();
                    break;
                case DiagnosisForEnergyLossFactor.EvType.SPCONS:
                    //specific consumption
                    data = SpconsBussiness();
                    break;
                default:
                    break;
            }
            return data;
        }
        /// <summary>
        /// line startup time
        /// </summary>
        /// <returns>data sourece</returns>
        private DataTable LineStartUpTimeBussiness()
        {
            // The parameter order follows the ? placeholders: line id, then the day start time,
            // then From and To when they are appended below.
            List<object> sqlParams = new List<object> { lineId, GetTimeStr(SystemSettings.Instance.DayStart) };
            // Each startup is joined to the daily cause row of its working day; a startup whose
            // HH:MM is at or before the day start time belongs to the previous calendar day. With
            // a day start of 06:00, a startup at 05:30 counts for the day before and one at 06:30
            // for its own day. The HH:MM text comparison needs GetTimeStr to return that same
            // form. date_time2 is the startup time as yyyy/MM/dd HH:mm, used for the plotted
            // points.
            string sqlgraphTb = @"select
                                                        el_startup_data.date_time        
                                                        ,strftime('%Y/%m/%d %H:%M', el_startup_data.strtup_date_time) as date_time2             
                                                        ,el_startup_data.evaluation_value                      
                                                        ,el_startup_data.strtup_hour                 	
                                                        ,el_startup_data.prdct_strt_hour             
                                                        ,el_startup_data.prdct_end_hour              
                                                        ,el_day_cause_data.prdct_end_hour_yst        
                                                        ,el_day_cause_data_cmn.day_of_week           
                                                        ,el_day_cause_data.day_type                  
                                                        ,el_day_cause_data_cmn.ten_days              
                                                        ,el_day_cause_data_cmn.month                 
                                                        ,el_day_cause_data.prdctnum_yest             
                                                        ,el_day_cause_data.prdctnum                  
                                                        ,el_startup_data.value_usr_001               
                                                        ,el_startup_data.value_usr_002               
                                                        ,el_startup_data.value_usr_003               
                                                        ,el_startup_data.value_usr_004               
                                                        ,el_startup_data.value_usr_005               
                                                        ,el_startup_data.value_usr_006               
                                                        ,el_startup_data.value_usr_007               
                                                        ,el_startup_data.value_usr_008               
                                                        ,el_startup_data.value_usr_009               
                                                        ,el_startup_data.value_usr_010               
                                                        ,el_startup_data.value_usr_011               
                                                        ,el_startup_data.value_usr_012               
                                                        ,el_startup_data.value_usr_013               
                                                        ,el_startup_data.value_usr_014               
                                                        ,el_startup_data.value_usr_015               
                                                        ,el_startup_data.value_usr_016               
                                                        ,el_startup_data.value_usr_017               
                                                        ,el_startup_data.value_usr_018               
                                                        ,el_startup_data.value_usr_019               
                                                        ,el_startup_data.value_usr_020               
                                                        from el_startup_data,el_day_cause_data,el_day_cause_data_cmn
                                                        where
                                                        el_startup_data.line_id=? and                                                                    
                                                        el_startup_data.line_id=el_day_cause_data.line_id and                                             
                                                        el_day_cause_data.date_time = (case when strftime('%H:%M', el_startup_data.date_time)<=? then strftime('%Y-%m-%d', el_startup_data.date_time,'-1 day')                               
                                                        else strftime('%Y-%m-%d', el_startup_data.date_time) end) and
                                                        el_day_cause_data_cmn.date_time = el_day_cause_data.date_time";

            //From
            DateTime dtfrom;
            // The From bound is applied only when originalFrom parses as a date. The original
            // string, not the parsed value, is bound, so it is compared as text against
            // el_day_cause_data.date_time.
            if (!string.IsNullOrEmpty(originalFrom) && DateTime.TryParse(originalFrom, out dtfrom))
            {
                sqlgraphTb += " And  el_day_cause_data.date_time>=? ";
                sqlParams.Add(originalFrom);
            }

            //To
            DateTime dtto;
            // The To bound works the same way; an empty or unparsable bound leaves that side open.
            if (!string.IsNullOrEmpty(originalTo) && DateTime.TryParse(originalTo, out dtto))
            {
                sqlgraphTb += "  And el_day_cause_data.date_time<=? ";
                sqlParams.Add(originalTo);
            }
            // Rows come back in ascending startup time, and CreateGraphDataDic sorts each bucket
            // by date_time again.
            sqlgraphTb += "  ORDER BY el_startup_data.date_time  asc ";
            return SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(sqlgraphTb, sqlParams.ToArray());
        }
    }
}

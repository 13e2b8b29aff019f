using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// 診断画面
    /// </summary>
    public partial class Diagnosis : XtraUserControl
    {

        #region イベント

        /// <summary>
        /// 診断対象選択の選択値が変わった時に間球の値を計算
        /// </summary>
        /// <param name="task">実行プロセス</param>
        /// <param name="para">実行引数</param>
        /// <returns>0:正常終了、-1:異常終了</returns>
        private int SyncCheckPower(
            OneShotTask task
          , object[] para)
        {

            // Builds one before and one after table per line. Every day in the longer period gets
            // a row in both tables, and per-line totals, reduction, has-data flags and unit are
            // stored under the line id. Returns -1 as soon as a query yields null.
            for (int i = 0; i < lineInfoCheckEffectPage.Rows.Count; i++)
            {
                // 新規DataTable作成
                DataTable dtPowerBeforeShow = new DataTable();
                dtPowerBeforeShow.Columns.Add("date_time", typeof(String));
                dtPowerBeforeShow.Columns.Add("value", typeof(decimal));

                DataTable dtPowerAfterShow = new DataTable();
                dtPowerAfterShow.Columns.Add("date_time", typeof(String));
                dtPowerAfterShow.Columns.Add("value", typeof(decimal));

                int lineID = Convert.ToInt32(lineInfoCheckEffectPage.Rows[i]["line_id"]);

                #region 設備情報テーブル内容を取得
                // 設備情報テーブル内容を取得
                System.Data.DataTable lineInfDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                    @"SELECT	
                                                    line_id			
	                                               ,line_name
	                                               ,ene_lowsystem_id
	                                               ,ene_id
	                                               ,p_lowsystem_id
	                                               ,p_id
	                                               ,util_lowsystem_id
	                                               ,util_id
	                                               ,ene_thsh_value
	                                               ,util_thsh_value
	                                               ,holiday_prdct_num
	                                               ,startup_mask_time
	                                               ,shutdowm_mask_time
	                                               ,shift_time
	                                               ,takt_time			
	                                               ,work_start_time			
	                                               ,work_end_time		
	                                               ,ene_thsh		
	                                               ,util_thsh		
	                                               ,p_setting			
	                                              FROM line_info				
	                                              WHERE line_id = ?", lineID);

                // unitPower is a field that is overwritten for each line. After the loop it holds
                // the last line's unit, which is what the main chart crosshair shows.
                unitPower = "";
                if (lineInfDataTable == null)
                {
                    // Rows[0] below assumes line_info has a row for this lineID.
                    return -1;
                }

                int eneLowsystemID = Convert.ToInt32(lineInfDataTable.Rows[0]["ene_lowsystem_id"]);
                int eneID = Convert.ToInt32(lineInfDataTable.Rows[0]["ene_id"]);

                System.Data.DataTable pointLowSystemInfo = new System.Data.DataTable();

                // For this low-system id the unit is read from d_operation_point_info in the
                // diagnosis-setting database by point id alone. For any other id it comes from
                // point_info in the setting database, keyed by both ids.
                if (eneLowsystemID == 3000)
                {
                    pointLowSystemInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                            @"SELECT 
                                                    point_unit 
                                                    FROM d_operation_point_info 
                                                    WHERE 
                                                    point_id=? ", eneID);

                }
                else
                {
                    // ポイント情報テーブルを取得
                    pointLowSystemInfo = SQLiteDBAccess.SettingInstance.ExecuteQuery(
                                                            @"SELECT *		
                                                                FROM point_info		
                                                                WHERE low_system_id = ?		
                                                                AND point_id = ?", eneLowsystemID, eneID);
                }
                #endregion

                #region ポイント情報テーブル内容を取得
                // ポイント情報テーブル内容を取得		
                if (pointLowSystemInfo == null)
                {
                    return -1;
                }

                // unitPower stays "" when no point row exists or point_unit is null.
                if (pointLowSystemInfo.Rows.Count > 0 && !(pointLowSystemInfo.Rows[0]["point_unit"] is System.DBNull))
                {
                    unitPower = pointLowSystemInfo.Rows[0]["point_unit"].ToString();
                }
                #endregion

                #region WG前指定期間の積算電力量情報を取得
                // WG前指定期間の積算電力量情報を取得
                object[] parabefore = { lineID
                                , fromDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                                , toDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])};

                System.Data.DataTable elDayDataDtBefore = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                    @"SELECT date_time
	                                                                ,power
	                                                                ,util_power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time BETWEEN ? AND ?
                                                            ORDER BY date_time", parabefore);
                #endregion

                #region WG後指定期間の積算電力量情報を取得
                // WG後指定期間の積算電力量情報を取得
                object[] paraAfter = { lineID
                                , fromDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                                , toDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])};
                DataTable elDayDataDtAfter = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                 @"SELECT date_time
	                                                                ,power
	                                                                ,util_power
                                                            FROM el_day_data
                                                            WHERE line_id = ?
                                                            AND date_time BETWEEN ? AND ?
                                                            ORDER BY date_time", paraAfter);

                #endregion

                // Either query failing aborts the whole calculation, including lines not yet
                // processed.
                if (elDayDataDtBefore == null || elDayDataDtAfter == null)
                {
                    return -1;
                }

                // 指定期間の大きい方を比較する指定期間とする。
                int fieldIndex = 0;
                // The compare window is the longer of the two periods, counted inclusively. For
                // example, a 10-day before period (Days = 9) and a 5-day after period (Days = 4)
                // give fieldIndex 10, so both tables get 10 rows and the shorter period's extra
                // rows hold DBNull.
                if (this.toDateBefore.Subtract(this.fromDateBefore).Days >= this.toDateAfter.Subtract(this.fromDateAfter).Days)
                {
                    fieldIndex = this.toDateBefore.Subtract(this.fromDateBefore).Days + 1;
                }
                else
                {

                    fieldIndex = this.toDateAfter.Subtract(this.fromDateAfter).Days + 1;
                }

                #region 新DataTableにWG指定期間に設定
                DataRow dr;
                DataRow dr2;


                DateTime d = default(DateTime);
                DateTime d2 = default(DateTime);
                string strDateBefor = "";
                decimal sumvaule = 0;//前の指定期間の差合計
                decimal sumvaule2 = 0;
                decimal beforeValue;
                decimal afterValue;

                bool beforValueBlank = false;
                bool afterValueBlank = false;

                for (int j = 0; j < fieldIndex; j++)
                {
                    //新DataTableのタイプを設定
                    dr = dtPowerBeforeShow.NewRow();
                    dr2 = dtPowerAfterShow.NewRow();

                    strDateBefor = "";

                    #region 前指定期間

                    // Offset j is used only while fromDateBefore + j is not past maxDate. Beyond
                    // that, d falls back to maxDate and the label part stays empty. Days past
                    // toDateBefore still get a lookup, but the query only returned rows in the
                    // period, so they end up DBNull.
                    if (this.maxDate.Subtract(this.fromDateBefore).Days >= j)
                    {
                        d = this.fromDateBefore.AddDays(j);
                        if (d.CompareTo(this.toDateBefore) <= 0)
                        {
                            strDateBefor = d.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT]);
                        }
                        else
                        {
                            strDateBefor = "";
                        }
                    }
                    else
                    {
                        d = this.maxDate;
                        strDateBefor = "";
                    }

                    #endregion
                    #region 後指定期間

                    if (this.maxDate.Subtract(this.fromDateAfter).Days >= j)
                    {
                        d2 = this.fromDateAfter.AddDays(j);
                        if (d2.CompareTo(this.toDateAfter) <= 0)
                        {
                            // The shared label is "beforeDate,afterDate" when both periods have a
                            // day at offset j, and a single date when only one does. Both rows get
                            // this same string so the two series line up on one X argument.
                            // setDrawCrosshair splits it on ',' again, so the date format must not
                            // contain a comma.
                            if (strDateBefor.CompareTo("") == 0)
                            {
                                strDateBefor = d2.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT]);
                            }
                            else
                            {
                                strDateBefor = strDateBefor + "," + d2.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT]);
                            }
                        }
                    }
                    else
                    {
                        d2 = this.maxDate;

                    }

                    #endregion

                    // 新DataTableに日時行に設定
                    dr["date_time"] = strDateBefor;

                    // 日時の値でFILTERを作成し、対応する行を取得
                    DataRow[] rows_create_filter = elDayDataDtBefore.Select("date_time='" + d.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH]) + "'");

                    // DB内で値を格納　あったら値を格納、なければ　DBnull値を格納
                    beforeValue = 0;
                    //　前指定期間
                    // 時間情報は空欄処理
                    if (rows_create_filter.Length == 0)
                    {
                        dr["value"] = DBNull.Value;
                    }
                    else
                    {
                        // A day counts as having data if either power or util_power is non-null,
                        // and a null part counts as 0. For example, power 12.5 with util_power
                        // null gives 12.5. Only when both are null does the day stay DBNull and
                        // stay out of the sum.
                        if (!(rows_create_filter[0][1] is DBNull)
                            || !(rows_create_filter[0][2] is DBNull))
                        {
                            //「非居室」と「居室」を合計し、対象電力量
                            if (!(rows_create_filter[0][1] is DBNull))
                            {
                                beforeValue = Convert.ToDecimal(rows_create_filter[0][1]);
                            }
                            if (!(rows_create_filter[0][2] is DBNull))
                            {
                                beforeValue += Convert.ToDecimal(rows_create_filter[0][2]);
                            }

                            dr["value"] = beforeValue;
                            //値を保存する
                            sumvaule += beforeValue;
                            // This flag turns true once any day in the before period has a value,
                            // and stays false when the period has no data at all. The display uses
                            // it to blank the sum and reduction instead of showing 0.
                            beforValueBlank = true;
                        }
                        else
                        {
                            dr["value"] = DBNull.Value;
                        }
                    }

                    dtPowerBeforeShow.Rows.Add(dr); //新DataTableに行を設定

                    dr2["date_time"] = strDateBefor;

                    // 日時の値でFILTERを作成し、対応する行を取得
                    DataRow[] rows_create_filter2 = elDayDataDtAfter.Select("date_time='" + d2.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH]) + "'");

                    // DB内で値を格納　あったら値を格納、なければ　DBnull値を格納
                    afterValue = 0;
                    //　後指定期間
                    // 時間情報は空欄処理
                    if (rows_create_filter2.Length == 0)
                    {
                        dr2["value"] = DBNull.Value;
                    }
                    else
                    {
                        if (!(rows_create_filter2[0][1] is DBNull)
                            || !(rows_create_filter2[0][2] is DBNull))
                        {
                            //「非居室」と「居室」を合計し、対象電力量
                            if (!(rows_create_filter2[0][1] is DBNull))
                            {
                                afterValue = Convert.ToDecimal(rows_create_filter2[0][1]);
                            }
                            if (!(rows_create_filter2[0][2] is DBNull))
                            {
                                afterValue += Convert.ToDecimal(rows_create_filter2[0][2]);
                            }
                            dr2["value"] = afterValue;
                            //値を保存する
                            sumvaule2 += afterValue;
                            afterValueBlank = true;
                        }
                        else
                        {
                            dr2["value"] = DBNull.Value;
                        }
                    }

                    dtPowerAfterShow.Rows.Add(dr2); //新DataTableに行を設定
                }

                // Dictionary.Add throws if lineID is already a key, so these dictionaries must be
                // emptied before this runs again. If the method returns -1 partway, lines already
                // processed stay in them.
                dicDtPowerBeforeShow.Add(lineID, dtPowerBeforeShow);
                dicDtPowerAfterShow.Add(lineID, dtPowerAfterShow);

                #endregion

                // 合計を保存する
                sumvaule = Math.Round(sumvaule, 5, MidpointRounding.AwayFromZero);
                sumvaule2 = Math.Round(sumvaule2, 5, MidpointRounding.AwayFromZero);
                // 上下限を超えた場合は上下限値に補正する
                if (sumvaule.CompareTo(999999999999.999m) > 0)
                {
                    sumvaule = 999999999999.999m;
                }
                if (sumvaule.CompareTo(-999999999999.999m) < 0)
                {
                    sumvaule = -999999999999.999m;
                }
                if (sumvaule2.CompareTo(999999999999.999m) > 0)
                {
                    sumvaule2 = 999999999999.999m;
                }
                if (sumvaule2.CompareTo(-999999999999.999m) < 0)
                {
                    sumvaule2 = -999999999999.999m;
                }

                dicImprovementSumValue.Add(lineID, new decimal[2] { sumvaule, sumvaule2 });
                // The reduction is computed from the rounded and clamped totals, so it can be at
                // most twice the clamp bound.
                dicImprovementValue.Add(lineID, sumvaule - sumvaule2);

                dicBlPowerValueBlank.Add(lineID, new bool[2] { beforValueBlank, afterValueBlank });
                //保存器具の単位
                dicUnitPower.Add(lineID, unitPower);
            }

            return 0;
        }

        private void OnChartControlCustomDrawCrosshair(object sender, DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e)
        {
            setDrawCrosshair(e, unitPower);
        }

        private void OnChartImprovementControlCustomDrawCrosshair(object sender, DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e)
        {
            // The unit is looked up by the combo text, and the dictionary indexer throws if that
            // text is not a key. The POINT5 view always shows "%".
            if (dicUnitList.Count > 0)
            {
                var unit = dicUnitList[this.perspectiveComboBoxImprovement.Text];
                if (this.perspectiveComboBoxImprovement.Text == ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5)
                {
                    unit = "%";
                }
                setDrawCrosshair(e, unit);
            }
        }

        private void setDrawCrosshair(DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e,string unit)
        {
            foreach (DevExpress.XtraCharts.CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                group.HeaderElement.Visible = false;
                // A two-part argument gives each tooltip its own date. A single part means only
                // one period has a day there, so both tooltips show that date and any empty point
                // is hidden. Both branches assume the group has at least two crosshair elements:
                // index 0 for before and index 1 for after.
                var values = group.CrosshairElements[0].SeriesPoint.Argument.Split(',');
                if(values.Count() > 1)
                {
                    var ele1 = group.CrosshairElements[0];
                    var ele2 = group.CrosshairElements[1];
                    setTooltips(ele1, ConstantAI.ENELOS10_CTRL_BEFORE_POWER_IMPROVEMENT, values[0], unit,true);
                    setTooltips(ele2, ConstantAI.ENELOS10_CTRL_AFTER_POWER_IMPROVEMENT, values[1], unit,true);
                    group.CrosshairElements[0] = ele1;
                    group.CrosshairElements[1] = ele2;
                }
                else if(values.Count() == 1)
                {
                    DevExpress.XtraCharts.CrosshairElement ele;
                    ele = group.CrosshairElements[0];
                    setTooltips(ele, ConstantAI.ENELOS10_CTRL_BEFORE_POWER_IMPROVEMENT, values[0], unit,false);
                    group.CrosshairElements[0] = ele;

                    ele = group.CrosshairElements[1];
                    setTooltips(ele, ConstantAI.ENELOS10_CTRL_AFTER_POWER_IMPROVEMENT, values[0], unit,false);
                    group.CrosshairElements[1] = ele;
                }
            }
        }

        /// <summary>
        /// The label reads " name date : value unit". For an empty point, isBlank keeps the label
        /// without a value; otherwise the element is hidden.
        /// </summary>
        private void setTooltips(DevExpress.XtraCharts.CrosshairElement element,string name,string detail,string unit,bool isBlank)
        {
            element.LabelElement.Text = string.Format(" {0} {1} : {2} {3}", name, detail, element.SeriesPoint.Values[0], unit);
            element.LabelElement.Font = new System.Drawing.Font(Common.Constant.FONT_NAME, 9F, System.Drawing.FontStyle.Regular);
            if (element.SeriesPoint.IsEmpty)
            {
                if(isBlank)
                {
                    element.LabelElement.Text = string.Format(" {0} {1} : ", name, detail);
                }
                else
                {
                    element.Visible = false;
                }
            }
        }


        /// <summary>
        /// 電力量視点プルダウン選択の値を指定したらチャートが改めて表示
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void perspectiveComboBoxImprovement_SelectedValueChanged(object sender, EventArgs e)
        {
            
            string pullRef = this.perspectiveComboBoxImprovement.Text;
            // These two views have no before/after data to compare. The chart group is hidden,
            // registration is disabled, and a message label is shown 10 px inside the layout
            // control.
            if(pullRef == ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_5POINT
                || pullRef == ConstantAI.ENELOS10_CTRL_PULL_DOWN_BASIC_3POINT)
            {//該当の選択値の比較をさせるデータがない場合処理
                this.dashboardRegisterButton4.Enabled = false;
                this.improvementChartPanel.LayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // メッセージラベル追加
                AppUtils.AddMessageLabel(improvementChartPanel.LayoutControl, ConstantAI.ENELOS10_CTRL_PULL_DOWN_DATA_NONE);
                (improvementChartPanel.LayoutControl.Controls.Find(MESSAGELABEL_NAME, true).First<Control>() as LabelControl).Location= 
                    new System.Drawing.Point(
                    improvementChartPanel.LayoutControl.Location.X + 10,
                    improvementChartPanel.LayoutControl.Location.Y + 10
                    );
            }
            else
            {
                this.improvementChartPanel.LayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // メッセージラベル削除
                AppUtils.RemoveMessageLabel(improvementChartPanel.LayoutControl);

                //改善効果.Viewpoint.Datasourcechange
                DataTable dtBefore = dicViewPointBefore[pullRef];
                DataTable dtAfter = dicViewPointAfter[pullRef];

                // Series 0 is always the before period and series 1 the after period. Column 0
                // feeds the argument and column 1 the value, so the tables in
                // dicViewPointBefore/After must keep that column order.
                DevExpress.XtraCharts.Series s0BeforeView = this.improvementChartPanel.Series[0];
                s0BeforeView.Name = ConstantAI.ENELOS10_CTRL_BEFORE_PERSPECTIVE_IMPROVEMENT + " " + 
                    this.fromDateBefore.ToString(this.dataFormatList[(int)DateDifinition.YMD_FORMAT]) + 
                    " - " + this.toDateBefore.ToString(this.dataFormatList[(int)DateDifinition.YMD_FORMAT]);
                s0BeforeView.DataSource = dtBefore;
                s0BeforeView.ArgumentDataMember = dtBefore.Columns[0].ColumnName;
                s0BeforeView.ValueDataMembers[0] = dtBefore.Columns[1].ColumnName;

                DevExpress.XtraCharts.Series s0AfterView = this.improvementChartPanel.Series[1];
                s0AfterView.Name = ConstantAI.ENELOS10_CTRL_AFTER_PERSPECTIVE_IMPROVEMENT + " " +
                    this.fromDateAfter.ToString(this.dataFormatList[(int)DateDifinition.YMD_FORMAT]) +
                    " - " + this.toDateAfter.ToString(this.dataFormatList[(int)DateDifinition.YMD_FORMAT]);
                s0AfterView.DataSource = dtAfter;
                s0AfterView.ArgumentDataMember = dtAfter.Columns[0].ColumnName;
                s0AfterView.ValueDataMembers[0] = dtAfter.Columns[1].ColumnName;

                this.dashboardRegisterButton4.Enabled = true;

                if (this.dicUnitList[pullRef].Trim() != "")
                {
                    this.improvementChartPanel.Item3Title = ConstantAI.ENELOS10_CTRL_REDUCE_VALUE + "[" + this.dicUnitList[pullRef] + "]";

                    // In the POINT5 view the two sums are titled in "%", while the reduction title
                    // still uses the unit from dicUnitList.
                    if(pullRef == ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5)
                    {
                        this.improvementChartPanel.Item1Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM + "[%]";
                        this.improvementChartPanel.Item2Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM + "[%]";
                    }
                    else
                    {
                        this.improvementChartPanel.Item1Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM + "[" + this.dicUnitList[pullRef] + "]";
                        this.improvementChartPanel.Item2Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM + "[" + this.dicUnitList[pullRef] + "]";
                    }
                    
                }
                else
                {
                    this.improvementChartPanel.Item3Title = ConstantAI.ENELOS10_CTRL_REDUCE_VALUE;
                    this.improvementChartPanel.Item1Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_BEFORE_POWER_SUM;
                    this.improvementChartPanel.Item2Title = ConstantAI.ENELOS10_CTRL_IMPROVEMENT_AFTER_POWER_SUM;
                }

                if (pullRef == ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT5)
                {
                    // If either period has no data, the reduction is blanked and each sum shows
                    // only when its own period has data. POINT5 shows at most one decimal place.
                    if(dicBLValueBlank[pullRef][0] && dicBLValueBlank[pullRef][1])
                    {
                        this.improvementChartPanel.Item1Value = string.Format("{0:#,##0.#}", this.dicSumValueList[pullRef][0]);
                        this.improvementChartPanel.Item2Value = string.Format("{0:#,##0.#}", this.dicSumValueList[pullRef][1]);
                        this.improvementChartPanel.Item3Value = string.Format("{0:#,##0.#}", this.dicValueList[pullRef]);
                    }
                    else
                    {
                        this.improvementChartPanel.Item3Value = "";
                        if (!dicBLValueBlank[pullRef][0])
                        {
                            this.improvementChartPanel.Item1Value = "";
                        }
                        else
                        {
                            this.improvementChartPanel.Item1Value = string.Format("{0:#,##0.#}", this.dicSumValueList[pullRef][0]);
                        }
                        if (!dicBLValueBlank[pullRef][1])
                        {
                            this.improvementChartPanel.Item2Value = "";
                        }
                        else
                        {
                            this.improvementChartPanel.Item2Value = string.Format("{0:#,##0.#}", this.dicSumValueList[pullRef][1]);
                        }
                    }
                }
                else if(pullRef == ConstantAI.ENELOS10_CTRL_PULL_DOWN_EMPHASIS_POINT4)
                {
                    // POINT4 uses the same blanking rules but shows up to five decimal places,
                    // matching the rounding of the totals.
                    if (dicBLValueBlank[pullRef][0] && dicBLValueBlank[pullRef][1])
                    {
                        this.improvementChartPanel.Item1Value = string.Format("{0:#,##0.#####}", this.dicSumValueList[pullRef][0]);
                        this.improvementChartPanel.Item2Value = string.Format("{0:#,##0.#####}", this.dicSumValueList[pullRef][1]);
                        this.improvementChartPanel.Item3Value = string.Format("{0:#,##0.#####}", this.dicValueList[pullRef]);
                    }
                    else
                    {
                        this.improvementChartPanel.Item3Value = "";
                        if (!dicBLValueBlank[pullRef][0])
                        {
                            this.improvementChartPanel.Item1Value = "";
                        }
                        else
                        {
                            this.improvementChartPanel.Item1Value = string.Format("{0:#,##0.#####}", this.dicSumValueList[pullRef][0]);
                        }
                        if (!dicBLValueBlank[pullRef][1])
                        {
                            this.improvementChartPanel.Item2Value = "";
                        }
                        else
                        {
                            this.improvementChartPanel.Item2Value = string.Format("{0:#,##0.#####}", this.dicSumValueList[pullRef][1]);
                        }
                    }
                }
                else
                {
                    // All other views show whole numbers and always show all three values, even
                    // when a period had no data.
                    this.improvementChartPanel.Item1Value = string.Format("{0:#,##0}", this.dicSumValueList[pullRef][0]);
                    this.improvementChartPanel.Item2Value = string.Format("{0:#,##0}", this.dicSumValueList[pullRef][1]);
                    this.improvementChartPanel.Item3Value = string.Format("{0:#,##0}", this.dicValueList[pullRef]);
                }

            }

            this.perspectiveComboBoxImprovement.Focus();


        }

#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        /// <summary>
        /// 電力量視点用パネルの登録ボタン
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private async void dashboardRegisterButton3_Click(object sender, EventArgs e)
        {
            //プログレス表示起動
            DialogParentControl.ShowWaitForm();
            // 登録ボタン押下時のDB処理

            //パネルテーブルへ更新
            EdgeApp.Main.BatchOneShotTask saveTask = new EdgeApp.Main.BatchOneShotTask(this.savePowerPanel, null);
            // The panel save runs through BatchOneShotTask and is awaited, so the UI stays
            // responsive while SQLite is written.
            await saveTask.RunAsync();
            AppUtils.CheckResultCode(saveTask.ResultCode.Value);


            // プログレス表示終了
            DialogParentControl.HideWaitForm();
        }
#endif


        // 電力量視点用パネル保存

        private int savePowerPanel(
            OneShotTask task
        , object[] userData)
        {
            string sql;
            // パネルテーブルの存在チェック TYPE：14●パネル編集の時はこのIDを使用する(14だけ)
            DataTable dtVersion = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                @"SELECT 1
                                                        FROM panel_data  
                                                        WHERE id= ?", panelID);

            if (dtVersion == null)
            {
                // A null result means the existence query failed, which is reported as a failed
                // select rather than treated as "no row".
                return (int)ProcessCode.FAILED_SELECT;
            }
            if (dtVersion.Rows.Count == 0)
            {
                // Insert
                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                        @"INSERT INTO panel_data
                                                                (id  
	                                                            ,type  
	                                                            ,update_datetime 
	                                                            ,title  
	                                                            ,line_id  
	                                                            ,original_from_date  
	                                                            ,original_to_date 
	                                                            ,kaizen_from_date2
	                                                            ,kaizen_to_date2 
	                                                            ,legend_position 
	                                                            ,legend_visible
	                                                            ,kaizen_factor_evtype)
                                                                VALUES
                                                                (?,?,?,?,?,?,?,?,?,?,?,?)"
               , panelID
               , (int)GraphType.ENELOS10_GPH_POWER_IMPROVEMENT_PURPOSE
               , DateTime.Now.ToString(dataFormatList[(int)DateDifinition.YMD_HMS_FORMAT_WITH_SLASH])
               , panelName
               , lineIDCheckEffectPage
               , this.fromDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の後指定期間を保存
               , this.toDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
               , this.fromDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の前指定期間を保存
               , this.toDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
               , (int)DisplayPositionType.ENELOS10_DSP_LOWER
               , (int)DisplayPositionType.ENELOS10_DSP_WITH_SHOW
               , DBNull.Value) < 1)
                {
                    return (int)ProcessCode.FAILED_INSERT;
                }
            }
            else
            {
                sql = @"UPDATE panel_data
                                                                SET type=?
	                                                            ,update_datetime=? 
	                                                            ,title=?
	                                                            ,line_id=?
	                                                            ,original_from_date=?
	                                                            ,original_to_date=?
	                                                            ,kaizen_from_date2=?
	                                                            ,kaizen_to_date2=?
	                                                            ,legend_position=?
	                                                            ,legend_visible=? WHERE id=?";

                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    sql
                , (int)GraphType.ENELOS10_GPH_POWER_IMPROVEMENT_PURPOSE
                , DateTime.Now.ToString(dataFormatList[(int)DateDifinition.YMD_HMS_FORMAT_WITH_SLASH])
                , panelName
                , lineIDCheckEffectPage
                , this.fromDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の後指定期間を保存
                , this.toDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                , this.fromDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の前指定期間を保存
                , this.toDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                , (int)DisplayPositionType.ENELOS10_DSP_LOWER
                , (int)DisplayPositionType.ENELOS10_DSP_WITH_SHOW,panelID) < 1)
                {
                    return (int)EdgeApp.Main.ProcessCode.FAILED_UPDATE;
                }
            }

            return (int)EdgeApp.Main.ProcessCode.NO_ERROR;
        }



#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
        /// <summary>
        /// 　診断結果①改善効果
        /// 　登録ボタン押下で診断確定
        /// </summary>
        private async void dashboardRegisterButton4_Click(object sender, EventArgs e)
        {
            DialogParentControl.ShowWaitForm();

            //パネルテーブルへ更新
            EdgeApp.Main.BatchOneShotTask saveTask = new EdgeApp.Main.BatchOneShotTask(this.saveViewpointPanel, null);
            await saveTask.RunAsync();
            AppUtils.CheckResultCode(saveTask.ResultCode.Value);


            // プログレス表示終了
            DialogParentControl.HideWaitForm();
        }
#endif

        //パネルテーブルへ更新

        private int saveViewpointPanel(
            OneShotTask task
        , object[] userData)
        {
            string sql;
            // パネルテーブルの存在チェック
            DataTable dtVersion = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                @"SELECT 1
                                                        FROM panel_data  
                                                        WHERE id= ?", panelID);

            if (dtVersion == null)
            {
                return (int)ProcessCode.FAILED_SELECT;
            }
            if (dtVersion.Rows.Count == 0)
            {
                // Insert
                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                        @"INSERT INTO panel_data
                                                                (id  
	                                                            ,type  
	                                                            ,update_datetime 
	                                                            ,title  
	                                                            ,line_id  
	                                                            ,original_from_date  
	                                                            ,original_to_date 
	                                                            ,kaizen_from_date2
	                                                            ,kaizen_to_date2 
	                                                            ,legend_position 
	                                                            ,legend_visible
	                                                            ,kaizen_factor_evtype)
                                                                VALUES
                                                                (?,?,?,?,?,?,?,?,?,?,?,?)"
                                                    , panelID
                                                    , (int)GraphType.ENELOS10_GPH_POWER_IMPROVEMENT_BEHAVIOR
                                                    , DateTime.Now.ToString(dataFormatList[(int)DateDifinition.YMD_HMS_FORMAT_WITH_SLASH])
                                                    , panelName
                                                    , lineIDCheckEffectPage
                                                    , this.fromDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の後指定期間を保存
                                                    , this.toDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                                                    , this.fromDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の前指定期間を保存
                                                    , this.toDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                                                    , (int)DisplayPositionType.ENELOS10_DSP_LOWER
                                                    , (int)DisplayPositionType.ENELOS10_DSP_WITH_SHOW
                                                    , this.pointList[this.perspectiveComboBoxImprovement.Text]) < 1)
                {
                    return (int)ProcessCode.FAILED_INSERT;
                }
            }
            else
            {
                sql = @"UPDATE panel_data
                                                                SET type=?
	                                                            ,update_datetime=? 
	                                                            ,title=?
	                                                            ,line_id=?
	                                                            ,original_from_date=?
	                                                            ,original_to_date=?
	                                                            ,kaizen_from_date2=?
	                                                            ,kaizen_to_date2=?
	                                                            ,legend_position=?
	                                                            ,legend_visible=? ,kaizen_factor_evtype=? WHERE id=?";


                if (SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    sql
                    , (int)GraphType.ENELOS10_GPH_POWER_IMPROVEMENT_BEHAVIOR
                    , DateTime.Now.ToString(dataFormatList[(int)DateDifinition.YMD_HMS_FORMAT_WITH_SLASH])
                    , panelName
                    , lineIDCheckEffectPage
                    , this.fromDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の後指定期間を保存
                    , this.toDateAfter.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                    , this.fromDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])//原単位設定の前指定期間を保存
                    , this.toDateBefore.ToString(dataFormatList[(int)DateDifinition.YMD_FORMAT_WITH_SLASH])
                    , (int)DisplayPositionType.ENELOS10_DSP_LOWER
                    , (int)DisplayPositionType.ENELOS10_DSP_WITH_SHOW
                    , this.pointList[this.perspectiveComboBoxImprovement.Text]
                    , panelID) < 1)
                {
                    return (int)EdgeApp.Main.ProcessCode.FAILED_UPDATE;
                }
            }

            return (int)EdgeApp.Main.ProcessCode.NO_ERROR;
        }

        /// <summary>
        /// 診断結果①改善視点のDiagnosisTargetListGridViewのカレント行が移動時の再表示処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FocusedRowChangedEventArgs</param>
        private void diagnosisTargetDataGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The grid only recalculates once blCheckEffectOK is set. A negative row handle means
            // no data row is focused and is ignored. Column 0 holds the line id and column 1 its
            // display name.
            if (this.blCheckEffectOK)
            {
                Int32 focuRow = this.diagnosisTargetDataGridView.FocusedRowHandle;
                if (focuRow < 0) { return; }
                this.lineIDCheckEffectPage = Convert.ToInt32(this.diagnosisTargetDataGridView.GetDataRow(focuRow)[0]);
                this.diagnosisTargetImprovement.Text = (this.diagnosisTargetDataGridView.GetDataRow(focuRow)[1]).ToString();
                //電力量視点を計算処理
                SetCheckPowerData();
                SetCheckValuePointData();
            }
            // Focus goes back to the grid whether or not a recalculation ran.
            this.diagnosisTargetDataGridView.Focus();
        }

        #endregion

        private void ContentsInitilize()
        {
            // Disabling F10 and Alt for both ribbons keeps those keys from moving focus into the
            // ribbon menus.
            this.ribbonControlImprovement.Manager.UseF10KeyForMenu = false;
            this.ribbonControlImprovement.Manager.UseAltKeyForMenu = false;
            this.ribbonControlEnergyLoss.Manager.UseF10KeyForMenu = false;
            this.ribbonControlEnergyLoss.Manager.UseAltKeyForMenu = false;

            SetDiagnosisInitShow();

            //診断結果①改善効果
            SetDataLeftGridView2();

            //原単位設定の詳細グラフ部分は、必ず折りたたまないように
            this.detailedGraphGroup.Height = 300;
            this.detailedGraphGroup.Expanded = true;


            // EditValue 0 selects the first perspective option at start.
            this.changePerspectiveGroup.EditValue = 0;

            //コンテキトメニュー禁止
            this.perspectiveComboBoxEnergyLoss.ContextMenuStrip = new ContextMenuStrip();

            //原単位設定の細グラフカスタムクロスヘアライン表示

            detailedGraph.CustomDrawCrosshair += new DevExpress.XtraCharts.CustomDrawCrosshairEventHandler(DiagnosisGraphCustomDrawCrosshair);
        }
    }
}

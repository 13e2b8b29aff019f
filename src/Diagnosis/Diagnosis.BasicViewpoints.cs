/*
 * Fills the diagnosis control's energy-loss detail grid and worst-ranking list from two SQLite
 * stores: one holds per-line point settings (line_point_info) and the other holds diagnosis
 * results (el_day_data, attention_line_data). detailSettingUpdate copies display flags from
 * SystemSettingsDiagnosis into fields that SetDataRightGridView_3 and AllPointValidFlg read, so it
 * must run first for them to see current settings. SetDataRightGridView_3 rebuilds the detail
 * grid's columns, builds a table with one row per day of the diagnosis range and fills it with the
 * stored daily values. GetWorstRankingData builds worstRainkDataTable, which
 * SetWorstRankingDataShow then numbers and binds, so the fetch must come before the show. Every
 * database read that returns null sets readDataBaseFailFlg, shows an error and returns early.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;

using EdgeApp.Common;

using HorzAlignment = DevExpress.Utils.HorzAlignment;

namespace EdgeApp.Diagnosis {
    public partial class Diagnosis : XtraUserControl {

        #region function
        /// <summary>
        /// [機能]右側GridViewのデータを設定する
        /// </summary>
        void SetDataRightGridView_3(int lineId) {
            // Captions and layout visibility for this perspective are set before any database
            // access, so they take effect even if a later read fails and the method returns early.
            diagnosisPeriodLabel.Text = ConstantAI.ENELOS02_CTRL_DIAGNOSIS_RANGE;
            diagnosisTargetNameLabelEnergyLoss.Text = ConstantAI.ENELOS02_CTRL_DIAGNOSIS_TARGET;
            perspectiveLabelEnergyLoss.Text = ConstantAI.ENELOS02_CTRL_POINT_VIEW;
            detailedGraphGroup.Text = ConstantAI.ENELOS02_CTRL_DETAILS_GRAPH;
            layoutControlGroup1.Visibility = LayoutVisibility.Always;
            viewPointValidLCI.Visibility = LayoutVisibility.Never;
            viewPointValidLC.Text = "";
            layoutControlItem8.Visibility = LayoutVisibility.Always;
            layoutControlItem12.Visibility = LayoutVisibility.Always;
            layoutControlGroup3.Visibility = LayoutVisibility.Never;
            layoutControlGroup11.Visibility = LayoutVisibility.Always;
            detailedGraphGroup.Visibility = LayoutVisibility.Always;

            //下側DataSourceをclear
            diagnosisDataGrid.DataSource = null;
            //下側Columnをclear
            diagnosisDataGridView.Columns.Clear();

            //GridView Column  => 拡大ボタン
            var colDetail = new GridColumn();
            // The first column is a button editor from repositoryItemButtonEdit1, fixed at 42
            // pixels; it is the one column in this grid with AllowEdit set to true.
            colDetail.Caption = ConstantAI.ENELOS01_CTRL_GRAPH;
            colDetail.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
            colDetail.OptionsColumn.AllowEdit = true;
            colDetail.OptionsColumn.AllowMove = false;                  // カラムの移動操作
            colDetail.VisibleIndex = 0;
            colDetail.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            colDetail.AppearanceHeader.Options.UseTextOptions = true;
            colDetail.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            colDetail.ColumnEdit = repositoryItemButtonEdit1;
            colDetail.Visible = true;
            colDetail.Width = 42;
            colDetail.MaxWidth = 42;
            diagnosisDataGridView.Columns.Add(colDetail);

            //日付
            var colDailyDate = new GridColumn();
            // Bound to the dailyDate field of finalDiagnosisDataTable and displayed with the short
            // date pattern "d".
            colDailyDate.Caption = ConstantAI.ENELOS02_CTRL_DAY_TIME;
            colDailyDate.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
            colDailyDate.OptionsColumn.AllowEdit = false;
            colDailyDate.OptionsColumn.AllowMove = false;                 // カラムの移動操作
            colDailyDate.VisibleIndex = 1;
            colDailyDate.Width = 60;
            colDailyDate.FieldName = "dailyDate";
            colDailyDate.DisplayFormat.FormatString = "d";
            colDailyDate.DisplayFormat.FormatType = FormatType.DateTime;
            colDailyDate.Visible = true;
            diagnosisDataGridView.Columns.Add(colDailyDate);

            // The units are reset on each call so that a unit from a previously shown line never
            // carries into the captions when this line has none.
            GV3_POINT1_UNIT = "";
            GV3_POINT2_UNIT = "";
            GV3_POINT3_UNIT = "";
            GV3_POINT4_UNIT = "";

            // Reads units for point ids 10 to 13 of this line; these map in order to the four
            // optional columns below, from 10 for GV3_POINT1_UNIT through 13 for GV3_POINT4_UNIT.
            System.Data.DataTable lineUnitDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                                        $@"SELECT point_id
		                                                        ,point_unit 
                                                        FROM line_point_info
                                                        WHERE line_id = {lineId}
                                                        AND point_id in({"10,11,12,13"})"
            );
            // A non-null but empty result is not treated as an error: all four units stay empty
            // and the method carries on.
            if (lineUnitDataTable != null && lineUnitDataTable.Rows.Count > 0) {
                // Select compares point_id with the quoted string '10'. A unit is kept only when
                // it is non-null, non-empty and not "/"; otherwise the field stays empty and the
                // caption gets no unit suffix.
                DataRow[] rowArr1 = lineUnitDataTable.Select("point_id = '10'");
                if (rowArr1.Length != 0) {
                    if (rowArr1[0]["point_unit"] != DBNull.Value && Convert.ToString(rowArr1[0]["point_unit"]) != "/" && !string.IsNullOrEmpty(rowArr1[0]["point_unit"].ToString())) {
                        GV3_POINT1_UNIT = Convert.ToString(rowArr1[0]["point_unit"]);
                    }
                }

                // Same rule for point 11, which feeds the second optional column.
                DataRow[] rowArr2 = lineUnitDataTable.Select("point_id = '11'");
                if (rowArr2.Length != 0) {
                    if (rowArr2[0]["point_unit"] != DBNull.Value && Convert.ToString(rowArr2[0]["point_unit"]) != "/" && !string.IsNullOrEmpty(rowArr2[0]["point_unit"].ToString())) {
                        GV3_POINT2_UNIT = Convert.ToString(rowArr2[0]["point_unit"]);
                    }
                }

                // Same rule for point 12, which feeds the third optional column.
                DataRow[] rowArr3 = lineUnitDataTable.Select("point_id = '12'");
                if (rowArr3.Length != 0) {
                    if (rowArr3[0]["point_unit"] != DBNull.Value && Convert.ToString(rowArr3[0]["point_unit"]) != "/" && !string.IsNullOrEmpty(rowArr3[0]["point_unit"].ToString())) {
                        GV3_POINT3_UNIT = Convert.ToString(rowArr3[0]["point_unit"]);
                    }
                }

                // Same rule for point 13, which feeds the fourth optional column.
                DataRow[] rowArr4 = lineUnitDataTable.Select("point_id = '13'");
                if (rowArr4.Length != 0) {
                    if (rowArr4[0]["point_unit"] != DBNull.Value && Convert.ToString(rowArr4[0]["point_unit"]) != "/" && !string.IsNullOrEmpty(rowArr4[0]["point_unit"].ToString())) {
                        GV3_POINT4_UNIT = Convert.ToString(rowArr4[0]["point_unit"]);
                    }
                }
            } else if (lineUnitDataTable == null) {
                // A null result means the read failed. The flag is set, an error is shown, and the
                // method leaves with the grid unbound and only the button and date columns added.
                readDataBaseFailFlg = true;
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            }

            // Indices 0 and 1 hold the button and date columns, so each enabled optional column
            // takes the next index and no gaps appear. For example, with only the first and third
            // flags on, those columns get indices 2 and 3.
            Int32 visibleIndex = 1;
            //1.設備停止時の電力量
            if (ViewSettingStopPower) {
                visibleIndex++;
                var colLStandPower = new GridColumn();
                // The caption is the column text, then split, then the unit in brackets; a unit of
                // kWh gives text + split + "[kWh]". With no unit, the bare text is used.
                colLStandPower.Caption = !string.IsNullOrEmpty(GV3_POINT1_UNIT) ? ConstantAI.ENELOS02_CTRL_GV_POINT1 + split + string.Format("[{0}]", GV3_POINT1_UNIT) : ConstantAI.ENELOS02_CTRL_GV_POINT1;
                colLStandPower.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
                colLStandPower.OptionsColumn.AllowEdit = false;
                colLStandPower.OptionsColumn.AllowMove = false;                 // カラムの移動操作
                colLStandPower.VisibleIndex = visibleIndex;
                colLStandPower.FieldName = "lStandPower";
                colLStandPower.Visible = true;
                diagnosisDataGridView.Columns.Add(colLStandPower);
            }

            //2.ユーティリティOFF時の電力量
            if (ViewSettingUtillOffPower) {
                visibleIndex++;
                var colUStandPower = new GridColumn();
                colUStandPower.Caption = !string.IsNullOrEmpty(GV3_POINT2_UNIT) ? ConstantAI.ENELOS02_CTRL_GV_POINT2 + split + string.Format("[{0}]", GV3_POINT2_UNIT) : ConstantAI.ENELOS02_CTRL_GV_POINT2;
                colUStandPower.OptionsColumn.AllowSort = DefaultBoolean.True; 
                colUStandPower.OptionsColumn.AllowEdit = false;
                colUStandPower.OptionsColumn.AllowMove = false;
                colUStandPower.VisibleIndex = visibleIndex;
                colUStandPower.FieldName = "uStandPower";
                colUStandPower.Visible = true;
                diagnosisDataGridView.Columns.Add(colUStandPower);
            }

            //3.休憩時間の電力量合計値（設備）
            if (ViewBreakTimePower) {
                // Same pattern as the two columns above; FieldName must match the alias lPowerSum
                // used in the el_day_data query and in finalDiagnosisDataTable.
                visibleIndex++;
                var colLPowerSum = new GridColumn();
                colLPowerSum.Caption = !string.IsNullOrEmpty(GV3_POINT3_UNIT) ? ConstantAI.ENELOS02_CTRL_GV_POINT3 + split + string.Format("[{0}]", GV3_POINT3_UNIT) : ConstantAI.ENELOS02_CTRL_GV_POINT3;
                colLPowerSum.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
                colLPowerSum.OptionsColumn.AllowEdit = false;
                colLPowerSum.OptionsColumn.AllowMove = false;                 // カラムの移動操作
                colLPowerSum.VisibleIndex = visibleIndex;
                colLPowerSum.FieldName = "lPowerSum";
                colLPowerSum.Visible = true;
                diagnosisDataGridView.Columns.Add(colLPowerSum);
            }

            //4.休憩時間の電力量合計値（ユーティリティ）
            if (ViewSettingUtillBreakTimePower) {
                visibleIndex++;
                var colUPowerSum = new GridColumn();
                colUPowerSum.Caption = !string.IsNullOrEmpty(GV3_POINT4_UNIT) ? ConstantAI.ENELOS02_CTRL_GV_POINT4 + split + string.Format("[{0}]", GV3_POINT4_UNIT) : ConstantAI.ENELOS02_CTRL_GV_POINT4;
                colUPowerSum.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
                colUPowerSum.OptionsColumn.AllowEdit = false;
                colUPowerSum.OptionsColumn.AllowMove = false;                 // カラムの移動操作
                colUPowerSum.VisibleIndex = visibleIndex;
                colUPowerSum.FieldName = "uPowerSum";
                colUPowerSum.Visible = true;
                diagnosisDataGridView.Columns.Add(colUPowerSum);
            }
            var startDate = diagnosisStartDate;
            // The time of day is dropped from both ends so that the subtraction below counts whole
            // calendar days.
            var diagnosisStartDateTime = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            var endDate = diagnosisEndDate;
            var diagnosisEndDateTime = new DateTime(endDate.Year, endDate.Month, endDate.Day);

            #region create final datatable
            finalDiagnosisDataTable.Clear();
            finalDiagnosisDataTable.Columns.Clear();

            // The new table's value columns carry the same names as the SQL aliases, so the copy
            // loop can use one name on both sides.
            finalDiagnosisDataTable = new DataTable();
            finalDiagnosisDataTable.Columns.Add(new DataColumn("dailyDate", typeof(DateTime)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("lStandPower", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("uStandPower", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("lPowerSum", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("uPowerSum", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("linePower001", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("linePower002", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("linePower003", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("utilPower001", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("utilPower002", typeof(decimal)));
            finalDiagnosisDataTable.Columns.Add(new DataColumn("utilPower003", typeof(decimal)));

            // One row is made per calendar day, with both ends included. A range from the 1st to
            // the 3rd gives Days = 2, so iLen = 3 and rows for the 1st, 2nd and 3rd. Row dates
            // come from diagnosisStartDate itself, not the truncated copy, and days without stored
            // data keep empty value cells.
            for (int i = 0, iLen = ((diagnosisEndDateTime.Subtract(diagnosisStartDateTime)).Days + 1); i < iLen; i++) {

                DataRow dr = finalDiagnosisDataTable.NewRow();
                dr["dailyDate"] = startDate.AddDays(i);
                finalDiagnosisDataTable.Rows.Add(dr);
            }
            #endregion create final datatable

            // These are point ids checked for this line: 3, 4 and 11 must all be configured to set
            // lPower1LineFlg, while any one of 12 to 19 sets lPower2LineFlg.
            var lineId1 = 3;
            var lineId2 = 4;
            var lineId3 = 11;

            var lineId12 = 12;  var lineId13 = 13;
            var lineId14 = 14;  var lineId15 = 15;
            var lineId16 = 16;  var lineId17 = 17;
            var lineId18 = 18;  var lineId19 = 19;

            // The same ids as one list, joined into the IN clause of the query below.
            var lineIdLArr = new int[] { lineId1, lineId2, lineId3
                                    ,12,13,14,15,16,17,18,19};

            // Both flags stay false when the point query returns no rows, which leaves the
            // flag-gated values empty later.
            Boolean lPower1LineFlg = false;
            Boolean lPower2LineFlg = false;

            System.Data.DataTable dataPointTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                                        $@"SELECT point_id
		                                                        ,point_unit 
                                                        FROM line_point_info
                                                        WHERE line_id = {lineId}
                                                        AND point_id in({string.Join(",", lineIdLArr)})"
            );
            if (dataPointTable != null && dataPointTable.Rows.Count > 0) {
                // Columns[0] is point_id from the query; each id is compared as a quoted string,
                // for example point_id='3'.
                if (dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId1 + "'").Length != 0
                    && dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId2 + "'").Length != 0
                    && dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId3 + "'").Length != 0) {
                    lPower1LineFlg = true;
                }

                // Any single id from 12 to 19 is enough here, unlike the all-three check above.
                if (dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId12 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId13 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId14 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId15 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId16 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId17 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId18 + "'").Length != 0
                    || dataPointTable.Select(dataPointTable.Columns[0].ColumnName + "='" + lineId19 + "'").Length != 0
                    ) {
                    lPower2LineFlg = true;
                }
            } else if (dataPointTable == null) {
                readDataBaseFailFlg = true;
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            }
            // Reads the daily results for the range, with dailyDate formatted by strftime as
            // yyyy/MM/dd. The range bounds are written with DATETIME_FORMAT_YMD.
            System.Data.DataTable localDiagnosisDataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
                                                        $@"SELECT 
	                                                strftime('%Y/%m/%d', date_time) as dailyDate,
	                                                line_standby_power as lStandPower, -- 1.設備停止時の電力量
	                                                util_standby_power as uStandPower, -- 2.ユーティリティOFF時の電力量
                                                    breaktime_line_power_sum as lPowerSum, -- 3.休憩時間の電力量合計値（設備）
	                                                breaktime_util_power_sum as uPowerSum, -- 4.休憩時間の電力量合計値（ユーティリティ）
	                                                breaktime_line_power_001 as linePower001, -- 5.休憩時間の電力量1（設備）
	                                                breaktime_line_power_002 as linePower002, -- 6.休憩時間の電力量2（設備）
	                                                breaktime_line_power_003 as linePower003, -- 7.休憩時間の電力量3（設備）
	                                                breaktime_util_power_001 as utilPower001, -- 8.休憩時間の電力量1（ユーティリティ）
	                                                breaktime_util_power_002 as utilPower002, -- 9.休憩時間の電力量2（ユーティリティ）
	                                                breaktime_util_power_003 as utilPower003 -- 10.休憩時間の電力量3（ユーティリティ）
	                                            from el_day_data
	                                            where line_id= {lineId}
	                                            and date_time >= '{diagnosisStartDate.ToString(DATETIME_FORMAT_YMD)}'
	                                            and date_time <= '{diagnosisEndDate.ToString(DATETIME_FORMAT_YMD)}' ORDER BY dailyDate;"
            );

            DataRow[] rowArr;
            String currentReryValue;
            if (localDiagnosisDataTable != null && localDiagnosisDataTable.Rows.Count > 0) {
                // The loop walks the prebuilt day rows rather than the query result, so days with
                // no record still appear and query rows never add rows.
                foreach (var dr in finalDiagnosisDataTable.Rows) {
                    DateTime dt = Convert.ToDateTime(((DataRow)dr)["dailyDate"]);
                    // The lookup key uses the invariant culture and the yyyy/MM/dd pattern to
                    // match the strftime output. dt is read before the cell is overwritten with
                    // the current culture's short date.
                    currentReryValue = dt.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                    ((DataRow)dr)["dailyDate"] = Convert.ToDateTime(((DataRow)dr)["dailyDate"]).ToString("d");
                    // If a day has more than one record, only the first match is used.
                    rowArr = localDiagnosisDataTable.Select("dailyDate = '" + currentReryValue + "'");

                    if (rowArr.Length != 0) {
                        // A null database value leaves the matching cell empty.
                        if (rowArr[0]["lStandPower"] != DBNull.Value) {
                            ((DataRow)dr)["lStandPower"] = (Math.Round(Convert.ToDecimal(rowArr[0]["lStandPower"]), 5, MidpointRounding.AwayFromZero)).ToString();//1.設備停止時の電力量
                        }
                        // uStandPower needs lPower1LineFlg, lPowerSum needs lPower2LineFlg, and
                        // uPowerSum needs both. These first four values are rounded to five places
                        // away from zero, so 1.234565 becomes 1.23457.
                        if (lPower1LineFlg && rowArr[0]["uStandPower"] != DBNull.Value) {
                            ((DataRow)dr)["uStandPower"] = (Math.Round(Convert.ToDecimal(rowArr[0]["uStandPower"]), 5, MidpointRounding.AwayFromZero)).ToString();//2.ユーティリティOFF時の電力量
                        }
                        if (lPower2LineFlg && rowArr[0]["lPowerSum"] != DBNull.Value) {
                            ((DataRow)dr)["lPowerSum"] = (Math.Round(Convert.ToDecimal(rowArr[0]["lPowerSum"]), 5, MidpointRounding.AwayFromZero)).ToString();//3.休憩時間の電力量合計値（設備）
                        }
                        if (lPower1LineFlg && lPower2LineFlg && rowArr[0]["uPowerSum"] != DBNull.Value) {
                            ((DataRow)dr)["uPowerSum"] = (Math.Round(Convert.ToDecimal(rowArr[0]["uPowerSum"]), 5, MidpointRounding.AwayFromZero)).ToString();//4.休憩時間の電力量合計値（ユーティリティ）
                        }
                        // The per-slot break-time values 5 to 10 are copied without rounding and
                        // regardless of the point flags; this method adds no grid columns for
                        // them.
                        if (rowArr[0]["linePower001"] != DBNull.Value) {
                            ((DataRow)dr)["linePower001"] = Convert.ToDecimal(rowArr[0]["linePower001"]);//5.休憩時間の電力量1（設備）
                        }
                        if (rowArr[0]["linePower002"] != DBNull.Value) {
                            ((DataRow)dr)["linePower002"] = Convert.ToDecimal(rowArr[0]["linePower002"]);//6.休憩時間の電力量2（設備）
                        }
                        if (rowArr[0]["linePower003"] != DBNull.Value) {
                            ((DataRow)dr)["linePower003"] = Convert.ToDecimal(rowArr[0]["linePower003"]);//7.休憩時間の電力量3（設備）
                        }
                        if (rowArr[0]["utilPower001"] != DBNull.Value) {
                            ((DataRow)dr)["utilPower001"] = Convert.ToDecimal(rowArr[0]["utilPower001"]);//8.休憩時間の電力量1（ユーティリティ）
                        }
                        if (rowArr[0]["utilPower002"] != DBNull.Value) {
                            ((DataRow)dr)["utilPower002"] = Convert.ToDecimal(rowArr[0]["utilPower002"]);//9.休憩時間の電力量2（ユーティリティ）
                        }
                        if (rowArr[0]["utilPower003"] != DBNull.Value) {
                            ((DataRow)dr)["utilPower003"] = Convert.ToDecimal(rowArr[0]["utilPower003"]);//10.休憩時間の電力量3（ユーティリティ）
                        }
                    }
                }
            } else if (localDiagnosisDataTable == null) {
                // On a read failure the columns are already built, but the grid stays unbound.
                readDataBaseFailFlg = true;
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            } else {
                // When the range has no records, the rows keep only their reformatted dates and
                // empty values.
                foreach (var dr in finalDiagnosisDataTable.Rows) {
                    ((DataRow)dr)["dailyDate"] = Convert.ToDateTime(((DataRow)dr)["dailyDate"]).ToString("d");
                }
            }
            // Binds the new table instance; RefreshDataSource makes the grid redraw from it.
            diagnosisDataGrid.DataSource = finalDiagnosisDataTable;
            diagnosisDataGrid.RefreshDataSource();
        }

        /// <summary>
        /// [機能]コンボボックスのデータを設定する
        /// </summary>
        void SetDataComboBox_3() {
            // Rebuilds the perspective list with four fixed entries and selects the first, so each
            // call resets any earlier choice.
            perspectiveComboBoxEnergyLoss.Properties.Items.Clear();
            perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS02_CTRL_POINT_VIEW1);  //設備視点
            perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS02_CTRL_POINT_VIEW2);  //休憩実施率視点 (プロトタイプ休憩時間OFFIMMIが、実行されていない場合）
            perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS02_CTRL_POINT_VIEW3);  //ユーティリティ視点(プロトタイプ休憩時間ONIMMIが実施されていない、ユーティリティ未設定の場合）
            perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS02_CTRL_POINT_VIEW4);  //機械高負荷化視点
            perspectiveComboBoxEnergyLoss.EditValue = perspectiveComboBoxEnergyLoss.Properties.Items[0];
        }
        #endregion function

        #region detailSettingUpdate

        /// <summary>
        /// [機能]詳細設定情報更新
        /// </summary>
        private void detailSettingUpdate() {
            // Copies the ten display flags from the settings singleton. SetDataRightGridView_3
            // reads the last four and AllPointValidFlg reads all ten, so call this after settings
            // change and before either of those methods.
            ViewSettingStartUp = SystemSettingsDiagnosis.Instance.ViewSettingStartUp;
            ViewSettingShutDown = SystemSettingsDiagnosis.Instance.ViewSettingShutDown;
            ViewSettingUtilStartUp = SystemSettingsDiagnosis.Instance.ViewSettingUtilStartUp;
            ViewSettingUtilShutDown = SystemSettingsDiagnosis.Instance.ViewSettingUtilShutDown;
            ViewSettingOnRate = SystemSettingsDiagnosis.Instance.ViewSettingOnRate;
            ViewSettingSpCon = SystemSettingsDiagnosis.Instance.ViewSettingSpCon;
            ViewSettingStopPower = SystemSettingsDiagnosis.Instance.ViewSettingStopPower;
            ViewSettingUtillOffPower = SystemSettingsDiagnosis.Instance.ViewSettingUtillOffPower;
            ViewBreakTimePower = SystemSettingsDiagnosis.Instance.ViewBreakTimePower;
            ViewSettingUtillBreakTimePower = SystemSettingsDiagnosis.Instance.ViewSettingUtillBreakTimePower;
        }
        #endregion detailSettingUpdate

        #region GetWorstRankingData

        /// <summary>
        /// [機能]ワーストランキング上側の一覧に表示するデータを取得する
        /// </summary>
        private void GetWorstRankingData() {
            // The table is cleared first, so any early return or empty result leaves it null and
            // SetWorstRankingDataShow hides the details.
            worstRainkDataTable = null;
            Object[] lineIdArr = null;

            // Without line master rows there is nothing to rank, so the method returns without
            // touching the database.
            if (lineInfoDataTable != null && lineInfoDataTable.Rows.Count > 0) {
                lineIdArr = lineInfoDataTable.AsEnumerable().Select(d => d.Field<Object>("line_id")).ToArray();
            } else {
                /*
                ラインマスタが取得できていない場合は何もしない
                */
                return;
            }

            String orderByCondition = "";
            // The sort column follows the perspective. In "0", the sort combo picks variation
            // (index 0) or roomfor_kaizen_5 (index 1); in "1", the column is always
            // roomfor_kaizen_3.
            if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0")) {
                if (sortTypeComboBox.SelectedIndex == 0) {
                    orderByCondition = "variation";
                } else if (sortTypeComboBox.SelectedIndex == 1) {
                    orderByCondition = "roomfor_kaizen_5";
                }
            } else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1")) {
                orderByCondition = "roomfor_kaizen_3";
            }

            // Reads only rows with manual_flg = 1 for the known line ids, sorted descending by the
            // chosen column, with line_id ascending breaking ties.
            System.Data.DataTable localDiagnosisDataTable =
                SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(string.Format(@"SELECT rowid ,
                                                              line_id,
                                                              variation,
                                                              roomfor_kaizen_5,
                                                              roomfor_kaizen_3 
                                                        FROM attention_line_data 
                                                        where manual_flg = 1 and line_id in ({0}) 
                                                        ORDER BY {1} DESC,line_id ASC", string.Join(",", lineIdArr), orderByCondition)
                );
            if (localDiagnosisDataTable != null && localDiagnosisDataTable.Rows.Count > 0) {
                //必要なカラム
                worstRainkDataTable = localDiagnosisDataTable.Clone();
                worstRainkDataTable.Columns.Add(new DataColumn {
                    ColumnName = "line_name",
                    DataType = typeof(String)
                });

                // Builds one row per line in lineInfoDataTable, not one per query row, so every
                // known line is listed. The rowid cell is left empty here and is later overwritten
                // with the rank.
                foreach (var lineInfoDataRow in lineInfoDataTable.Rows) {
                    DataRow newDataRow = worstRainkDataTable.NewRow();
                    newDataRow["line_id"] = ((DataRow)lineInfoDataRow)["line_id"];
                    newDataRow["line_name"] = ((DataRow)lineInfoDataRow)["line_name"];
                    // line_id goes into the filter unquoted, for example line_id=7, and only the
                    // first match is used.
                    DataRow[] tempRow = localDiagnosisDataTable.Select(string.Format("line_id={0}", ((DataRow)lineInfoDataRow)["line_id"]));

                    if (tempRow.Length != 0) {
                        DataRow row = tempRow.First();

                        newDataRow["variation"] = row["variation"];
                        newDataRow["roomfor_kaizen_5"] = row["roomfor_kaizen_5"];
                        newDataRow["roomfor_kaizen_3"] = row["roomfor_kaizen_3"];
                    } else {
                        // -1 marks a line that has no attention data, so under the descending sort
                        // it falls below every value greater than -1.
                        newDataRow["variation"] = -1;
                        newDataRow["roomfor_kaizen_5"] = -1;
                        newDataRow["roomfor_kaizen_3"] = -1;
                    }
                    worstRainkDataTable.Rows.Add(newDataRow);
                }

                // Sorting the view and copying it back with ToTable makes the row order physical,
                // which the rank numbering in SetWorstRankingDataShow relies on.
                worstRainkDataTable.DefaultView.Sort = string.Format("{0} DESC, line_id ASC", orderByCondition);
                worstRainkDataTable = worstRainkDataTable.DefaultView.ToTable();
            } else if (localDiagnosisDataTable == null) {
                // A null result is a read failure. An empty result instead leaves
                // worstRainkDataTable null with no error, so no lines are listed.
                readDataBaseFailFlg = true;
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
                return;
            }
        }
        /// <summary>
        /// [機能]ワーストランキング上側一覧のデータ表示する
        /// </summary>
        public void SetWorstRankingDataShow() {
            // Relies on GetWorstRankingData having run first; a null or empty table hides the
            // detail area instead.
            if (worstRainkDataTable != null && worstRainkDataTable.Rows.Count > 0) {
                diagnosisDetailShow(true);

                worstRankingDataGridView.Columns.Clear();
                var colNo = new GridColumn();
                // Captions come from the ENELOS01 set for perspective "0" and the ENELOS02 set for
                // "1"; for any other value they are left unset.
                if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0")) {
                    colNo.Caption = ConstantAI.ENELOS01_CTRL_ORDER;
                } else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1")) {
                    colNo.Caption = ConstantAI.ENELOS02_CTRL_ORDER;
                }
                colNo.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
                colNo.OptionsColumn.AllowEdit = false;
                colNo.OptionsColumn.AllowMove = false;                 // カラムの移動操作
                colNo.VisibleIndex = 0;
                colNo.Width = 35;
                // Column 0 is rowid, which holds the rank number written below rather than the
                // database row id.
                colNo.FieldName = worstRainkDataTable.Columns[0].ColumnName;
                colNo.Visible = true;
                worstRankingDataGridView.Columns.Add(colNo);

                var colLineID = new GridColumn();
                if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0")) {
                    colLineID.Caption = ConstantAI.ENELOS01_CTRL_EQUIPMENT_ID;
                } else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1")) {
                    colLineID.Caption = ConstantAI.ENELOS02_CTRL_EQUIPMENT_ID;
                }
                colLineID.OptionsColumn.AllowSort = DefaultBoolean.True;  // ソート
                colLineID.OptionsColumn.AllowEdit = false;
                colLineID.OptionsColumn.AllowMove = false;                 // カラムの移動操作
                colLineID.VisibleIndex = 1;
                colLineID.Width = 30;
                // Column 1 is line_id; column 5 below is the appended line_name, the only one of
                // these three columns with sorting turned off.
                colLineID.FieldName = worstRainkDataTable.Columns[1].ColumnName;
                colLineID.Visible = true;
                worstRankingDataGridView.Columns.Add(colLineID);

                var colLineName = new GridColumn();
                if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0")) {
                    colLineName.Caption = ConstantAI.ENELOS01_CTRL_EQUIPMENT_NAME;
                } else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1")) {
                    colLineName.Caption = ConstantAI.ENELOS02_CTRL_EQUIPMENT_NAME;
                }
                colLineName.OptionsColumn.AllowSort = DefaultBoolean.False;  // ソート
                colLineName.OptionsColumn.AllowEdit = false;
                colLineName.OptionsColumn.AllowMove = false;                // カラムの移動操作
                colLineName.VisibleIndex = 2;
                colLineName.Width = 60;
                colLineName.FieldName = worstRainkDataTable.Columns[5].ColumnName;
                colLineName.Visible = true;
                worstRankingDataGridView.Columns.Add(colLineName);

                // Ranks follow the row order sorted in GetWorstRankingData: the first row gets 1
                // and the third row gets 3.
                for (int i = 0; i < worstRainkDataTable.Rows.Count; i++) {
                    worstRainkDataTable.Rows[i][worstRainkDataTable.Columns[0].ColumnName] = (i + 1);
                }
                // Sets focus to row handle 0, the top-ranked line, and then binds the table.
                worstRankingDataGridView.FocusedRowHandle = 0;
                worstRankingDataGrid.DataSource = worstRainkDataTable;
                worstRankingDataGrid.RefreshDataSource();
            } else {
                //診断コメント表示 or 非表示
                diagnosisDetailShow(false);
            }
        }
        #endregion GetWorstRankingData

        /// <summary>
        /// [機能]各視点の表示項目の選択状態から、単位チェックボタンの状態を設定する
        /// </summary>
        /// <returns>単位チェックボタンをON/OFFする。[true:有効、false:無効]</returns>
        public Boolean AllPointValidFlg() {
            // isValid starts as true, so a perspective value other than "0" or "1" leaves the unit
            // check button enabled.
            Boolean isValid = true;
            if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("0")) {
                // Perspective "0" disables the button only when all six of its flags are off;
                // perspective "1" does the same with its four standby and break-time flags.
                if (!ViewSettingStartUp && !ViewSettingShutDown && !ViewSettingUtilStartUp && !ViewSettingUtilShutDown && !ViewSettingOnRate && !ViewSettingSpCon) {
                    isValid = false;
                }
            } else if (Convert.ToString(changePerspectiveGroup.EditValue).Equals("1")) {
                if (!ViewSettingStopPower && !ViewSettingUtillOffPower && !ViewBreakTimePower && !ViewSettingUtillBreakTimePower) {
                    isValid = false;
                }
            }

            return isValid;
        }
    }
}

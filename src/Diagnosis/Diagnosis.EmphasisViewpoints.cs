/*
 * Builds the energy-loss diagnosis grid for one line. It relabels and shows the panel's layout
 * items, then rebuilds the grid columns to match the viewpoint settings that are switched on. It
 * then fills one row per day from the SQLite diagnosis store, where each day runs from the
 * configured DayStart hour to the same hour on the next day, and treats the end date 9999-12-31 as
 * a special case. The four waste-time tables give a per-day sum and a hidden per-day maximum,
 * while the on-rate and specific-consumption values are read from the daily table as single
 * rounded numbers. A database read failure sets readDataBaseFailFlg, shows an error and stops
 * before the grid is bound; a second method fills the viewpoint combo box.
 */
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using EdgeApp.Common;
using System;

using System.Data;
using System.Globalization;
using System.Linq;

using System.Windows.Forms;

namespace EdgeApp.Diagnosis
{
	public partial class Diagnosis : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Rebuilds the columns of diagnosisDataGridView and recreates finalDiagnosisDataTable for
		/// lineId over the period from diagnosisStartDate to diagnosisEndDate, then binds the table
		/// and calls GetLastThshData. Because columns are added conditionally and bound by
		/// FieldName, each FieldName set here must match a column name added to
		/// finalDiagnosisDataTable further down.
		/// </summary>
		private void SetDataRightGridView_5(int lineId)
		{
			this.diagnosisPeriodLabel.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_RANGE;
			this.diagnosisTargetNameLabelEnergyLoss.Text = ConstantAI.ENELOS01_CTRL_DIAGNOSIS_TARGET;
			this.perspectiveLabelEnergyLoss.Text = ConstantAI.ENELOS01_CTRL_POINT_VIEW;
			this.detailedGraphGroup.Text = ConstantAI.ENELOS01_CTRL_DETAILS_GRAPH;
			// Shows the layout items and groups this viewpoint uses, hides the validity item and
			// blanks its text, so the panel is in the same state whatever was shown before.
			this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.viewPointValidLCI.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.viewPointValidLC.Text = "";
			this.layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.layoutControlGroup11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.detailedGraphGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			// The data source is detached before the columns are cleared, so the grid never
			// displays the old table against a half-built column set.
			this.diagnosisDataGrid.DataSource = null;
			this.diagnosisDataGridView.Columns.Clear();

			// グラフ
			DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewGraphcolumn = new DevExpress.XtraGrid.Columns.GridColumn();
			diagnosisDataGridViewGraphcolumn.Caption = ConstantAI.ENELOS01_CTRL_GRAPH;
			diagnosisDataGridViewGraphcolumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			diagnosisDataGridViewGraphcolumn.OptionsColumn.AllowEdit = true;
			diagnosisDataGridViewGraphcolumn.OptionsColumn.AllowMove = false;
			// The button column has no FieldName and is fixed at position 0 with width capped at
			// 42; its editor is repositoryItemButtonEdit1 and it stays editable so the button can
			// be pressed.
			diagnosisDataGridViewGraphcolumn.VisibleIndex = 0;
			diagnosisDataGridViewGraphcolumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
			diagnosisDataGridViewGraphcolumn.AppearanceHeader.Options.UseTextOptions = true;
			diagnosisDataGridViewGraphcolumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			diagnosisDataGridViewGraphcolumn.ColumnEdit = this.repositoryItemButtonEdit1;
			diagnosisDataGridViewGraphcolumn.Visible = true;
			diagnosisDataGridViewGraphcolumn.Width = 42;
			diagnosisDataGridViewGraphcolumn.MaxWidth = 42;
			this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewGraphcolumn);

			// 日付
			DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			diagnosisDataGridViewDateColumn.Caption = ConstantAI.ENELOS01_CTRL_DAY_TIME;
			diagnosisDataGridViewDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			diagnosisDataGridViewDateColumn.OptionsColumn.AllowEdit = false;
			diagnosisDataGridViewDateColumn.OptionsColumn.AllowMove = false;
			diagnosisDataGridViewDateColumn.VisibleIndex = 1;
			diagnosisDataGridViewDateColumn.Width = 60;
			// Binds to the dailyDate column of finalDiagnosisDataTable and shows it with the short
			// date pattern "d".
			diagnosisDataGridViewDateColumn.FieldName = "dailyDate";
			diagnosisDataGridViewDateColumn.DisplayFormat.FormatString = "d";
			diagnosisDataGridViewDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			diagnosisDataGridViewDateColumn.Visible = true;
			this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewDateColumn);

			// Running position for the optional viewpoint columns; it starts after the date
			// column, so the first enabled viewpoint lands at position 2 and later ones follow in
			// the order of the if blocks below.
			var visibleIndex = 1;

			if (this.ViewSettingStartUp)
			{
				// Each enabled viewpoint takes the next position. For example, if only
				// ViewSettingShutDown and ViewSettingOnRate are on, the shut-down column gets 2
				// and the on-rate column gets 3.
				visibleIndex++;
				// 設備立上げのムダ時間
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewViewPointPlanColumn1.Caption = ConstantAI.ENELOS01_CTRL_GV_POINT1 + "\r\n[" + ConstantAI.ENELOS01_CTRL_MINUTE + "]";
				diagnosisDataGridViewViewPointPlanColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn1.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn1.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn1.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn1.FieldName = "evaluationValue1";
				// Viewpoint value cells are drawn through the shared colounItemRichTextEdit editor
				// and cannot be edited, sorted or moved.
				diagnosisDataGridViewViewPointPlanColumn1.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn1.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn1);
				// 非表示のデータ列
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewHideColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
				// Companion column that carries the day's largest single value from
				// evaluationValue1MaxHide; it is added with Visible false, so it stays in the
				// view's column set but is not displayed.
				diagnosisDataGridViewHideColumn1.Caption = "";
				diagnosisDataGridViewHideColumn1.VisibleIndex = 8;
				diagnosisDataGridViewHideColumn1.FieldName = "evaluationValue1MaxHide";
				diagnosisDataGridViewHideColumn1.Visible = false;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewHideColumn1);
			}

			if (this.ViewSettingShutDown)
			{
				visibleIndex++;
				// 設備立下げのムダ時間
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewViewPointPlanColumn2.Caption = ConstantAI.ENELOS01_CTRL_GV_POINT2 + "\r\n[" + ConstantAI.ENELOS01_CTRL_MINUTE + "]";
				diagnosisDataGridViewViewPointPlanColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn2.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn2.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn2.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn2.FieldName = "evaluationValue2";
				diagnosisDataGridViewViewPointPlanColumn2.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn2.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn2);
				// 非表示のデータ列
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewHideColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewHideColumn2.Caption = "";
				diagnosisDataGridViewHideColumn2.VisibleIndex = 9;
				diagnosisDataGridViewHideColumn2.FieldName = "evaluationValue2MaxHide";
				diagnosisDataGridViewHideColumn2.Visible = false;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewHideColumn2);
			}

			if (this.ViewSettingUtilStartUp)
			{
				visibleIndex++;
				// ユーティリティのムダ時間（立上）
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewViewPointPlanColumn3.Caption = ConstantAI.ENELOS01_CTRL_GV_POINT3_1 + "\r\n[" + ConstantAI.ENELOS01_CTRL_MINUTE + "]";
				diagnosisDataGridViewViewPointPlanColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn3.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn3.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn3.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn3.FieldName = "evaluationValue3";
				diagnosisDataGridViewViewPointPlanColumn3.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn3.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn3);
				// 非表示のデータ列
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewHideColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewHideColumn3.Caption = "";
				diagnosisDataGridViewHideColumn3.VisibleIndex = 10;
				diagnosisDataGridViewHideColumn3.FieldName = "evaluationValue3MaxHide";
				diagnosisDataGridViewHideColumn3.Visible = false;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewHideColumn3);
			}

			if (this.ViewSettingUtilShutDown)
			{
				visibleIndex++;
				// ユーティリティのムダ時間（立下）
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewViewPointPlanColumn4.Caption = ConstantAI.ENELOS01_CTRL_GV_POINT3_2 + "\r\n[" + ConstantAI.ENELOS01_CTRL_MINUTE + "]";
				diagnosisDataGridViewViewPointPlanColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn4.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn4.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn4.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn4.FieldName = "evaluationValue4";
				diagnosisDataGridViewViewPointPlanColumn4.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn4.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn4);
				// 非表示のデータ列
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewHideColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewHideColumn4.Caption = "";
				diagnosisDataGridViewHideColumn4.VisibleIndex = 11;
				diagnosisDataGridViewHideColumn4.FieldName = "evaluationValue4MaxHide";
				diagnosisDataGridViewHideColumn4.Visible = false;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewHideColumn4);
			}

			// The specific-consumption column reads its unit caption from line_point_info for
			// point 6 before the column is configured.
			if (this.ViewSettingSpCon)
			{
				visibleIndex++;

				// 稼動中の原単位
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();

				// 原単位の単位の取得
				BASIC_UNIT = "";
				System.Data.DataTable unitDt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(string.Format(@"SELECT 
                                                            point_unit as pointUnit 
                                                            FROM line_point_info
                                                            where line_id ={0} and point_id={1}", lineId, 6));
				// Only the first returned row is used; a unit is accepted only if it is non-null,
				// non-empty and not the bare "/".
				if (unitDt != null && unitDt.Rows.Count > 0)
				{
					if (unitDt.Rows[0]["pointUnit"] != DBNull.Value && Convert.ToString(unitDt.Rows[0]["pointUnit"]) != "/" && !string.IsNullOrEmpty(unitDt.Rows[0]["pointUnit"].ToString()))
					{
						BASIC_UNIT = Convert.ToString(unitDt.Rows[0]["pointUnit"]);
					}
				}
				else
				{
					// A null table is treated as a failed read. The method then returns with the
					// grid still detached and only some columns built. An empty but non-null
					// result just leaves the caption without a unit.
					if (unitDt == null)
					{
						this.readDataBaseFailFlg = true;
						AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
						return;
					}
				}
				// With a unit such as "kWh/t", the caption is the viewpoint name, a line break and
				// "[kWh/t]"; with no unit it is the name alone.
				diagnosisDataGridViewViewPointPlanColumn6.Caption = !string.IsNullOrEmpty(BASIC_UNIT) ?
					ConstantAI.ENELOS01_CTRL_GV_POINT4 + "\r\n[" + BASIC_UNIT + "]" :
					ConstantAI.ENELOS01_CTRL_GV_POINT4;
				diagnosisDataGridViewViewPointPlanColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn6.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn6.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn6.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn6.FieldName = "evaluationValue6";
				diagnosisDataGridViewViewPointPlanColumn6.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn6.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn6);
			}

			// The on-rate column is handled after the specific-consumption column, so when both
			// are on it appears to the right of it even though its field is evaluationValue5. Its
			// caption unit is fixed to "%".
			if (this.ViewSettingOnRate)
			{
				visibleIndex++;

				// 設備ＯＮ中の稼働時間割合い
				DevExpress.XtraGrid.Columns.GridColumn diagnosisDataGridViewViewPointPlanColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
				diagnosisDataGridViewViewPointPlanColumn5.Caption = ConstantAI.ENELOS01_CTRL_GV_POINT5 + "\r\n" + string.Format(@"[{0}]", "%");
				diagnosisDataGridViewViewPointPlanColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				diagnosisDataGridViewViewPointPlanColumn5.OptionsColumn.AllowEdit = false;
				diagnosisDataGridViewViewPointPlanColumn5.OptionsColumn.AllowMove = false;
				diagnosisDataGridViewViewPointPlanColumn5.VisibleIndex = visibleIndex;
				diagnosisDataGridViewViewPointPlanColumn5.FieldName = "evaluationValue5";
				diagnosisDataGridViewViewPointPlanColumn5.ColumnEdit = this.colounItemRichTextEdit;
				diagnosisDataGridViewViewPointPlanColumn5.Visible = true;
				this.diagnosisDataGridView.Columns.Add(diagnosisDataGridViewViewPointPlanColumn5);
			}

			// 期間の設定
			DateTime diagnosisStartDateYMD = this.diagnosisStartDate;
			// Each day starts at SystemSettings.Instance.DayStart hours, not at midnight. With
			// DayStart 8, the period's first day spans from 08:00 on the start date to 08:00 on
			// the following date.
			DateTime startDateTimeFix = new DateTime(diagnosisStartDateYMD.Year, diagnosisStartDateYMD.Month, diagnosisStartDateYMD.Day, SystemSettings.Instance.DayStart, 0, 0);

			DateTime diagnosisEndDateYMD = this.diagnosisEndDate;
			DateTime endDateTimeFix = new DateTime(diagnosisEndDateYMD.Year, diagnosisEndDateYMD.Month, diagnosisEndDateYMD.Day, SystemSettings.Instance.DayStart, 0, 0);

			// The whole-day difference from 9999-12-31 is negative only when the end date lies
			// before that last representable day. In that case the end is moved one day forward,
			// so the last selected day is included in full.
			TimeSpan dateValidityFlag = diagnosisEndDateYMD.Subtract(new DateTime(9999, 12, 31));

			// 取得終了日が最大日付でない場合は取得終了日を+1する
			if (dateValidityFlag.Days < 0)
			{
				endDateTimeFix = endDateTimeFix.AddDays(+1);
			}

			// 表示するデータの設定
			this.finalDiagnosisDataTable.Clear();
			// The old table's rows and columns are cleared before a new DataTable replaces it, so
			// anything still holding the old instance sees it empty.
			this.finalDiagnosisDataTable.Columns.Clear();
			this.finalDiagnosisDataTable = new System.Data.DataTable();
			// Value columns are typed decimal; the MaxHide columns hold per-day maxima for
			// viewpoints 1 to 4 only. Columns 5 and 6 have no companion.
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("dailyDate", typeof(DateTime)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue1", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue1MaxHide", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue2", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue2MaxHide", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue3", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue3MaxHide", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue4", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue4MaxHide", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue5", typeof(decimal)));
			this.finalDiagnosisDataTable.Columns.Add(new DataColumn("evaluationValue6", typeof(decimal)));
			// One row is added per whole day between the adjusted start and end. For example,
			// start date D and end date D+2 with DayStart 8 give 08:00 on D to 08:00 on D+3, which
			// is 3 days and therefore 3 rows dated D, D+1 and D+2. An end earlier than the start
			// yields no rows. The row date keeps whatever time of day diagnosisStartDate carries.
			for (int i = 0; i < (endDateTimeFix.Subtract(startDateTimeFix)).Days; i++)
			{
				System.Data.DataRow dataRowList = this.finalDiagnosisDataTable.NewRow();
				dataRowList["dailyDate"] = diagnosisStartDateYMD.AddDays(i);
				this.finalDiagnosisDataTable.Rows.Add(dataRowList);
			}
			// endDateTimeFix always has zero minutes and never passes 9999-12-31 at DayStart, so
			// its gap to 23:59 has a -59 minute part. The deciding test is therefore the inner
			// whole-day check.
			TimeSpan dateValidityFlagFix = endDateTimeFix.Subtract(new DateTime(9999, 12, 31, 23, 59, 0));
			if (dateValidityFlagFix.Minutes < 0)
			{
				TimeSpan dateValidityFlagWorkYear = diagnosisEndDateYMD.Subtract(new DateTime(9999, 12, 31));
				// When the end date is 9999-12-31, the end could not be moved a day forward, so
				// the loop stops one day short. That last day is appended by hand, and the end is
				// clamped to 23:59 so both the query and the day window still cover it.
				if (dateValidityFlagWorkYear.Days >= 0)
				{
					System.Data.DataRow dataRowList1 = this.finalDiagnosisDataTable.NewRow();
					dataRowList1["dailyDate"] = new DateTime(9999, 12, 31);
					this.finalDiagnosisDataTable.Rows.Add(dataRowList1);
					endDateTimeFix = new DateTime(9999, 12, 31, 23, 59, 0);
				}
			}


			#region 取得
			// Points 3 to 6 are configured per line; the flags record which ones exist in
			// line_point_info for this line. They gate the utility waste times and the daily
			// values, while points 1 and 2 are read unconditionally.
			int[] ids = { 3, 4, 5, 6 };

			bool isUse3 = false;
			bool isUse4 = false;
			bool isUse5 = false;
			bool isUse6 = false;

			System.Data.DataTable lineData = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(string.Format(@"SELECT point_id
		                                                        ,point_unit 
                                                        FROM line_point_info
                                                        WHERE line_id = {0}
                                                        AND point_id in({1})", lineId, string.Join(",", ids)));
			if (lineData != null && lineData.Rows.Count > 0)
			{
				// DataTable.Select filters on the first result column, point_id, compared with
				// each id written as a quoted string. Any match marks that point as in use.
				if (lineData.Select(lineData.Columns[0].ColumnName + "='" + ids[0].ToString() + "'").Length > 0)
				{
					isUse3 = true;
				}
				if (lineData.Select(lineData.Columns[0].ColumnName + "='" + ids[1].ToString() + "'").Length  > 0)
				{
					isUse4 = true;
				}
				if (lineData.Select(lineData.Columns[0].ColumnName + "='" + ids[2].ToString() + "'").Length  > 0)
				{
					isUse5 = true;
				}
				if (lineData.Select(lineData.Columns[0].ColumnName + "='" + ids[3].ToString() + "'").Length  > 0)
				{
					isUse6 = true;
				}
			}

			// Loads every waste-time record of types 1 to 4 for the period as one table tagged by
			// dataType, with timestamps as fixed-width "yyyy/MM/dd HH:mm" text. The lower bound is
			// start plus one minute, which makes it exclusive and matches the "> start" window
			// used per day below; the upper bound is inclusive.
			System.Data.DataTable diagnosisData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
					  string.Format(@"SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '1' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_startup_data -- 1:設備立上げのムダ時間
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '2' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_shutdown_data -- 2:設備立下げのムダ時間
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '3' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_util_startup_data -- 3:ユーティリティのムダ時間（立上）
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '4' as dataType,
                                                          evaluation_value as evaluationValue 
                                                         from el_util_shutdown_data -- 4:ユーティリティのムダ時間（立下）
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        ORDER BY dailyDate ASC;", lineId, startDateTimeFix.AddMinutes(+1).ToString(this.DATETIME_FORMAT_YMDHM), endDateTimeFix.ToString(this.DATETIME_FORMAT_YMDHM)));

			// Loads the on-rate (type 5) and specific-consumption (type 6) values from
			// el_day_data, bounded by the start and end dates in the DATETIME_FORMAT_YMD format
			// rather than by the DayStart-adjusted times.
			System.Data.DataTable diagnosisData2 = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(
					  string.Format(@"SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '5' as dataType,
                                                          evaluation_value_onrate as evaluationValue 
                                                         from el_day_data -- 5:設備ON中の稼働時間割合い
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        UNION ALL
                                                        SELECT 
                                                          strftime('%Y/%m/%d %H:%M', date_time) as dailyDate,
                                                          '6' as dataType,
                                                          evaluation_value_spcon as evaluationValue 
                                                         from el_day_data -- 6:生産中の原単位
                                                        where line_id = {0}
                                                          and date_time >= '{1}'
                                                          and date_time <= '{2}'
                                                        ORDER BY dailyDate ASC;", lineId, diagnosisStartDateYMD.ToString(this.DATETIME_FORMAT_YMD), diagnosisEndDateYMD.ToString(this.DATETIME_FORMAT_YMD)));
			#endregion
			// Values are filled if either query returned rows. If one query failed with null while
			// the other had rows, this branch still runs and the failed source is skipped by the
			// inner null checks.
			if ((diagnosisData != null && diagnosisData.Rows.Count > 0) ||
				(diagnosisData2 != null && diagnosisData2.Rows.Count > 0))
			{

				foreach (DataRow row in this.finalDiagnosisDataTable.Rows)
				{
					// Sums and maxima are reset for every day, so values never carry over from one
					// row to the next.
					decimal graphSumValue1 = 0;
					decimal graphMaxValue1 = 0;
					decimal graphSumValue2 = 0;
					decimal graphMaxValue2 = 0;
					decimal graphSumValue3 = 0;
					decimal graphMaxValue3 = 0;
					decimal graphSumValue4 = 0;
					decimal graphMaxValue4 = 0;

					DateTime datetime = Convert.ToDateTime(row["dailyDate"]);
					// The day window is DayStart on the row's date up to DayStart on the next
					// date, except for 9999-12-31, which ends at 23:59 because no later day
					// exists.
					DateTime startDateTime = new DateTime(datetime.Year, datetime.Month, datetime.Day, SystemSettings.Instance.DayStart, 0, 0);
					DateTime endDateTime = new DateTime();
					TimeSpan dateValidityFlagWorkYear = datetime.Subtract(new DateTime(9999, 12, 31));
					if (dateValidityFlagWorkYear.Days >= 0)
					{
						endDateTime = new DateTime(9999, 12, 31, 23, 59, 0);
					}
					else
					{
						endDateTime = startDateTime.AddDays(+1);
					}


					// The date cell is rewritten in short-date text form before the filters below,
					// which use the local datetime value instead.
					row["dailyDate"] = datetime.ToString("d");
					// データが存在する場合
					if (diagnosisData != null && diagnosisData.Rows.Count > 0)
					{
						// Invariant "yyyy/MM/dd HH:mm" strings are fixed width, so the string
						// comparisons in the Select filters below order the same way as the times
						// themselves.
						string startDateString = Convert.ToDateTime(startDateTime).ToString("yyyy/MM/dd HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo);
						string endDateString = Convert.ToDateTime(endDateTime).ToString("yyyy/MM/dd HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo);

						// 設備立上げのムダ時間
						System.Data.DataRow[] datarows1 = diagnosisData.Select(string.Format("dataType = '1' and dailyDate > '{0}' and dailyDate <= '{1}'", startDateString, endDateString));
						// The maximum is seeded with the first non-null value, or 0 if none exist,
						// rather than with 0 directly, so a day of only negative values still
						// reports its true largest value.
						if (datarows1.Length > 0)
						{
							graphMaxValue1 = Convert.ToDecimal(datarows1.Select(r => r["evaluationValue"]).FirstOrDefault(v => v != DBNull.Value) ?? 0m);
						}
						foreach (System.Data.DataRow itemRow in datarows1)
						{
							// Null values count as 0 in the sum and are ignored for the maximum.
							// For example, 5, null and 12 give a sum of 17 and a maximum of 12.
							graphSumValue1 += itemRow["evaluationValue"] == DBNull.Value ? 0 : Convert.ToDecimal(itemRow["evaluationValue"]);
							if (itemRow["evaluationValue"] != DBNull.Value && graphMaxValue1 < Convert.ToDecimal(itemRow["evaluationValue"]))
							{
								graphMaxValue1 = Convert.ToDecimal(itemRow["evaluationValue"]);
							}
						}

						// Cells are written only when the day has matching records, so days
						// without data keep DBNull rather than 0. The sum is formatted with "0",
						// so it is rounded to a whole number before being stored.
						if (datarows1.Length > 0)
						{
							row["evaluationValue1"] = graphSumValue1.ToString("0");
							row["evaluationValue1MaxHide"] = graphMaxValue1;
						}


						// 設備立下げのムダ時間
						System.Data.DataRow[] datarows2 = diagnosisData.Select(string.Format("dataType = '2' and dailyDate > '{0}' and dailyDate <= '{1}'", startDateString, endDateString));
						if (datarows2.Length > 0)
						{
							graphMaxValue2 = Convert.ToDecimal(datarows2.Select(r => r["evaluationValue"]).FirstOrDefault(v => v != DBNull.Value) ?? 0m);
						}
						foreach (System.Data.DataRow itemRow in datarows2)
						{
							graphSumValue2 += itemRow["evaluationValue"] == DBNull.Value ? 0 : Convert.ToDecimal(itemRow["evaluationValue"]);
							if (itemRow["evaluationValue"] != DBNull.Value && graphMaxValue2 < Convert.ToDecimal(itemRow["evaluationValue"]))
							{
								graphMaxValue2 = Convert.ToDecimal(itemRow["evaluationValue"]);
							}

						}

						if (datarows2.Length > 0)
						{
							row["evaluationValue2"] = graphSumValue2.ToString("0");
							row["evaluationValue2MaxHide"] = graphMaxValue2;
						}

						// Utility waste times are aggregated only when the line has point 3 (and
						// point 4 below) configured; otherwise their cells stay empty even if the
						// tables hold data.
						if (isUse3)
						{
							// ユーティリティのムダ時間（立上）
							System.Data.DataRow[] datarows3 = diagnosisData.Select(string.Format("dataType = '3' and dailyDate > '{0}' and dailyDate <= '{1}'", startDateString, endDateString));
							if (datarows3.Length > 0)
							{
								graphMaxValue3 = Convert.ToDecimal(datarows3.Select(r => r["evaluationValue"]).FirstOrDefault(v => v != DBNull.Value) ?? 0m);
							}
							foreach (System.Data.DataRow itemRow in datarows3)
							{
								graphSumValue3 += itemRow["evaluationValue"] == DBNull.Value ? 0 : Convert.ToDecimal(itemRow["evaluationValue"]);
								if (itemRow["evaluationValue"] != DBNull.Value && graphMaxValue3 < Convert.ToDecimal(itemRow["evaluationValue"]))
								{
									graphMaxValue3 = Convert.ToDecimal(itemRow["evaluationValue"]);
								}
							}

							if (datarows3.Length > 0)
							{
								row["evaluationValue3"] = graphSumValue3.ToString("0");
								row["evaluationValue3MaxHide"] = graphMaxValue3;
							}

						}
						if (isUse4)
						{
							// ユーティリティのムダ時間（立下）
							System.Data.DataRow[] datarows4 = diagnosisData.Select(string.Format("dataType = '4' and dailyDate > '{0}' and dailyDate <= '{1}'", startDateString, endDateString));
							if (datarows4.Length > 0)
							{
								graphMaxValue4 = Convert.ToDecimal(datarows4.Select(r => r["evaluationValue"]).FirstOrDefault(v => v != DBNull.Value) ?? 0m);
							}
							foreach (System.Data.DataRow itemRow in datarows4)
							{
								graphSumValue4 += itemRow["evaluationValue"] == DBNull.Value ? 0 : Convert.ToDecimal(itemRow["evaluationValue"]);
								if (itemRow["evaluationValue"] != DBNull.Value && graphMaxValue4 < Convert.ToDecimal(itemRow["evaluationValue"]))
								{
									graphMaxValue4 = Convert.ToDecimal(itemRow["evaluationValue"]);
								}
							}

							if (datarows4.Length > 0)
							{
								row["evaluationValue4"] = graphSumValue4.ToString("0");
								row["evaluationValue4MaxHide"] = graphMaxValue4;
							}

						}
					}
					// データが存在する場合
					if (diagnosisData2 != null && diagnosisData2.Rows.Count > 0)
					{
						// Daily values are matched by exact minute against the row's date value,
						// so an el_day_data record counts only if its timestamp equals that date
						// and time to the minute.
						if (isUse5)
						{
							// 設備ＯＮ中の稼働時間割合い
							System.Data.DataRow[] datarows5 = diagnosisData2.Select(string.Format("dataType = '5' and dailyDate = '{0}'", datetime.ToString("yyyy/MM/dd HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
							foreach (System.Data.DataRow itemRow in datarows5)
							{
								// Only the first matching record's value is used. It is rounded to
								// one decimal place away from zero, so 12.35 becomes 12.4 and
								// 12.34 becomes 12.3.
								if (datarows5[0]["evaluationValue"] != DBNull.Value)
								{
									row["evaluationValue5"] = Math.Round(Convert.ToDecimal(datarows5[0]["evaluationValue"])
															, 1 // 小数点以下第1位
															, MidpointRounding.AwayFromZero)
															.ToString();
								}
							}
						}
						if (isUse6)
						{
							// 稼働中の原単位
							System.Data.DataRow[] datarows6 = diagnosisData2.Select(string.Format("dataType = '6' and dailyDate = '{0}'", datetime.ToString("yyyy/MM/dd HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
							foreach (System.Data.DataRow itemRow in datarows6)
							{
								if (datarows6[0]["evaluationValue"] != DBNull.Value)
								{
									// Specific consumption keeps five decimal places, with
									// midpoints rounded away from zero, so 0.123455 becomes
									// 0.12346.
									row["evaluationValue6"] = Math.Round(Convert.ToDecimal(datarows6[0]["evaluationValue"])
															, 5 // 小数点以下第5位
															, MidpointRounding.AwayFromZero)
															.ToString();
								}
							}
						}
					}
				}
			}
			else
			{
				// Reaching this branch means neither query has rows. A null from either one is
				// reported as a read failure and the method returns unbound; two empty results are
				// a valid empty period.
				if (diagnosisData == null || diagnosisData2 == null)
				{
					this.readDataBaseFailFlg = true;
					AppUtils.ShowErrorMessage(ConstantAI.ENELOS01_MSG_DB_READ_FAIL);
					return;
				}

				// With no data, the rows only have their dates converted to short-date text, so
				// the grid shows each day with blank value cells.
				foreach (DataRow row in this.finalDiagnosisDataTable.Rows)
				{
					row["dailyDate"] = Convert.ToDateTime(row["dailyDate"]).ToString("d");
				}
			}


			// 表示データの設定
			this.diagnosisDataGrid.DataSource = this.finalDiagnosisDataTable;
			// The table is bound only after every row is filled; the threshold display is then
			// refreshed for the same line.
			this.diagnosisDataGrid.RefreshDataSource();
			// 立上下・UTILimit値等の表示
			GetLastThshData(lineId);
		}
		/// <summary>
		/// コンボボックスデータ格納
		/// </summary>
		private void SetDataComboBox_5()
		{
			// The list is cleared before the six viewpoint entries are added, so repeated calls do
			// not duplicate them. The first entry is then selected, which sets the combo box's
			// starting value.
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Clear();
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW1);
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW2);
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW3_1);
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW3_2);
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW4);
			this.perspectiveComboBoxEnergyLoss.Properties.Items.Add(ConstantAI.ENELOS01_CTRL_POINT_VIEW5);
			this.perspectiveComboBoxEnergyLoss.EditValue = this.perspectiveComboBoxEnergyLoss.Properties.Items[0];
			return;
		}
	}
}

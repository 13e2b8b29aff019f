/*
 * Backs a diagnosis settings screen where a production line is linked to energy, production and
 * utility measuring points, running time windows and break periods. HandleLinePointInfoById goes
 * through a table of line settings one line at a time. For each line it deletes that line's rows
 * in line_point_info and writes a set of derived points. Their names, units and decimal places
 * come from PointInfo lookups of the line's energy, production and utility points.
 * UpdateLastestVars copies the screen's current values, including a detached copy of the
 * break-period grid, into instance fields, and UpdateUtilComboText switches the utility threshold
 * controls on or off. GetBreakTimeDT and GetConcatBreakTimeDT build a three-column break table of
 * breakNum rows, from break_time_info or from the grid, padding missing entries with default times
 * based on the configured day start.
 */
namespace EdgeApp.SettingDiagnosis
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using EdgeApp.Common;
    using EdgeApp.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;


    public partial class SettingDiagnosis : XtraUserControl
    {
        /// <summary>
        /// Backspace empties the whole energy point box rather than deleting one character, so a
        /// chosen point is removed as a unit; any other key leaves the text as it is.
        /// </summary>
        private void energyPointText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                this.energyPointText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Backspace clears the whole production point box; UpdateLastestVars reads an empty
        /// production text as "no production point" and stores empty strings for its three
        /// production fields.
        /// </summary>
        private void productionPointText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                this.productionPointText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Backspace clears the whole utility measure point box; UpdateUtilComboText then disables
        /// the utility threshold controls, and UpdateLastestVars stores empty utility ids.
        /// </summary>
        private void measurePointTxt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                this.measurePointTxt.Text = string.Empty;
            }
        }

        /// <summary>
        /// HandleLinePointInfoById
        /// </summary>
        /// <param name="lineInfoDT">lineInfoDT</param>
        /// <param name="startTime1">startTime1</param>
        /// <param name="endTime1">endTime1</param>
        /// <param name="startTime2">startTime2</param>
        /// <param name="endTime2">endTime2</param>
        /// <param name="startTime3">startTime3</param>
        /// <param name="endTime3">endTime3</param>
        /// <returns>true/false</returns>
        private Boolean HandleLinePointInfoById(DataTable lineInfoDT, string startTime1, string endTime1, string startTime2, string endTime2, string startTime3, string endTime3)
        {
            // A null or row-less table returns false before any database statement runs, so no
            // line loses its rows; every other path through the method ends with true.
            if (lineInfoDT == null || lineInfoDT.Rows.Count <= 0)
            {
                return (false);
            }

            // Each row holds one line's settings, and lines are handled one after another. If
            // int.Parse fails on any row, the method throws, and the statements already run for
            // earlier lines are not undone here.
            foreach (DataRow sourceItem in lineInfoDT.Rows)
            {
                // line_id must be text that parses as an int; the same value keys the DELETE below
                // and every INSERT for this line, so the line's rows are replaced as a set.
                int lineId = int.Parse(sourceItem["line_id"].ToString());

                // 診断計測点を全部削除する
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"DELETE FROM line_point_info WHERE line_id = ?", lineId);

                // エネルギーの計測点の単位を取得
                int? energyDPoint = null;
                // These stay empty, and the decimal point stays null, unless the matching
                // PointInfo lookup below reports isValidInDB. Whatever they hold is written as is
                // into the unit and decimal_point columns of the derived rows.
                string energyUnit = string.Empty;
                string energyName = string.Empty;

                // 生産情報の計測点の単位を取得
                string productName = string.Empty;
                // productName is filled only when p_setting selects production counting and the
                // product point is found. Further down it also decides whether the perEne and
                // perUsage rows are written.
                string productUnit = string.Empty;

                // 用役の計測点の単位を取得
                string utilName = string.Empty;
                string utilUnit = string.Empty;
                // utilName is filled only when the utility lookup succeeds; through
                // isUtilNameExist it gates every utility-derived row below, while utilUnit and
                // utilDPoint supply those rows' unit and decimals.
                int? utilDPoint = null;

                // エネルギー計測点
                string eneLowId = sourceItem["ene_lowsystem_id"].ToString() == "3000" ? "3000" : sourceItem["ene_lowsystem_id"].ToString().PadLeft(3, '0');
                // Ids are normalised as text first. A low-system id of exactly "3000" is kept as
                // is, and any other is left-padded to three digits, so "12" becomes "012". Point
                // ids are left-padded to four digits, so "5" becomes "0005". The strings are then
                // parsed back to int for PointInfo.
                string enePId = sourceItem["ene_id"].ToString().PadLeft(4, '0');

                // 生産数
                string pLowId = sourceItem["p_lowsystem_id"].ToString() == "3000" ? "3000" : sourceItem["p_lowsystem_id"].ToString().PadLeft(3, '0');
                // The production columns follow the same padding rules as the energy columns; they
                // are parsed only when p_setting selects production counting.
                string pPId = sourceItem["p_id"].ToString().PadLeft(4, '0');

                // 用役計測点
                string utilLow = (sourceItem["util_lowsystem_id"] ?? "").ToString() == "3000" ? "3000" : sourceItem["util_lowsystem_id"].ToString().PadLeft(3, '0');
                // An empty utility column pads to "000" or "0000", which parse to 0. So a line
                // with no utility point still runs the utility lookup, with the ids 0 and 0.
                string utilP = (sourceItem["util_id"] ?? "").ToString().PadLeft(4, '0');

                // 生産数を計測するか否かフラグ
                var pSetting = int.Parse(sourceItem["p_setting"].ToString());

                // EDGEDBの「計測点属性テーブル」とマッチング
                PointInfo enePoint = new PointInfo(int.Parse(eneLowId), int.Parse(enePId));
                // The energy point is looked up for every line; its name, unit and decimal point
                // are copied only when the point is found in the point attribute data.
                if (enePoint.isValidInDB)
                {
                    energyName = enePoint.Name;
                    energyUnit = enePoint.Unit;
                    energyDPoint = enePoint.DecimalPoint;
                }

                // EDGEDBの「計測点属性テーブル」とマッチング
                if (pSetting == (int)EdgeApp.Common.ConstantAI.LSTG01_CTRL_NUM_OF_PROD)
                {
                    // The production point is looked up only when p_setting equals the
                    // production-counting constant. Only its name and unit are taken; its decimal
                    // point is not read.
                    PointInfo productPoint = new PointInfo(int.Parse(pLowId), int.Parse(pPId));
                    if (productPoint.isValidInDB)
                    {
                        productName = productPoint.Name;
                        productUnit = productPoint.Unit;
                    }
                }

                // EDGEDBの「計測点属性テーブル」とマッチング
                PointInfo utilPoint = new PointInfo(int.Parse(utilLow), int.Parse(utilP));
                // Like the energy lookup, this runs for every line, including lines whose utility
                // columns were empty.
                if (utilPoint.isValidInDB)
                {
                    utilName = utilPoint.Name;
                    utilUnit = utilPoint.Unit;
                    utilDPoint = utilPoint.DecimalPoint;
                }

                // 計測点ID＜from_power_id>：「1」稼働累計（分）の計測点で固定
                // 計測属性の計測単位小数点数
                string fromPowerDecimalPoint = "0";
                // The two fixed running-minute rows are written for every line. Their names come
                // from constants, their unit is minutes and decimal_point is "0". In every INSERT
                // here, point_type is the literal empty string. The five placeholders bind, in
                // order, line id, point id, name, unit and decimal point.
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                             lineId,
                                             (int)EnmPntId.fromPowerTime,
                                             EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT1,
                                             EdgeApp.Common.ConstantAI.LSTG01_MSG_MINUTES,
                                             fromPowerDecimalPoint);

                // 計測点ID＜from_production_id>：「2」稼働累計（分）の計測点で固定
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                             lineId,
                                             (int)EnmPntId.fromPrdctTime,
                                             EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT2,
                                             EdgeApp.Common.ConstantAI.LSTG01_MSG_MINUTES,
                                             fromPowerDecimalPoint);

                // 計測点ID＜prdct_num_id>：「10」の計測点で固定
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                 lineId,
                                 (int)EnmPntId.prdctNum,
                                 EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT10,
                                 energyUnit,
                                 energyDPoint);

                // The per-unit rows need both the production-counting setting and a non-empty
                // product name. If either is missing, for example when the product point was not
                // found, neither perEne nor perUsage is written for the line.
                if (int.Parse(sourceItem["p_setting"].ToString()) == (int)EdgeApp.Common.ConstantAI.LSTG01_CTRL_NUM_OF_PROD && !string.IsNullOrEmpty(productName))
                {
                    string unit_per_ene = "";
                    // The unit is built as "energy/product" when either side is non-empty. "kWh"
                    // and "pcs" give "kWh/pcs", "kWh" with an empty product unit gives "kWh/", and
                    // two empty units give "".
                    if (!string.IsNullOrEmpty(energyUnit) || !string.IsNullOrEmpty(productUnit))
                    {
                        unit_per_ene = energyUnit + "/" + productUnit;
                    }
                    else
                    {
                        unit_per_ene = "";
                    }

                    // 計測点ID＜per_ene_id>：「5」単位生産数当りエネルギー消費量（SUM）で固定
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                     lineId,
                                     (int)EnmPntId.perEne,
                                     EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT5,
                                     "%",
                                     "1");
                    // The perEne row just before this one is fixed to "%" with one decimal. This
                    // perUsage row carries the combined energy/product unit with decimal_point
                    // "5".
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                     lineId,
                                     (int)EnmPntId.perUsage,
                                     EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT6,
                                     unit_per_ene,
                                     "5");
                }

                // utilNameが存在するか
                var isUtilNameExist = false;
                // Only the looked-up utility name counts here; an empty utility unit or a null
                // decimal point still lets the utility rows be written.
                if (!string.IsNullOrEmpty(utilName))
                {
                    isUtilNameExist = true;
                }

                // When a utility point is found, three rows are added. The two sub running-minute
                // rows use minutes with decimal "0", and the utilProdct row carries the utility
                // unit and decimal point.
                if (isUtilNameExist)
                {
                    // 計測点ID＜from_sub_power_id>：「3」稼働累計（分）２の計測点で固定
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                     lineId,
                                     (int)EnmPntId.fromSubPowerTime,
                                     EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT3,
                                     EdgeApp.Common.ConstantAI.LSTG01_MSG_MINUTES,
                                     fromPowerDecimalPoint);

                    // 計測点ID＜from_sub_production_id>：「4」稼働累計（分）３の計測点で固定
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                    lineId,
                                    (int)EnmPntId.fromSubPrdctTime,
                                    EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT4,
                                    EdgeApp.Common.ConstantAI.LSTG01_MSG_MINUTES,
                                    fromPowerDecimalPoint);

                    // 計測点ID＜util_id>：「11」で固定
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                    lineId,
                                    (int)EnmPntId.utilProdct,
                                    EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT11,
                                    utilUnit,
                                    utilDPoint);
                }

                // 稼働時間帯１と休憩時間が存在するか
                if ((!string.IsNullOrEmpty(startTime1) && !string.IsNullOrEmpty(endTime1)) || (!string.IsNullOrEmpty(startTime2) && !string.IsNullOrEmpty(endTime2)) || (!string.IsNullOrEmpty(startTime3) && !string.IsNullOrEmpty(endTime3)))
                {
                    // 計測点ID＜from_break_power_id>：「12」稼働累計（分）（休憩除外）の計測点で固定
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                    lineId,
                                    (int)EnmPntId.fromBreakPowerTime,
                                    EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT12,
                                    energyUnit,
                                    energyDPoint);

                    // 計測点ID＜from_sub_break_power_id>：「13」の計測点で固定
                    if (isUtilNameExist)
                    {
                        // The block around this is entered when at least one start/end pair is
                        // complete, meaning both strings are non-empty. The times are only tested
                        // for emptiness; they are never parsed or stored. The utility twin of the
                        // break-excluded row is added only when a utility name exists.
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                        lineId,
                                        (int)EnmPntId.fromSubBreakPowerTime,
                                        EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT13,
                                        utilUnit,
                                        utilDPoint);
                    }

                    // 稼働時間帯１の開始及び終了時刻が設定されている場合
                    if (!string.IsNullOrEmpty(startTime1) && !string.IsNullOrEmpty(endTime1))
                    {
                        // 計測点ID＜from_power_id>：「14」稼働累計（分）（時間帯内）の計測点で固定
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromTimeZonePwr,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT14,
                                            energyUnit,
                                            energyDPoint);

                        // Time-window rows come in pairs: the energy row whenever the pair is
                        // complete, and its utility twin only when a utility name exists. The twin
                        // takes utilUnit and utilDPoint, and the energy row takes energyUnit and
                        // energyDPoint.
                        if (isUtilNameExist)
                        {
                            // 計測点ID＜from_sub_power_id>：「15」の計測点で固定
                            SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromSubTimeZonePwr,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT15,
                                            utilUnit,
                                            utilDPoint);
                        }
                    }

                    // 稼働時間帯２の開始及び終了時刻が設定されている場合
                    if (!string.IsNullOrEmpty(startTime2) && !string.IsNullOrEmpty(endTime2))
                    {
                        // 計測点ID＜from_power_id>：「16」稼働累計（分）（時間帯内）２の計測点で固定
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromTimeZonePwr2,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT16,
                                            energyUnit,
                                            energyDPoint);

                        // Window 2 works like window 1 with its own point ids. A half-filled pair,
                        // with only a start or only an end, adds nothing for that window, even
                        // when other windows are complete.
                        if (isUtilNameExist)
                        {
                            // 計測点ID＜from_sub_power_id>：「17」の計測点で固定
                            SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromSubTimeZonePwr2,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT17,
                                            utilUnit,
                                            utilDPoint);
                        }
                    }

                    // 稼働時間帯３の開始及び終了時刻が設定されている場合
                    if (!string.IsNullOrEmpty(startTime3) && !string.IsNullOrEmpty(endTime3))
                    {
                        // 計測点ID＜from_power_id>：「18」稼働累計（分）（時間帯内）３の計測点で固定
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromTimeZonePwr3,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT18,
                                            energyUnit,
                                            energyDPoint);

                        // Window 3 works the same way. A line with only startTime3 and endTime3
                        // set gets fromBreakPowerTime and fromTimeZonePwr3, and with a utility
                        // name also fromSubBreakPowerTime and fromSubTimeZonePwr3.
                        if (isUtilNameExist)
                        {
                            // 計測点ID＜from_sub_power_id>：「19」の計測点で固定
                            SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"INSERT INTO line_point_info
                                                (line_id,
                                                point_id,
                                                point_name,
                                                point_unit,
                                                point_type,
                                                decimal_point
                                                ) VALUES (
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                '',
                                                ?)",
                                            lineId,
                                            (int)EnmPntId.fromSubTimeZonePwr3,
                                            EdgeApp.Common.ConstantAI.LSTG01_OTHR_POINT19,
                                            utilUnit,
                                            utilDPoint);
                        }
                    }
                }
            }

            // true only means the table had rows; it does not mean any lookup matched. Row count
            // per line: at least 3. One full example: valid energy point, production counting with
            // a found product, a found utility point, and windows 1 and 2 complete. That gives 3 +
            // 2 + 3 + 2 + 2 + 2 = 14 rows.
            return (true);
        }

        /// <summary>
        /// UpdateLastestVars
        /// </summary>
        private void UpdateLastestVars()
        {
            // Records the focused grid row handle and the line name together, so both describe the
            // same moment of the screen.
            this._gridViewCurrentFocusRowHandle = this.diagnosisTargetDataGridView.FocusedRowHandle;
            this._gridViewCurrentFocusLineName = this.lineNameText.Text;
            this._lineNameText = this.lineNameText.Text;
            // The energy text is read as two parts split at the first ':'. The part before it is
            // split on '_'. For example, "101_0003:Boiler" gives _lowSystemId "101", _eneId "0003"
            // and _energyPointTxt "101_0003". The [1] index needs a '_' before the ':', so the box
            // must hold a selected point here.
            this._lowSystemId = this.energyPointText.Text.Split(':')[0].Split('_')[0];
            this._eneId = this.energyPointText.Text.Split(':')[0].Split('_')[1];
            this._energyPointTxt = this.energyPointText.Text.Split(':')[0];
            // An empty production text is stored as three empty strings instead of being split.
            // This is the only text box here that is checked before indexing.
            if (string.IsNullOrEmpty(this.productionPointText.Text))
            {
                this._plowSystemId = "";
                this._pId = "";
                this._productionPointTxt = "";
            }
            else
            {
                this._plowSystemId = this.productionPointText.Text.Split(':')[0].Split('_')[0];
                this._pId = this.productionPointText.Text.Split(':')[0].Split('_')[1];
                this._productionPointTxt = this.productionPointText.Text.Split(':')[0];
            }

            // Only the hour and minute are kept, so an edit value parsed as 8:05 AM becomes
            // "08:05". EditValue must be non-null and readable by DateTime.Parse under the current
            // culture.
            this._startupDateEdit = DateTime.Parse(this.startupDateEdit.EditValue.ToString()).ToString("HH:mm");
            this._shutdownDateEdit = DateTime.Parse(this.shutdownDateEdit.EditValue.ToString()).ToString("HH:mm");
            // The utility ids follow the same split rule as the energy text, or become empty
            // strings when no measure point is set. _utilDes keeps the whole text, including the
            // part after ':'.
            this._utilLowSystemId = string.IsNullOrEmpty(this.measurePointTxt.Text) ? "" : this.measurePointTxt.Text.Split(':')[0].Split('_')[0];
            this._utilId = string.IsNullOrEmpty(this.measurePointTxt.Text) ? "" : this.measurePointTxt.Text.Split(':')[0].Split('_')[1];
            this._utilDes = this.measurePointTxt.Text;
            // The text boxes are copied without any check. The two combo values are read through
            // EditValue.ToString, so both combos need a non-null EditValue when this runs.
            this._taktTime = this.taktTimeTxt.Text;
            this._startupMaskTime = this.startMaskTimeTxt.Text;
            this._shutDownMaskTime = this.shutDownMaskTimeTxt.Text;
            this._shiftTime = this.shiftTimeTxt.Text;
            this._eneThshValue = this.eneThshValueTxt.Text;
            this._utilThshValue = this.utilThshValueTxt.Text;
            this._holidayPrdctNum = this.holidayPrdcNumTxt.Text;
            this._eneThsh = this.eneThshCombo.EditValue.ToString();
            this._utilThsh = this.utilThshCombo.EditValue.ToString();
            this._productionPointTextEnable = this.productionPointText.Enabled;
            this._productNumExistCheckEditChecked = this.productNumExistCheckEdit.Checked;
            this._productNumNoneExistCheckEditChecked = this.productNumNoneExistCheckEdit.Checked;
            // Despite the field names, these two store the editors' ReadOnly flags, while
            // _syncDiagnosisTimeButtonEnable stores the button's Enabled flag.
            this._startupDateEditEnable = this.startupDateEdit.ReadOnly;
            this._shutdownDateEditEnable = this.shutdownDateEdit.ReadOnly;
            this._syncDiagnosisTimeButtonEnable = this.syncDiagnosisTimeButton.Enabled;

            // gridviewのデータソースコピー
            if (this.gridControlPeriod.DataSource != null)
            {
                // The previous snapshot table is emptied before the field points at a new copy.
                if (this._gridviewPeriodSource != null)
                {
                    this._gridviewPeriodSource.Clear();
                }

                // Clone copies only the columns, and ImportRow then copies each row's values.
                // Later edits to the grid's own table therefore leave this snapshot unchanged.
                this._gridviewPeriodSource = ((DataTable)this.gridControlPeriod.DataSource).Clone();
                foreach (DataRow item in ((DataTable)this.gridControlPeriod.DataSource).Rows)
                {
                    this._gridviewPeriodSource.ImportRow(item);
                }
            }
            else
            {
                // With no grid data there is no snapshot, so readers of _gridviewPeriodSource must
                // allow for null.
                this._gridviewPeriodSource = null;
            }
        }

        /// <summary>
        /// UpdateUtilComboText
        /// </summary>
        private void UpdateUtilComboText()
        {
            // Without a measure point, the utility threshold combo is disabled, and the value box
            // is both disabled and read-only, whatever method the combo still shows.
            if (string.IsNullOrEmpty(this.measurePointTxt.Text))
            {
                this.utilThshCombo.Enabled = false;
                this.utilThshValueTxt.Enabled = false;
                this.utilThshValueTxt.ReadOnly = true;
            }
            else
            {
                this.utilThshCombo.Enabled = true;
                // With a measure point, the combo is enabled. The value box becomes editable only
                // when the selected method equals LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2; any
                // other method keeps it disabled and read-only. The combo's EditValue must be
                // non-null here.
                if (this.utilThshCombo.EditValue.ToString() == ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2)
                {
                    this.utilThshValueTxt.Enabled = true;
                    this.utilThshValueTxt.ReadOnly = false;
                }
                else
                {
                    this.utilThshValueTxt.Enabled = false;
                    this.utilThshValueTxt.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 休憩時間テーブルのレコードを指定された数分取得する。該当するレコードが存在しない場合はフィールドに初期値を設定する
        /// </summary>
        /// <param name="lineId">ライン番号</param>
        /// <param name="breakNum">取得する休憩時間の数</param>
        /// <returns>休憩時間のデータテーブル</returns>
        private DataTable GetBreakTimeDT(string lineId, int breakNum)
        {
            // A breakNum of zero returns null, not an empty table, and no query runs; callers must
            // handle null.
            if (breakNum == 0)
            {
                return null;
            }

            String strSelect = @"SELECT	
                                             break_id
                                            ,break_start_time
                                            ,break_end_time
                                            FROM break_time_info	
                                            WHERE line_id = ?	
                                            ORDER BY break_id";

            DataTable retDt = new DataTable();

            DataTable breakTimeInfoDT = new DataTable();
            try
            {
                // lineId is bound as the single positional parameter, and the rows come back
                // ordered by break_id.
                breakTimeInfoDT = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(strSelect, lineId);
            }
            catch (Exception)
            {
                // If the query fails, the user sees the DB error message and the method returns a
                // table with no columns. That is different both from null for zero breaks and from
                // the normal three-column result.
                AppUtils.ShowErrorMessage(ConstantAI.LSTG01_MSG_DB_ERROR);
                return retDt;
            }

            retDt.Columns.Add(new DataColumn("break_id"));
            retDt.Columns.Add(new DataColumn("break_start_time"));
            retDt.Columns.Add(new DataColumn("break_end_time"));

            List<DataRow> dataRowList = new List<DataRow>();
            // A negative breakNum skips this block and the fill loop below, so the method returns
            // the three columns with no rows.
            if (breakTimeInfoDT != null && breakTimeInfoDT.Rows.Count > 0 && breakNum > 0)
            {
                // Keeps the first min(stored rows, breakNum) rows in break_id order. With 5 stored
                // rows and breakNum 3, rows 0–2 are kept. With 2 stored rows and breakNum 4, the
                // two empty trailing slots are removed.
                DataRow[] rows = new DataRow[breakNum];
                for (Int32 i = 0; i < breakNum; i++)
                {
                    if (breakTimeInfoDT.Rows.Count > i)
                    {
                        rows[i] = breakTimeInfoDT.Rows[i];
                    }
                }

                dataRowList = rows.ToList();
                dataRowList.RemoveAll(x => x == null);
                dataRowList = dataRowList.Take(breakNum).ToList();
            }

            // Default break: it starts one minute after the day-start hour and ends exactly on it,
            // so with DayStart 5 a padded row gets "05:01" to "05:00". DayStart must be 0–23, or
            // the DateTime constructor throws.
            DateTime defaultStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0).AddMinutes(1);
            DateTime defaultEndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);

            for (int i = 0; i < breakNum; i++)
            {
                var retRow = retDt.NewRow();
                if (dataRowList.Count > i)
                {
                    var R = dataRowList[i];
                    // break_id is renumbered 1..breakNum by position instead of copying the stored
                    // id. Stored times are left-padded to five characters, so "8:30" becomes
                    // "08:30".
                    retRow["break_id"] = (i + 1).ToString();
                    retRow["break_start_time"] = R["break_start_time"].ToString().PadLeft(5, '0');
                    retRow["break_end_time"] = R["break_end_time"].ToString().PadLeft(5, '0');
                    retDt.Rows.Add(retRow);
                }
                else
                {
                    // Positions with no stored row get the default times, so for a positive
                    // breakNum the result always holds exactly breakNum rows.
                    retRow["break_id"] = (i + 1).ToString();
                    retRow["break_start_time"] = defaultStartTime.ToString("HH:mm");
                    retRow["break_end_time"] = defaultEndTime.ToString("HH:mm");
                    retDt.Rows.Add(retRow);
                }
            }

            return retDt;
        }

        /// <summary>
        /// 休憩時間の画面表示に基づいて、初期表示用テーブルを取得する
        /// </summary>
        /// <param name="lineId">ライン番号</param>
        /// <param name="breakNum">取得する休憩時間の数</param>
        /// <returns>休憩時間のデータテーブル</returns>
        private DataTable GetConcatBreakTimeDT(string lineId, int breakNum)
        {
            // A breakNum of zero returns null, as in GetBreakTimeDT, and the grid is not read.
            if (breakNum == 0)
            {
                return null;
            }

            DataTable retDt = new DataTable();
            retDt.Columns.Add(new DataColumn("break_id"));
            retDt.Columns.Add(new DataColumn("break_start_time"));
            retDt.Columns.Add(new DataColumn("break_end_time"));

            DateTime defaultStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0).AddMinutes(1);
            DateTime defaultEndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0);
            // The source is the break grid's current DataTable instead of break_time_info. A null
            // data source counts as zero rows, so every entry becomes a default row.
            DataTable gridViewDt = (DataTable)this.gridControlPeriod.DataSource;
            int gridViewRowCount = gridViewDt == null || gridViewDt.Rows == null ? 0 : gridViewDt.Rows.Count;
            // When the grid has no more than breakNum rows, all of them are kept and the rest is
            // padded. For example, 2 grid rows and breakNum 4 give the two grid rows, then default
            // rows with break_id "3" and "4".
            if (gridViewRowCount <= breakNum)
            {
                if (gridViewDt != null && gridViewDt.Rows != null)
                {
                    foreach (DataRow dr in gridViewDt.Rows)
                    {
                        // ImportRow matches columns by name, so only the three break columns carry
                        // over. Grid break_ids and times keep their current values; unlike
                        // GetBreakTimeDT, they are neither renumbered nor padded.
                        retDt.ImportRow(dr);
                    }
                }

                for (int i = gridViewRowCount; i < breakNum; i++)
                {
                    var retRow = retDt.NewRow();
                    retRow["break_id"] = (i + 1).ToString();
                    retRow["break_start_time"] = defaultStartTime.ToString("HH:mm");
                    retRow["break_end_time"] = defaultEndTime.ToString("HH:mm");
                    retDt.Rows.Add(retRow);
                }
            }
            else
            {
                // When the grid has more rows than breakNum, only the first breakNum are copied in
                // grid order. For example, 5 rows and breakNum 3 keep rows 0–2, and later rows are
                // dropped.
                for (int i = 0; i < breakNum; i++)
                {
                    retDt.ImportRow(gridViewDt.Rows[i]);
                }
            }

            return retDt;
        }
    }
}

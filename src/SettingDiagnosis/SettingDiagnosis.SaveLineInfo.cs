/*
 * Saves the diagnosis settings of the focused line from the form's controls into the SQLite
 * settings database inside one transaction. SaveLineInfoTask inserts or updates the line_info row
 * depending on whether its line_id already exists. It then rewrites break_time_info from the
 * period grid, and rebuilds line_point_info from a fixed set of point ids plus ids tied to the
 * utility point, the production point and the break rows. It also adds missing
 * deterioration_thsh_info rows per ev_id and removes some when their source is switched off. Only
 * after a successful commit does it refresh the grid's line_name cell, call UpdateLastestVars and
 * write one action log entry per setting; it returns 0 on success and -1 on any failure.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Main;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region [The save method of data which is inserted in line_info table]
        /** 
         * The save method of the data which is inserted in line_info, break_time_info, line_point_info table.
         * @param        task : One shot task
         *				 userData : The data which uses in query.
         * @return       Result
        */
        private int SaveLineInfoTask(OneShotTask task, object[] userData)
        {
            // Shared by every line_point_info insert below, with five positional parameters in
            // order: line_id, point_id, point_name, point_unit, decimal_point. point_type is
            // always written as an empty string literal, so callers pass only the other five
            // values.
            const string insertLinePointInfoQuery = "INSERT INTO line_point_info\r\n                                                (line_id,\r\n                                                point_id,\r\n                                                point_name,\r\n                                                point_unit,\r\n                                                point_type,\r\n                                                decimal_point\r\n                                                ) VALUES (\r\n                                                ?,\r\n                                                ?,\r\n                                                ?,\r\n                                                ?,\r\n                                                '',\r\n                                                ?)";
            // Takes four positional parameters: line_id, ev_id, deterioration_id, thsh. Every call
            // below passes deterioration_id 1 and a null thsh, so new rows start with no threshold
            // set.
            const string insertDeteriorationThshInfoQuery = "INSERT INTO deterioration_thsh_info (\r\n                                                        line_id,\r\n                                                        ev_id,\r\n                                                        deterioration_id,\r\n                                                        thsh\r\n                                                        ) VALUES (\r\n                                                        ?,\r\n                                                        ?,\r\n                                                        ?,\r\n                                                        ?)";

            // Any exception inside this block reaches the catch at the end, which rolls back and
            // returns -1. That includes a DateTime.Parse or Convert.ToDateTime failure, an index
            // past the end of a split array, or a null EditValue.
            try
            {
                // Variables
                string[] energyPointItems = energyPointText.Text.Split(':')[0].Split('_');
                // Each point text keeps only what comes before its first ':' and splits that on
                // '_'. For example, "100_7:label" gives ["100","7"], and items [0] and [1] feed
                // the lowsystem id and id columns. Text without '_' yields a one-element array, so
                // reading [1] on the energy or production items throws and ends in the catch.
                string[] producePointItems = productionPointText.Text.Split(':')[0].Split('_');
                // An empty utility text splits into [""], whose Length is 1, so the Length == 2
                // checks below store NULL in util_lowsystem_id and util_id instead of indexing.
                string[] measurePointItems = measurePointTxt.Text.Split(':')[0].Split('_');
                // The stored type is "1" only when the combo value equals the METHOD1 constant;
                // any other value, including an empty one, stores "2".
                string eneThshType = eneThshCombo.EditValue.ToString() == Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 ? "1" : "2";
                // A read-only value box yields null, so ene_thsh_value is saved as NULL and the
                // log entry for it is null too.
                var eneThshValue = (eneThshValueTxt.ReadOnly) ? null : eneThshValueTxt.EditValue.ToString();
                // Same rule as the energy threshold: "1" only for the METHOD1 constant, otherwise
                // "2".
                string utilThshType = utilThshCombo.EditValue.ToString() == Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 ? "1" : "2";
                // Null when the utility value box is read-only, giving a NULL util_thsh_value.
                var utilThshValue = (utilThshValueTxt.ReadOnly) ? null : utilThshValueTxt.EditValue.ToString();
                // Transaction start
                SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart();

                // Execute query
                int result;

                // check exists line_id.
                DataTable cnt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(1) AS count FROM line_info WHERE line_id=?", _gridViewCurrentFocusLineId);
                // A null result from ExecuteQuery is treated as a failed read. It is rolled back
                // here and returns -1 directly, without passing through the catch.
                if (cnt == null)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                    return -1;
                }
                
                // A zero count means no row exists for this line_id, so it is inserted; any other
                // count updates it. Both branches write the same values, but their positional
                // parameters are in different orders, so a change to one must be mirrored in the
                // other at the right place. In both, a "DOP" prefix is stored as "3000".
                // Production columns are NULL when _productionPointTextEnable is false. p_setting
                // is "0" when the none-exists box is checked, else "1". Work times are HH:mm, or
                // NULL when their edit is read-only. shift_time is stored negated, e.g. "30"
                // becomes -30.
                if (cnt.Rows[0].Field<long>("count") == 0)
                {
                    // Case of not exists
                    result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("INSERT INTO line_info (\r\n                                            line_id,\r\n                                            line_name,\r\n                                            ene_lowsystem_id,\r\n                                            ene_id,\r\n                                            p_lowsystem_id,\r\n                                            p_id,\r\n                                            util_lowsystem_id,\r\n                                            util_id,\r\n                                            ene_thsh,\r\n                                            ene_thsh_value,\r\n                                            util_thsh,\r\n                                            util_thsh_value,\r\n                                            p_setting,\r\n                                            holiday_prdct_num,\r\n                                            startup_mask_time,\r\n                                            shutdowm_mask_time,\r\n                                            shift_time,\r\n                                            takt_time,\r\n                                            work_start_time,\r\n                                            work_end_time)\r\n                                            VALUES (\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ?,\r\n                                            ? * (-1),\r\n                                            ?,\r\n                                            ?,\r\n                                            ?\r\n                                            )",
                                                _gridViewCurrentFocusLineId,
                                                lineNameText.Text,
                                                energyPointItems[0] == "DOP" ? 3000.ToString() : energyPointItems[0],
                                                energyPointItems[1],
                                                _productionPointTextEnable == true ? (producePointItems[0] == "DOP" ? 3000.ToString() : producePointItems[0]) : null,
                                                _productionPointTextEnable == true ? producePointItems[1] : null,
                                                measurePointItems.Length == 2 ? (measurePointItems[0] == "DOP" ? 3000.ToString() : measurePointItems[0]) : null,
                                                measurePointItems.Length == 2 ? measurePointItems[1] : null,
                                                eneThshType,
                                                eneThshValue,
                                                utilThshType,
                                                utilThshValue,
                                                productNumNoneExistCheckEdit.Checked ? "0" : "1",
                                                 string.IsNullOrEmpty(holidayPrdcNumTxt.Text) ? null : holidayPrdcNumTxt.Text,
                                                startMaskTimeTxt.Text,
                                                shutDownMaskTimeTxt.Text,
                                                shiftTimeTxt.Text,
                                                string.IsNullOrEmpty(taktTimeTxt.Text) ? null : taktTimeTxt.Text,
                                                startupDateEdit.ReadOnly == false ? DateTime.Parse(startupDateEdit.EditValue.ToString()).ToString("HH:mm") : null,
                                                shutdownDateEdit.ReadOnly == false ? DateTime.Parse(shutdownDateEdit.EditValue.ToString()).ToString("HH:mm") : null
                                               );
                }
                else
                {
                    // Case of exists
                    result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("UPDATE line_info SET\r\n                                              line_name = ?,\r\n                                              ene_lowsystem_id =  ?,\r\n                                              ene_id =  ?,\r\n                                              p_setting =  ?,\r\n                                              p_lowsystem_id =  ?,\r\n                                              p_id =  ?,\r\n                                              work_start_time =  ?,\r\n                                              work_end_time = ?,\r\n                                              util_lowsystem_id =  ?,\r\n                                              util_id =  ?,\r\n                                              takt_time =  ?,\r\n                                              startup_mask_time = ?,\r\n                                              shutdowm_mask_time =  ?,\r\n                                              shift_time =  ? * (-1),\r\n                                              ene_thsh =  ?,\r\n                                              ene_thsh_value = ?,\r\n                                              util_thsh =  ?,\r\n                                              util_thsh_value =  ?,\r\n                                              holiday_prdct_num = ? \r\n                                              WHERE line_id = ?",
                                               lineNameText.Text,
                                               energyPointItems[0] == "DOP" ? 3000.ToString() : energyPointItems[0],
                                               energyPointItems[1],
                                               productNumNoneExistCheckEdit.Checked ? "0" : "1",
                                               _productionPointTextEnable == true ? (producePointItems[0] == "DOP" ? 3000.ToString() : producePointItems[0]) : null,
                                               _productionPointTextEnable == true ? producePointItems[1] : null,
                                               startupDateEdit.ReadOnly == false ? DateTime.Parse(startupDateEdit.EditValue.ToString()).ToString("HH:mm") : null,
                                               shutdownDateEdit.ReadOnly == false ? DateTime.Parse(shutdownDateEdit.EditValue.ToString()).ToString("HH:mm") : null,
                                               measurePointItems.Length == 2 ? (measurePointItems[0] == "DOP" ? 3000.ToString() : measurePointItems[0]) : null,
                                               measurePointItems.Length == 2 ? measurePointItems[1] : null,
                                                string.IsNullOrEmpty(taktTimeTxt.Text) ? null : taktTimeTxt.Text,
                                                startMaskTimeTxt.Text,
                                                shutDownMaskTimeTxt.Text,
                                                shiftTimeTxt.Text,
                                                 eneThshType, 
                                                 eneThshValue, 
                                                 utilThshType, 
                                                 utilThshValue, 
                                                 string.IsNullOrEmpty(holidayPrdcNumTxt.Text) ? null : holidayPrdcNumTxt.Text,
                                                 _gridViewCurrentFocusLineId);
                }
                
                // A negative affected-row count is treated as failure. Throwing routes it to the
                // catch so the line_info write is rolled back with everything else.
                if (result < 0)
                {
                    // The exception carries no message; it only serves to reach the rollback path.
                    throw new SQLiteException();
                }
                // Delete query
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM break_time_info WHERE line_id = ?",
                                            _gridViewCurrentFocusLineId);
                // Registered datasource in gridcontrol
                DataTable tableDataSourceOfBreakTime = gridControlPeriod.DataSource as DataTable;

                // Get the row count
                int tableRowCount = tableDataSourceOfBreakTime == null ? 0 : tableDataSourceOfBreakTime.Rows.Count;

                // Variables
                int recordNo = 0;

                // These six values hold the HH:mm start and end of grid rows 0, 1 and 2. A pair
                // stays empty when its row is missing or either of its times is blank. They decide
                // whether point ids 14 to 19 are written and which break log entries appear after
                // commit.
                var breakTime1StartValue = string.Empty;
                var breakTime1EndValue = string.Empty;
                var breakTime2StartValue = string.Empty;
                var breakTime2EndValue = string.Empty;
                var breakTime3StartValue = string.Empty;
                var breakTime3EndValue = string.Empty;
                // Execute Insert
                if (tableRowCount > 0)
                {
                    // Every grid row is visited, and each row with both times is inserted with
                    // break_id rowIndex + 1. For example, if rows 0 and 2 are filled and row 1 is
                    // blank, break_ids 1 and 3 are written and the second pair stays empty. Rows
                    // past the third are inserted but not kept in the six values.
                    for (int rowIndex = 0; rowIndex < tableRowCount; rowIndex++)
                    {
                        // The cell is converted to text, parsed with Convert.ToDateTime and
                        // reformatted as HH:mm, so a cell holding a full date-time keeps only its
                        // clock part. A blank cell gives "", and an unparsable one throws into the
                        // catch.
                        string breaktimestart = tableDataSourceOfBreakTime.Rows[rowIndex] != null && !String.IsNullOrEmpty(tableDataSourceOfBreakTime.Rows[rowIndex]["break_start_time"].ToString()) ? Convert.ToDateTime(tableDataSourceOfBreakTime.Rows[rowIndex]["break_start_time"].ToString()).ToString("HH:mm") : "";
                        string breaktimeend = tableDataSourceOfBreakTime.Rows[rowIndex] != null && !String.IsNullOrEmpty(tableDataSourceOfBreakTime.Rows[rowIndex]["break_end_time"].ToString()) ? Convert.ToDateTime(tableDataSourceOfBreakTime.Rows[rowIndex]["break_end_time"].ToString()).ToString("HH:mm") : "";

                        // A row with only one of its two times is skipped entirely: it is neither
                        // inserted nor tracked.
                        if (!String.IsNullOrEmpty(breaktimestart) && !String.IsNullOrEmpty(breaktimeend))
                        {
                            if (rowIndex == 0)
                            {
                                breakTime1StartValue = breaktimestart;
                                breakTime1EndValue = breaktimeend;
                            }
                            if (rowIndex == 1)
                            {
                                breakTime2StartValue = breaktimestart;
                                breakTime2EndValue = breaktimeend;
                            }
                            if (rowIndex == 2)
                            {
                                breakTime3StartValue = breaktimestart;
                                breakTime3EndValue = breaktimeend;
                            }

                            // break_id is 1-based and follows the grid position, not the count of
                            // rows actually written.
                            int breakInsertResult = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("INSERT INTO break_time_info (line_id, break_id, break_start_time, break_end_time) values(?,?,?,?)",
                                               _gridViewCurrentFocusLineId,
                                               rowIndex + 1,
                                               breaktimestart,
                                               breaktimeend);
                            // As with line_info, a negative count aborts through the catch and
                            // undoes every earlier write.
                            if (breakInsertResult < 0)
                            {
                                throw new SQLiteException();
                            }
                            recordNo += breakInsertResult;
                        }
                    }
                }
                
                // Delete query
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery("DELETE FROM line_point_info WHERE line_id = ?",
                                            _gridViewCurrentFocusLineId);
                // line_point_info for the line is cleared and rebuilt on every save. Point ids 1,
                // 2 and 10 are always written, with 1 and 2 using the minutes unit and decimal
                // point "0".
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                    _gridViewCurrentFocusLineId,
                    1,
                    Common.ConstantAI.LSTG01_OTHR_POINT1,
                    Common.ConstantAI.LSTG01_MSG_MINUTES,
                    "0");

                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                    _gridViewCurrentFocusLineId,
                     2,
                    Common.ConstantAI.LSTG01_OTHR_POINT2,
                    Common.ConstantAI.LSTG01_MSG_MINUTES,
                    "0");

                // Point 10 takes its unit from _energyPointItem, or an empty string when that
                // field is null, and its decimal point from _energyNum.
                SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                    _gridViewCurrentFocusLineId,
                     10,
                    Common.ConstantAI.LSTG01_OTHR_POINT10,
                    _energyPointItem ?? "",
                    _energyNum);
                // Stays false when the utility point text is empty. That also blocks point ids 3,
                // 4, 11, 13, 15, 17 and 19 and the ev_id 3 and 4 inserts below.
                bool _breaktimepoint = false;
                if (!string.IsNullOrEmpty(measurePointTxt.Text))
                {
                    // Split always returns at least one element, so Count() > 0 holds and the flag
                    // becomes true whenever the utility text is non-empty.
                    _breaktimepoint = measurePointTxt.Text.Split(':').Count() > 0 ? true : false;
                    if (_breaktimepoint)
                    {
                        // Point ids 3 and 4 use the minutes unit with decimal point "0", like ids
                        // 1 and 2.
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                            _gridViewCurrentFocusLineId,
                             3,
                            Common.ConstantAI.LSTG01_OTHR_POINT3,
                            Common.ConstantAI.LSTG01_MSG_MINUTES,
                            "0");
                    }
                    if (_breaktimepoint)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                         _gridViewCurrentFocusLineId,
                          4,
                         Common.ConstantAI.LSTG01_OTHR_POINT4,
                         Common.ConstantAI.LSTG01_MSG_MINUTES,
                         "0");
                    }
                    if (_breaktimepoint)
                    {
                        // Point 11 takes its unit from _validitem, or "" when it is null, and its
                        // decimal point from _validNum.
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                           _gridViewCurrentFocusLineId,
                            11,
                           Common.ConstantAI.LSTG01_OTHR_POINT11,
                           _validitem ?? "",
                           _validNum);
                    }
                }

                // As with the utility flag, the Split count is always above zero, so
                // hasProductionPoint ends up equal to productNumExistCheckEdit.Checked. It also
                // decides the ev_id 5 and 6 inserts later.
                bool hasProductionPoint = false;
                if (productNumExistCheckEdit.Checked)
                {
                    hasProductionPoint = productionPointText.Text.Split(':').Count() > 0 ? true : false;
                    if (hasProductionPoint)
                    {
                        // Point 5 is stored with unit "%" and decimal point "1".
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                            _gridViewCurrentFocusLineId,
                             5,
                            Common.ConstantAI.LSTG01_OTHR_POINT5,
                            "%",
                            "1");
                    }
                    if (hasProductionPoint)
                    {
                        string _qtpro = "";
                        // The unit for point 6 is "energy/production" when either field is
                        // non-empty. For example, "kWh" and "pcs" give "kWh/pcs", while "kWh" with
                        // a null production item gives "kWh/". When both are empty the unit stays
                        // "".
                        if (!(string.IsNullOrEmpty(_energyPointItem)) || !(string.IsNullOrEmpty(_produceNumItem)))
                        {
                            _qtpro += string.Format("{0}/{1}", _energyPointItem, _produceNumItem);
                        }
                        // Point 6 is written with decimal point "5".
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                            _gridViewCurrentFocusLineId,
                             6,
                            Common.ConstantAI.LSTG01_OTHR_POINT6,
                            _qtpro ?? "",
                            "5");
                    }
                }
                // True whenever the period grid has a DataSource with at least one row, even if no
                // row had both times and no break_time_info row was written. A DataSource that is
                // not a DataTable makes the cast throw into the catch.
                bool doppointchk = false;
                object breaktimeLv2check = gridControlPeriod.DataSource;
                if (breaktimeLv2check != null)
                {
                    doppointchk = ((DataTable)breaktimeLv2check).Rows.Count > 0 ? true : false;
                }
                if (doppointchk)
                {
                    // Point 12 uses the energy unit and number, like point 10.
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                        _gridViewCurrentFocusLineId,
                         12,
                        Common.ConstantAI.LSTG01_OTHR_POINT12,
                        _energyPointItem ?? "",
                        _energyNum);
                }
                // The non-short-circuit & on two bools gives the same result as &&. Point 13 needs
                // both grid rows and a utility point.
                if (doppointchk & _breaktimepoint)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                       _gridViewCurrentFocusLineId,
                        13,
                       Common.ConstantAI.LSTG01_OTHR_POINT13,
                       _validitem ?? "",
                       _validNum);
                }

                // Point ids 14 and 15 follow the first break pair, 16 and 17 the second, and 18
                // and 19 the third. Even ids use the energy unit and number. Odd ids use the
                // validity unit and number, and are written only when a utility point is set.
                if (!string.IsNullOrEmpty(breakTime1StartValue) && !string.IsNullOrEmpty(breakTime1EndValue))
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                        _gridViewCurrentFocusLineId,
                         14,
                        Common.ConstantAI.LSTG01_OTHR_POINT14,
                        _energyPointItem ?? "",
                        _energyNum);
                }
                if ((!string.IsNullOrEmpty(breakTime1StartValue) && !string.IsNullOrEmpty(breakTime1EndValue)) & _breaktimepoint)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                       _gridViewCurrentFocusLineId,
                        15,
                       Common.ConstantAI.LSTG01_OTHR_POINT15,
                       _validitem ?? "",
                       _validNum);
                }

                if (!string.IsNullOrEmpty(breakTime2StartValue) && !string.IsNullOrEmpty(breakTime2EndValue))
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                        _gridViewCurrentFocusLineId,
                         16,
                        Common.ConstantAI.LSTG01_OTHR_POINT16,
                        _energyPointItem ?? "",
                        _energyNum);
                }
                if ((!string.IsNullOrEmpty(breakTime2StartValue) && !string.IsNullOrEmpty(breakTime2EndValue)) & _breaktimepoint)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                       _gridViewCurrentFocusLineId,
                        17,
                       Common.ConstantAI.LSTG01_OTHR_POINT17,
                       _validitem ?? "",
                       _validNum);
                }

                if (!string.IsNullOrEmpty(breakTime3StartValue) && !string.IsNullOrEmpty(breakTime3EndValue))
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                        _gridViewCurrentFocusLineId,
                         18,
                        Common.ConstantAI.LSTG01_OTHR_POINT18,
                        _energyPointItem ?? "",
                        _energyNum);
                }
                if ((!string.IsNullOrEmpty(breakTime3StartValue) && !string.IsNullOrEmpty(breakTime3EndValue)) & _breaktimepoint)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertLinePointInfoQuery,
                       _gridViewCurrentFocusLineId,
                        19,
                       Common.ConstantAI.LSTG01_OTHR_POINT19,
                       _validitem ?? "",
                       _validNum);
                }

                // For ev_id 1 and 2, a deterioration row is added only when none exists yet for
                // this line. Existing rows, with whatever thsh they hold, are left untouched by a
                // save. The count is read from the first cell of the first row and parsed as int.
                DataTable countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 1);

                // Unlike the line_info check, a null count result here throws, so the rollback
                // happens in the catch.
                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                        _gridViewCurrentFocusLineId,
                        1,
                        1, null);
                }

                // Same check-and-insert for ev_id 2.
                countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 2);

                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                        _gridViewCurrentFocusLineId,
                        2,
                        1, null);
                }

                // ev_id 5 follows the production point. A missing row is added only when the
                // production point is set. An existing row is deleted when the none-exists box is
                // checked. In any other combination the table is left as it is.
                countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 5);

                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    if (hasProductionPoint)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                        _gridViewCurrentFocusLineId,
                        5,
                        1, null);
                    }
                }
                else
                {
                    if (productNumNoneExistCheckEdit.Checked)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("DELETE \r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 5);
                    }
                }
                // ev_id 6 applies the same production-point rule as ev_id 5.
                countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 6);

                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    if (hasProductionPoint)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                        _gridViewCurrentFocusLineId,
                        6,
                        1, null);
                    }
                }
                else
                {
                    if (productNumNoneExistCheckEdit.Checked)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("DELETE \r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 6);
                    }
                }
                // ev_id 3 follows the utility point. A missing row is added when the utility text
                // is non-empty, and an existing one is deleted when that text is empty.
                countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 3);

                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    if (_breaktimepoint)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                            _gridViewCurrentFocusLineId,
                            3,
                            1, null);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(measurePointTxt.Text))
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("DELETE \r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 3);
                    }
                }
                // ev_id 4 applies the same utility-point rule as ev_id 3.
                countKokenInfoRecords = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("SELECT COUNT(*)\r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 4);

                if (countKokenInfoRecords == null)
                {
                    throw new SQLiteException();
                }

                if (int.Parse(countKokenInfoRecords.Rows[0][0].ToString()) == 0)
                {
                    if (_breaktimepoint)
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(insertDeteriorationThshInfoQuery,
                            _gridViewCurrentFocusLineId,
                            4,
                            1, null);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(measurePointTxt.Text))
                    {
                        SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery("DELETE \r\n                                                           FROM   deterioration_thsh_info\r\n                                                           WHERE  line_id = ?\r\n                                                           AND    ev_id = ?", _gridViewCurrentFocusLineId, 4);
                    }
                }
                //Commit
                if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                {
                    // A failed commit is rolled back here, and the method returns -1 without
                    // updating the grid or writing logs.
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                    return -1;
                }

                // Change the value to the line name column
                diagnosisTargetDataGridView.SetRowCellValue(_gridViewCurrentFocusRowHandle, "line_name", lineNameText.Text);

                // Runs only after the commit has succeeded and the grid's line_name cell has been
                // refreshed.
                UpdateLastestVars();
                // for log
                var lastUpdate = DateTime.Now;
                // All entries share one lastUpdate timestamp, so a single save logs under one
                // time. Each label constant has ASCII ':' and full-width '：' trimmed from both
                // ends before use.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, ConstantAI.ENELOS01_CTRL_DIAGNOSIS_TARGET, lineNameText.Text);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_ENE_POINT.Trim(new[] { ':', '：' }), energyPointText.Text);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_EXIST.Trim(new[] { ':', '：' }), productNumExistCheckEdit.Checked ? Common.Constant.DASHBOARD_PANEL_DISPLAY_YES_TEXT : Common.Constant.DASHBOARD_PANEL_DISPLAY_NO_TEXT);
                // The production point text is logged only when the exists box is checked;
                // otherwise the value is null.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_PRODUCTION_QUANTITY_POINT_NOT_EXIST.Trim(new[] { ':', '：' }), productNumExistCheckEdit.Checked ? productionPointText.Text : null);
                // Start and end work times are logged only when the production exists box is
                // unchecked. They are read from the date edits and formatted as HH:mm, whether or
                // not those edits were read-only at save time.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_START_WORK_TIME.Trim(new[] { ':', '：' }), productNumExistCheckEdit.Checked ? null : DateTime.Parse(startupDateEdit.EditValue.ToString()).ToString("HH:mm"));
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_END_WORK_TIME.Trim(new[] { ':', '：' }), productNumExistCheckEdit.Checked ? null : DateTime.Parse(shutdownDateEdit.EditValue.ToString()).ToString("HH:mm"));
                // An empty utility text is logged as null rather than an empty string.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_UTILITY_POINT.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(measurePointTxt.Text) ? null : measurePointTxt.Text);
                // The break count comes from the combo's raw value, not from the number of grid
                // rows actually saved.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_CNT.Trim(new[] { ':', '：' }), comboBoxEdit_duringNum.EditValue.ToString());
                // Only the first three grid rows are logged, and only when their times were
                // non-empty, so skipped or later rows leave no break entries.
                if (!string.IsNullOrEmpty(breakTime1StartValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_START_1.Trim(new[] { ':', '：' }), breakTime1StartValue);
                }
                if (!string.IsNullOrEmpty(breakTime1EndValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_END_1.Trim(new[] { ':', '：' }), breakTime1EndValue);
                }
                if (!string.IsNullOrEmpty(breakTime2StartValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_START_2.Trim(new[] { ':', '：' }), breakTime2StartValue);
                }
                if (!string.IsNullOrEmpty(breakTime2EndValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_END_2.Trim(new[] { ':', '：' }), breakTime2EndValue);
                }
                if (!string.IsNullOrEmpty(breakTime3StartValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_START_3.Trim(new[] { ':', '：' }), breakTime3StartValue);
                }
                if (!string.IsNullOrEmpty(breakTime3EndValue))
                {
                    DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_BREAKTIME_END_3.Trim(new[] { ':', '：' }), breakTime3EndValue);
                }
                // Takt, mask and shift values are logged as typed. The shift time appears here
                // un-negated, unlike the value stored in line_info.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_TACT_TIME.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(taktTimeTxt.Text) ? null : taktTimeTxt.Text);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_AFTER.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(startMaskTimeTxt.Text) ? null : startMaskTimeTxt.Text);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_PRODUCTION_MASTER_BEFORE.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(shutDownMaskTimeTxt.Text) ? null : shutDownMaskTimeTxt.Text);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_PRODUCTION_DESCRIPTION.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(shiftTimeTxt.Text) ? null : shiftTimeTxt.Text);
                // Each threshold is logged twice under the same label: first the combo's text,
                // then the entered value, which is null when the box was read-only.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(eneThshCombo.EditValue.ToString()) ? null : eneThshCombo.EditValue.ToString());
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE.Trim(new[] { ':', '：' }), eneThshValue);
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(utilThshCombo.EditValue.ToString()) ? null : utilThshCombo.EditValue.ToString());
                // The utility threshold value follows the same rule as the energy one: null when
                // its box was read-only.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL.Trim(new[] { ':', '：' }), utilThshValue);
                // An empty holiday production number is logged as null, matching the NULL stored
                // in line_info.
                DiagnosisActionLogManagement.Instance.AddLog(_gridViewCurrentFocusLineId, lastUpdate, Common.ConstantAI.LSTG_CTRL_GROUPMENU_DIAGNOSIS_TARGET, Common.ConstantAI.LSTG01_CTRL_NON_WORKING_DAY.Trim(new[] { ':', '：' }), string.IsNullOrEmpty(holidayPrdcNumTxt.Text) ? null : holidayPrdcNumTxt.Text);
            }
            catch (Exception)
            {
                //Rollback
                SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                // Every write since TransactionStart is undone, so a failure leaves the previous
                // settings for this line in place.
                return -1;
            }
            // 0 is returned only after the commit, the grid update and all log entries have
            // finished without an exception.
            return 0;
        }

        #endregion
    }
}

/*
 * Loads the focused line's settings from the diagnosis settings database into the editor controls,
 * and keeps each loaded value in a private field as a snapshot. IsChangePageLineData later
 * compares those snapshots with the controls' current state to detect unsaved edits, so
 * UpdateLineInfoPageData has to run first for a line. The table-change handlers filter on the
 * changed table's name and use BeginInvoke to queue the tree reload and the point-text refresh on
 * the UI thread. Helpers look up display names for measurement points, build a fixed-size line
 * list, size the break-time grid and cancel a pending line deletion.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;

namespace EdgeApp.SettingDiagnosis
{
    public partial class SettingDiagnosis : DevExpress.XtraEditors.XtraUserControl
    {
        #region Method


        /// <summary>
        /// ライン情報添削画面データを更新
        /// Update the line information deletion screen data
        /// </summary>
        private void UpdateLineInfoPageData(string table)
        {
            // Only a change to line_info reloads the page; any other table name leaves the
            // controls and snapshots as they are.
            if(table != "line_info")
            {
                return;
            }

            DataTable dtLineInfo = new DataTable();

            // The line is chosen by _gridViewCurrentFocusLineId. If the query throws, an error
            // message is shown and the method returns before any control or snapshot is touched.
            try
            {
                //ライン情報を取得
                //Access line information
                dtLineInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT	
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
	                                              WHERE line_id = ?",
                                                  _gridViewCurrentFocusLineId);


            }
            catch (Exception ex)
            {
                //DB接続エラー
                //DB connection error
                Common.AppUtils.ShowErrorMessage(Common.ConstantAI.LSTG01_MSG_DB_ERROR);
                return;
            }

            //該当するライン情報がある場合
            //If there is corresponding line information
            if (dtLineInfo != null && dtLineInfo.Rows.Count > 0)
            {
                //エネルギー計測点ID
                //Energy measurement point ID
                long energylowSyestemId = (dtLineInfo.Rows[0]).Field<long>("ene_lowsystem_id");
                // The energy IDs are read as non-nullable long, so this branch expects both
                // columns to be filled. The production and utility IDs below are read as long? and
                // may be null.
                long energyId = (dtLineInfo.Rows[0]).Field<long>("ene_id");
                Models.PointInfo energyPointInfo = new Models.PointInfo((int)energylowSyestemId, (int)energyId);
                // The formatted text goes both to the text box and to _energyPointTxt.
                // IsChangePageLineData compares only the part before the first ':', so later name
                // refreshes are not counted as edits.
                _energyPointTxt = energyPointInfo.ToString();
                energyPointText.Text = _energyPointTxt;
                _energyPointItem = energyPointInfo.Unit;
                _energyNum = energyPointInfo.DecimalPoint;

                //生産数計測点ID
                if (int.Parse(dtLineInfo.Rows[0]["p_setting"].ToString()) == 1)
                {
                    //生産数あり
                    //Number of production
                    long? productionLowSystemId = (dtLineInfo.Rows[0]).Field<long?>("p_lowsystem_id");
                    // This branch runs only when p_setting parses to 1, and int.Parse throws if
                    // the column is empty. The point is resolved only when both IDs are present;
                    // otherwise the text is cleared and _produceNumItem keeps its previous value.
                    long? productionId = (dtLineInfo.Rows[0]).Field<long?>("p_id");

                    if (productionLowSystemId != null && productionId != null)
                    {
                        Models.PointInfo produceNumPoint = new Models.PointInfo((int)productionLowSystemId, (int)productionId);
                        _productionPointTxt = produceNumPoint.ToString();
                        _produceNumItem = produceNumPoint.Unit;
                    }
                    else
                    {
                        _productionPointTxt = string.Empty;
                    }


                    productionPointText.Text = _productionPointTxt;

                }
                else
                {
                    //生産数なし
                    //no production
                    _plowSystemId = "";
                    // With no production setting, the production IDs and the displayed point are
                    // cleared so that no point from a previously shown line remains.
                    _pId = "";
                    _productionPointTxt = "";
                    productionPointText.Text = _productionPointTxt;
                }

                //評価点計測点名
                //Evaluated point measurement point name
                long? utillowSystemId = (dtLineInfo.Rows[0]).Field<long?>("util_lowsystem_id");
                long? utilId = (dtLineInfo.Rows[0]).Field<long?>("util_id");
                // Same rule as for production: both utility IDs must be non-null to resolve the
                // point. If either is missing, the text is emptied and _validitem and _validNum
                // are left unchanged.
                if (utillowSystemId != null && utilId != null)
                {
                    Models.PointInfo grotilityPoint = new Models.PointInfo((int)utillowSystemId, (int)utilId);

                    _utilDes = grotilityPoint.ToString();
                    _validitem = grotilityPoint.Unit;
                    _validNum = grotilityPoint.DecimalPoint;

                }
                else
                {
                    _utilDes = string.Empty;
                }
                measurePointTxt.Text = _utilDes;

                lineNameText.EditValue = dtLineInfo.Rows[0]["line_name"].ToString();
                // The snapshot is read back from EditValue after assignment, so it holds exactly
                // what the editor shows, and the later comparison with lineNameText.Text starts
                // out equal.
                _lineNameText = lineNameText.EditValue.ToString();

                //稼動開始時刻
                //Operation start time
                DateTime startupDefaultTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayStart, 0, 0).AddMinutes(1);
                // When work_start_time is empty, the default is today at SystemSettings.DayStart
                // plus one minute. For example, DayStart 8 gives "08:01". A stored value is used
                // as-is, without reformatting.
                if (dtLineInfo.Rows[0]["work_start_time"] != null && !string.IsNullOrEmpty(dtLineInfo.Rows[0]["work_start_time"].ToString()))
                {
                    _startupDateEdit = dtLineInfo.Rows[0]["work_start_time"].ToString();
                    startupDateEdit.EditValue = _startupDateEdit;
                }
                else
                {
                    _startupDateEdit = startupDefaultTime.ToString("HH:mm");
                    startupDateEdit.EditValue = _startupDateEdit;
                }

                //稼働終了時刻
                //Operation end time
                DateTime shutdownDefaultTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, SystemSettings.Instance.DayEnd, 0, 0);
                // The end default uses DayEnd with no added minute, so DayEnd 17 gives "17:00".
                // IsChangePageLineData reformats the editor value to HH:mm, so a stored value in
                // another format reads as a change.
                if (dtLineInfo.Rows[0]["work_end_time"] != null && !string.IsNullOrEmpty(dtLineInfo.Rows[0]["work_end_time"].ToString()))
                {
                    _shutdownDateEdit = dtLineInfo.Rows[0]["work_end_time"].ToString();
                    shutdownDateEdit.EditValue = _shutdownDateEdit;
                }
                else
                {
                    _shutdownDateEdit = shutdownDefaultTime.ToString("HH:mm");
                    shutdownDateEdit.EditValue = _shutdownDateEdit;
                }

                _taktTime = dtLineInfo.Rows[0]["takt_time"].ToString();
                taktTimeTxt.Text = dtLineInfo.Rows[0]["takt_time"].ToString();
                _startupMaskTime = dtLineInfo.Rows[0]["startup_mask_time"].ToString();
                startMaskTimeTxt.EditValue = dtLineInfo.Rows[0]["startup_mask_time"].ToString();
                _shutDownMaskTime = dtLineInfo.Rows[0]["shutdowm_mask_time"].ToString();
                shutDownMaskTimeTxt.EditValue = dtLineInfo.Rows[0]["shutdowm_mask_time"].ToString();
                // shift_time is shown with its sign flipped, so a stored 30 appears as "-30". The
                // column must hold an integer, or int.Parse throws and the rest of the page is not
                // filled.
                _shiftTime = (int.Parse(dtLineInfo.Rows[0]["shift_time"].ToString()) * -1).ToString();
                shiftTimeTxt.EditValue = (int.Parse(dtLineInfo.Rows[0]["shift_time"].ToString()) * -1).ToString();
                _eneThshValue = dtLineInfo.Rows[0]["ene_thsh_value"].ToString();
                if (_eneThshValue != null && !string.IsNullOrEmpty(_eneThshValue))
                {
                    _eneThshValue = String.Format("{0:0.#####}", Convert.ToDouble(_eneThshValue));
                }
                eneThshValueTxt.EditValue = _eneThshValue;
                _utilThshValue = dtLineInfo.Rows[0]["util_thsh_value"].ToString();
                if (_utilThshValue != null && !string.IsNullOrEmpty(_utilThshValue))
                {
                    _utilThshValue = String.Format("{0:0.#####}", Convert.ToDouble(_utilThshValue));
                }
                utilThshValueTxt.EditValue = _utilThshValue;
                _holidayPrdctNum = dtLineInfo.Rows[0]["holiday_prdct_num"].ToString();
                holidayPrdcNumTxt.EditValue = dtLineInfo.Rows[0]["holiday_prdct_num"].ToString();
                // Only the exact text "1" selects METHOD1. Any other value, including an empty
                // one, selects METHOD2, and the same mapping applies to util_thsh below.
                _eneThsh = dtLineInfo.Rows[0]["ene_thsh"].ToString() == "1" ? Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 : Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2;
                eneThshCombo.EditValue = dtLineInfo.Rows[0]["ene_thsh"].ToString() == "1" ? Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD1 : Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_ENE_METHOD2;
                _utilThsh = dtLineInfo.Rows[0]["util_thsh"].ToString() == "1" ? Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 : Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2;
                utilThshCombo.EditValue = dtLineInfo.Rows[0]["util_thsh"].ToString() == "1" ? Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD1 : Common.ConstantAI.LSTG01_CTRL_STOP_ELECTRIC_UTIL_METHOD2;
                _pSetting = dtLineInfo.Rows[0]["p_setting"].ToString();

                //生産数あり
                //Number of production
                if (dtLineInfo.Rows[0]["p_setting"].ToString() == "1")
                {
                    // With production counting, the production point is editable and the two check
                    // boxes are set as a pair that excludes each other.
                    _productionPointTextEnable = true;
                    productionPointText.Enabled = true;
                    _productNumExistCheckEditChecked = true;
                    productNumExistCheckEdit.Checked = true;
                    _productNumNoneExistCheckEditChecked = false;
                    productNumNoneExistCheckEdit.Checked = false;
                    // The start and end editors are locked while the flags are set to true.
                    // IsChangePageLineData compares these flags against ReadOnly, not Enabled, so
                    // they effectively record the ReadOnly state.
                    _startupDateEditEnable = true;
                    startupDateEdit.Enabled = false;
                    startupDateEdit.ReadOnly = true;
                    _shutdownDateEditEnable = true;
                    shutdownDateEdit.Enabled = false;
                    shutdownDateEdit.ReadOnly = true;
                    // The sync button is disabled here and enabled in the other branch, always the
                    // opposite of the editors' ReadOnly state.
                    _syncDiagnosisTimeButtonEnable = false;
                    syncDiagnosisTimeButton.Enabled = false;
                }
                else
                {
                    //生産数なし
                    //No number of production
                    _productionPointTextEnable = false;
                    // Without production counting, the start and end times become editable and the
                    // flags record ReadOnly as false. The production IDs and text are cleared
                    // again so both paths leave the same empty state.
                    productionPointText.Enabled = false;
                    _productNumExistCheckEditChecked = false;
                    productNumExistCheckEdit.Checked = false;
                    _productNumNoneExistCheckEditChecked = true;
                    productNumNoneExistCheckEdit.Checked = true;
                    _startupDateEditEnable = false;
                    startupDateEdit.Enabled = true;
                    startupDateEdit.ReadOnly = false;
                    _shutdownDateEditEnable = false;
                    shutdownDateEdit.Enabled = true;
                    shutdownDateEdit.ReadOnly = false;
                    _syncDiagnosisTimeButtonEnable = true;
                    syncDiagnosisTimeButton.Enabled = true;
                    _plowSystemId = "";
                    _pId = "";
                    _productionPointTxt = "";
                    productionPointText.Text = _productionPointTxt;
                }

                //削除ボタン有効
                //Delete button enable
                lineDeleteButton.Enabled = true;


                #region 休止時間

                //break_id
                string sqlBreakId = @"SELECT
                                                   MAX(break_id)
                                                   FROM break_time_info
                                                   WHERE line_id = ?";
                // The highest break_id for the line sets how many break periods the combo and the
                // grid show.
                DataTable dtNid = new DataTable();
                try
                {
                    dtNid = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(sqlBreakId, _gridViewCurrentFocusLineId);
                }
                catch (Exception ex)
                {
                    //DB接続エラー
                    //DB connection error
                    Common.AppUtils.ShowErrorMessage(Common.ConstantAI.LSTG01_MSG_DB_ERROR);
                    // A failed query returns after the line fields are already filled, so the
                    // break grid keeps its previous data and snapshot.
                    return;
                }
                // maxBreakId stays 0 when there are no rows, when MAX returns NULL for a line
                // without breaks, or when the text does not parse. For example, a stored maximum
                // of 3 gives 3.
                int maxBreakId = 0;
                if (dtNid != null && dtNid.Rows.Count > 0 && int.TryParse(dtNid.Rows[0][0].ToString(), out maxBreakId))
                {
                    maxBreakId = int.Parse(dtNid.Rows[0][0].ToString());
                }
                comboBoxEdit_duringNum.EditValue = maxBreakId.ToString();
                comboBoxEdit_duringNum.RefreshEditValue();
                // The same number serves as both the combo's text value and its item index, so
                // item positions are read as break counts starting at 0.
                comboBoxEdit_duringNum.SelectedIndex = maxBreakId;

                //休止時間情報テーブルを取得する
               DataTable dtBreakTime =  GetBreakTimeDT(_gridViewCurrentFocusLineId, maxBreakId);
                if (dtBreakTime != null)
                {
                    // Clone copies only the schema and ImportRow copies each row into the new
                    // table. The snapshot is therefore separate from the table bound to the grid,
                    // and edits in the grid do not change it.
                    _gridviewPeriodSource = dtBreakTime.Clone();
                    _gridviewPeriodSource.Clear();
                    foreach (DataRow dr in dtBreakTime.Rows)
                    {
                        _gridviewPeriodSource.ImportRow(dr);
                    }
                    // The grid is bound to the original table, not to the snapshot.
                    // IsChangePageLineData reads it back through the view's DataView.Table and
                    // compares it to _gridviewPeriodSource.
                    gridControlPeriod.DataSource = dtBreakTime;
                    this.gridControlPeriod.RefreshDataSource();
                }
                else
                {
                    // With no break table, the snapshot and the data source are both null. The
                    // null checks in IsChangePageLineData treat that as no change.
                    _gridviewPeriodSource = dtBreakTime;
                    gridControlPeriod.DataSource = dtBreakTime;
                }
                #endregion
            }
        }

        /// <summary>
        /// システムツリー表更新
        ///System tree table update
        /// </summary>
        private void UpdateSystemTreeData(string table)
        {
            // Changes to point_info, point_group_member or system_info affect the
            // measurement-point tree; any other table is ignored here.
            if(table != "point_info" && table != "point_group_member" && table != "system_info")
            {
                return;
            }
            // BeginInvoke posts both calls to the control's thread in this order and does not
            // wait. The tree reload is async void, so the point-text refresh can run before the
            // new tree data is bound.
            this.BeginInvoke(new updateTableDelegate(UpdateTreeData),table);
            this.BeginInvoke(new updateTableDelegate(UpdatePointInfo), table);
        }


        /// <summary>
        /// 運転情報ポイント情報ツリー表更新
        /// Operation information Update the point information tree table
        /// </summary>
        private void UpdateOperationTreeData(string table)
        {
            // Operation-point changes trigger the same two queued refreshes as the system tables.
            if (table != "d_operation_point_info")
            {
                return;
            }
            this.BeginInvoke(new updateTableDelegate(UpdateTreeData) , table);
            this.BeginInvoke(new updateTableDelegate(UpdatePointInfo), table);
        }


        private void UpdateTreeData(string table)
        {
            
            // The name check covers the tables accepted by both UpdateSystemTreeData and
            // UpdateOperationTreeData.
            if(table == "d_operation_point_info" || table == "point_info" || table == "point_group_member" || table == "system_info")
            {
                this.InitializePointTreeList(measurePointTreeList);
            }
        }


        /// <summary>
        /// システムツリー表更新
        /// System tree table update
        /// </summary>
        private void UpdatePointInfo(string table)
        {
            // true の場合、ライン名が未入力
            // If true, the line name is empty
            bool lineScreenFlg = string.IsNullOrEmpty(lineNameText.Text);


            // Each displayed point is rebuilt from the ID before the first ':', so a renamed point
            // or a changed unit in the database shows up. The snapshots are updated only when a
            // line name is entered, and a point that fails to resolve (IsError) keeps its old
            // text.
            if (!string.IsNullOrEmpty(energyPointText.Text))
            {
                // Text such as "5_7: name[unit]" is cut at the first ':', and only the ID part is
                // passed to PointInfo.
                Models.PointInfo energyPoint = new Models.PointInfo(energyPointText.Text.Split(new char[] { ':' })[0]);
                if (!energyPoint.IsError)
                {
                    energyPointText.Text = energyPoint.ToString();
                    if (!lineScreenFlg)//画面表示用
                    {
                        _energyPointTxt = energyPointText.Text;
                        _energyPointItem = energyPoint.Unit;
                        _energyNum = energyPoint.DecimalPoint;
                    }
                }
            }

            if (!string.IsNullOrEmpty(productionPointText.Text))
            {
                // Same refresh for the production point. Only the unit is cached here because no
                // decimal-point field exists for production.
                Models.PointInfo productionPoint = new Models.PointInfo(productionPointText.Text.Split(new char[] { ':' })[0]);
                if (!productionPoint.IsError)
                {
                    productionPointText.Text = productionPoint.ToString();
                    if (!lineScreenFlg)//画面表示用
                    {
                        _productionPointTxt = productionPointText.Text;
                        _produceNumItem = productionPoint.Unit;
                    }
                }
            }

            if (!string.IsNullOrEmpty(measurePointTxt.Text))
            {
                // Same refresh for the evaluation point. Its unit and decimal places go to
                // _validitem and _validNum, the fields also set in UpdateLineInfoPageData.
                Models.PointInfo measurePointInfo = new Models.PointInfo(measurePointTxt.Text.Split(new char[] { ':' })[0]);
                if (!measurePointInfo.IsError) 
                {
                    measurePointTxt.Text = measurePointInfo.ToString();
                    if (!lineScreenFlg)//画面表示用                        
                    {
                        _utilDes = measurePointTxt.Text;
                        _validitem = measurePointInfo.Unit;

                        _validNum = measurePointInfo.DecimalPoint;
                    }

                }

            }
        }

        /// <summary>
        /// 計測点ポイント情報を取得
        /// Get measurement point information
        /// </summary>
        private string GetPointName(string source)
        {

            // The source is expected as "<lowSystem>_<point>: ..." and empty input gives null.
            if (string.IsNullOrEmpty(source)) { return null; }

            string strLowSystemId = (source.Split(new char[] { '_' }))[0];
            string strTagName = "DOP";
            int dopLowSystemId = 3000;
            // The "DOP" tag in the low-system part maps to 3000, so "DOP_12: ..." looks up
            // operation point 12 and "5_7: ..." looks up low system 5, point 7.
            string replace = strLowSystemId.Replace(strTagName, dopLowSystemId.ToString());
            int lowSystemId = 0;
            // A parsed 0 returns null. Text that does not parse leaves lowSystemId at 0 and the
            // lookup below still runs.
            if (int.TryParse(replace, out lowSystemId))
            {
                if (lowSystemId == 0)
                {
                    return null;
                }
            }

            // The point ID is the second '_'-separated segment up to the first ':'. Without a '_'
            // it is empty, pointid stays 0, and the query runs with 0.
            string strPointId = (source.Split(new char[] { '_' })).Length > 1 ? (source.Split(new char[] { '_' }))[1].Split(new char[] { ':' })[0] : "";
            int pointid = 0;
            if (int.TryParse(strPointId, out pointid))
            {
                if (pointid == 0)
                {
                    return null;
                }
            }

            DataTable dt = new DataTable();
            // Operation points are read from d_operation_point_info in the diagnosis database, and
            // all other points from point_info in the settings database by both IDs. This method
            // has no try/catch, so query errors reach the caller.
            if(lowSystemId == 3000)
            {
                dt = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT point_id
                                                        , point_name
                                                        , point_unit
                                                        , point_type
                                                        , operation
                                                        , decimal_point
                                                        FROM d_operation_point_info		
                                                        WHERE point_id = ?"
                                     , pointid);
            }
            else
            {
                dt = SQLiteDBAccess.SettingInstance.ExecuteQuery(@"SELECT *		
                                                                FROM point_info		
                                                                WHERE low_system_id = ?		
                                                                AND point_id = ?"
                                    , lowSystemId, pointid);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                string pointName = dt.Rows[0]["point_name"].ToString();
                string pointUnit = dt.Rows[0]["point_unit"].ToString();
                string strLineId = source.Split(new char[] { ':' })[0];

                // The result keeps the source text before the first ':' and adds the current name
                // and unit. For example, "5_7: old" with name Press and unit kWh gives "5_7:
                // Press[kWh]".
                return strLineId + ": " + pointName + "[" + pointUnit + "]";
            }

            return null;

        }

        /// <summary>
        /// ライン情報テーブルから最大ライン数分のデータを取得する
        /// Get the maximum number of lines of data from the line information table
        /// </summary>
        /// <returns></returns>
        private DataTable GetLineinfoTable(int maxNum = 50)
        {
            // The returned table always has just the line_id and line_name columns, both untyped,
            // so the values are stored as strings.
            DataTable lineInfotable = new DataTable();
            lineInfotable.Columns.Add(new DataColumn("line_id"));
            lineInfotable.Columns.Add(new DataColumn("line_name"));

            DataTable dtLineInfo = new DataTable();
            try { 
                 dtLineInfo = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT
	                                        line_id
	                                       ,line_name
                                           FROM line_info
                                           ORDER BY line_id");
            }
            catch (Exception ex)
            {
                //DB接続エラー
                //DB connection error
                Common.AppUtils.ShowErrorMessage(Common.ConstantAI.LSTG01_MSG_DB_ERROR);
                // On a database error the caller gets the two columns but no rows, not the padded
                // list.
                return lineInfotable;
            }

            for (int i = 0; i < maxNum; i++)
            {
                DataRow row = lineInfotable.NewRow();

                bool flg = false;
                if (dtLineInfo != null && dtLineInfo.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtLineInfo.Rows)
                    {
                        // IDs are matched as text, so a stored line_id matches only when its
                        // string form equals the decimal row number.
                        if (dr["line_id"].ToString() == (i + 1).ToString())
                        {
                            row["line_id"] = dr["line_id"].ToString();
                            row["line_name"] = dr["line_name"].ToString();
                            flg = true;
                            break;
                        }
                    }
                }

                if (!flg)
                {
                    row["line_id"] = (i + 1).ToString();
                    row["line_name"] = string.Empty;
                }

                lineInfotable.Rows.Add(row);
            }

            return lineInfotable;
        }

        /// <summary>
        /// ページ移動時データ変更方式
        /// Data change method when moving pages
        /// </summary>
        /// <returns>true:変更有/False:変更なし</returns>
        private bool IsChangePageLineData()
        {
            bool dataChange = false;

            //ライン名
            //Line name
            if ((_lineNameText ?? "") != lineNameText.Text)
            {
                // Checks stop at the first difference, so the order below only sets which check
                // ends the scan.
                dataChange = true;
                return dataChange;
            }

            //エネルギー計測点
            //Energy measurement point
            if ((_energyPointTxt ?? "").Split(new char[] { ':' })[0] != (energyPointText.Text.Split(new char[] { ':' })[0]))
            {
                // Only the part before ':' is compared, so a point whose name or unit was
                // refreshed by UpdatePointInfo still counts as unchanged.
                dataChange = true;
                return dataChange;
            }

            //生産数計測点
            //Production measurement point
            if ((_productionPointTxt ?? "").Split(new char[] { ':' })[0] != (productionPointText.Text.Split(new char[] { ':' })[0]))
            {
                dataChange = true;
                return dataChange;
            }

            //稼動開始時刻
            //Operation start time
            if (productNumNoneExistCheckEdit.Checked)
            {
                // The times count only when the no-production option is checked, because otherwise
                // the editors are locked. EditValue is reparsed and formatted as HH:mm, and
                // DateTime.Parse throws if the editor holds non-time text.
                if ((_startupDateEdit ?? "") != DateTime.Parse(startupDateEdit.EditValue.ToString()).ToString("HH:mm"))
                {
                    dataChange = true;
                    return dataChange;
                }
            }


            //稼働終了時刻
            //Operation end time
            if (productNumNoneExistCheckEdit.Checked)
            {
                if ((_shutdownDateEdit ?? "") != DateTime.Parse(shutdownDateEdit.EditValue.ToString()).ToString("HH:mm"))
                {
                    dataChange = true;
                    return dataChange;
                }
            }


            //評価点計測点
            //Evaluation point measurement point
            if ((_utilDes ?? "").Split(new char[] { ':' })[0] != ((measurePointTxt.Text ?? "")).Split(new char[] { ':' })[0])
            {
                dataChange = true;
                return dataChange;
            }

            //タクトタイム
            //Takt time
            if ((_taktTime ?? "") != taktTimeTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //点検マスク(1)
            //Inspection mask (1)
            if ((_startupMaskTime ?? "") != startMaskTimeTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //点検マスク(2)
            //Inspection mask (2)
            if ((_shutDownMaskTime ?? "") != shutDownMaskTimeTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //シフト
            //Shift
            if ((_shiftTime ?? "") != shiftTimeTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //電力停止しきい値
            //Power stop threshold
            if ((_eneThshValue ?? "") != eneThshValueTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //評価点停止しきい値
            //Evaluation point stop threshold
            if ((_utilThshValue ?? "") != utilThshValueTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //休日の生産数
            //Production on holidays
            if ((_holidayPrdctNum ?? "") != holidayPrdcNumTxt.Text)
            {
                dataChange = true;
                return dataChange;
            }

            //シート番号（電力稼動判定方法）
            //Sheet number (power operation judgment method)
            if ((_eneThsh ?? "") != eneThshCombo.EditValue.ToString())
            {
                // EditValue must be non-null here, or ToString throws. UpdateLineInfoPageData sets
                // it for every loaded line.
                dataChange = true;
                return dataChange;
            }

            //条件スケール番号（評価点稼動判定方法）
            //Condition scale number (evaluation point operation judgment method)
            if ((_utilThsh ?? "") != utilThshCombo.EditValue.ToString())
            {
                dataChange = true;
                return dataChange;
            }

            //生産数有無
            //Presence or absence of production
            if (_productionPointTextEnable != productionPointText.Enabled)
            {
                // The production on/off state is checked through several controls, so a toggle is
                // detected even if the point text is unchanged.
                dataChange = true;
                return dataChange;
            }

            if (_productNumExistCheckEditChecked != productNumExistCheckEdit.Checked)
            {
                dataChange = true;
                return dataChange;
            }

            if (_productNumNoneExistCheckEditChecked != productNumNoneExistCheckEdit.Checked)
            {
                dataChange = true;
                return dataChange;
            }

            // The flags are compared with ReadOnly, matching how UpdateLineInfoPageData sets them:
            // true when locked in production mode, false when editable.
            if (_startupDateEditEnable != startupDateEdit.ReadOnly)
            {
                dataChange = true;
                return dataChange;
            }

            if (_shutdownDateEditEnable != shutdownDateEdit.ReadOnly)
            {
                dataChange = true;
                return dataChange;
            }

            if (_syncDiagnosisTimeButtonEnable != syncDiagnosisTimeButton.Enabled)
            {
                dataChange = true;
                return dataChange;
            }

            //グリッドデータ
            //Grid data
            DataTable dt = null;
            if (gridViewPeriod.DataSource == null)
            {
                dt = null;
            }
            else
            {
                // The grid view's DataSource is cast to a DataView, and its Table is the one bound
                // in UpdateLineInfoPageData. A source of any other type makes the cast throw.
                dt = ((System.Data.DataView)gridViewPeriod.DataSource).Table;
            }

            // Both null counts as no change. When only one side is null, it counts as a change if
            // the other side has rows, so two empty states are equal.
            if (dt == null && _gridviewPeriodSource == null)
            {
                dataChange = false;
                return dataChange;
            }

            if (dt == null)
            {
                dataChange = _gridviewPeriodSource.Rows.Count > 0;
                return dataChange;
            }
            if (_gridviewPeriodSource == null)
            {
                dataChange = dt.Rows.Count > 0;
                return dataChange;
            }

            if (dt != null)
            {
                if (dt.Rows.Count != _gridviewPeriodSource.Rows.Count)
                {
                    dataChange = true;
                    return dataChange;
                }

                // Rows are compared by position, and only the break start and end columns are
                // checked. An empty time on either side counts as a change.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string gridviewPeriodSource_break_start_time_source = _gridviewPeriodSource.Rows[j]["break_start_time"] == null ? "" : _gridviewPeriodSource.Rows[j]["break_start_time"].ToString();
                    string dt_break_start_time_source = dt.Rows[j]["break_start_time"] == null ? "" : dt.Rows[j]["break_start_time"].ToString();
                    if (string.IsNullOrEmpty(gridviewPeriodSource_break_start_time_source) || string.IsNullOrEmpty(dt_break_start_time_source))
                    {
                        dataChange = true;
                        return dataChange;
                    }
                    // Both sides are normalised with ToShortTimeString, so "09:00" and "9:00:00"
                    // compare equal, while a different minute does not.
                    var switchSource = DateTime.Parse(gridviewPeriodSource_break_start_time_source).ToShortTimeString();
                    var switchdt = DateTime.Parse(dt_break_start_time_source).ToShortTimeString();
                    if (switchSource != switchdt)
                    {
                        dataChange = true;
                        return dataChange;
                    }

                    string gridviewPeriodSource_break_end_time_source = _gridviewPeriodSource.Rows[j]["break_end_time"] == null ? "" : _gridviewPeriodSource.Rows[j]["break_end_time"].ToString();
                    string dt_break_end_time_source = dt.Rows[j]["break_end_time"] == null ? "" : dt.Rows[j]["break_end_time"].ToString();
                    if (string.IsNullOrEmpty(gridviewPeriodSource_break_end_time_source) || string.IsNullOrEmpty(dt_break_end_time_source))
                    {
                        dataChange = true;
                        return dataChange;
                    }
                    var switchSourceEnd = DateTime.Parse(gridviewPeriodSource_break_end_time_source).ToShortTimeString();
                    var switchdtEnd = DateTime.Parse(dt_break_end_time_source).ToShortTimeString();
                    if (switchSourceEnd != switchdtEnd)
                    {
                        dataChange = true;
                        return dataChange;
                    }

                }
            }

            return dataChange;
        }


        /// <summary>
        /// 休止時間グリッドコントロールの表示変更
        /// Change the display of the rest time grid control
        /// </summary>
        private void RePaintGridCellHelight()
        {
            // A null source or zero rows hides the grid and its headers. This cast expects a
            // DataTable as the grid control's DataSource.
            if ((gridControlPeriod.DataSource == null ? 0 : ((DataTable)this.gridControlPeriod.DataSource).Rows.Count) == 0)
            {
                gridControlPeriod.Visible = false;
                gridViewPeriod.OptionsView.ShowColumnHeaders = false;
            }
            else
            {
                gridControlPeriod.Visible = true;
                gridViewPeriod.OptionsView.ShowColumnHeaders = true;
            }
            //グリッドコントロールの高さを再計算
            //Recalculate the height of the grid control
            int height = gridViewPeriod.GetViewInfo().CalcRealViewHeight(new Rectangle(0, 1, int.MaxValue, int.MaxValue), true);

            // The view height is computed for an unbounded rectangle, so the control is sized to
            // show every row without scrolling.
            gridControlPeriod.Height = height;
        }

        /// <summary>
        /// ライン情報明細データを保存する
        /// Save line information details data
        /// </summary>
        /// <returns></returns>
        private bool SaveLineInfoDetailData()
        {
            bool retYkbn = false;
            // Saving goes through the Save button handler with null sender and args. The method
            // returns false in every case, whatever the handler does.
            saveButtonFromLineinfo_Click(null, null);

            return retYkbn;
        }

        /// <summary>
        /// 計測点のツリーリスト初期化
        /// </summary>
        /// <param name="treeList"></param>
        /// 
        private async void InitializePointTreeList(DevExpress.XtraTreeList.TreeList treeList)
        {
            // Point types are displayed through the custom PointTypeFormatter instead of their raw
            // values.
            typeColumn.Format.Format = new Models.PointTypeFormatter();
            typeColumn.Format.FormatType = FormatType.Custom;

            this.nameColumn.Caption = Common.Constant.POINT_NAME;
            this.typeColumn.Caption = Common.Constant.POINT_TYPE;
            this.unitColumn.Caption = Common.Constant.POINT_UNIT;

            // As async void, this method returns to its caller at the first await, and the tree is
            // filled later on the UI context.
            await UpdatePointTreeList(treeList);
        }

        /// <summary>
        /// 電力計測点ツリーリストの内容更新
        /// </summary>
        /// <param name="treeList"></param>
        private async Task UpdatePointTreeList(DevExpress.XtraTreeList.TreeList treeList)
        {
            // 計測点一覧取得
            if (await _treeModel.LoadPointList(false, true))
            {
                //--
                //-- 小システムツリーリ表示データ               
                //--
                DataRow[] dataRows = _treeModel.DataSource.AsEnumerable().
                                     Where(x => IsVisiblePoint(x)).
                                     ToArray();

                // When loading succeeds, only rows that pass IsVisiblePoint are kept. If none
                // pass, a dummy table carrying the no-point message replaces the list so the tree
                // is not empty.
                if (dataRows.Length > 0)
                {
                    this._lowSystemTreeDataSource = dataRows.CopyToDataTable<DataRow>();
                }
                else
                {
                    this._lowSystemTreeDataSource = Models.PointTreeModel.CreateDummyTable(Common.Constant.ERRMSG_NOPOINT);
                }

                this.typeColumn.Visible = true;
                this.unitColumn.Visible = true;
            }
            else
            {
                // When loading fails, the type and unit columns are hidden and the model's
                // DataSource is shown unfiltered.
                this.typeColumn.Visible = false;
                this.unitColumn.Visible = false;
                _lowSystemTreeDataSource = _treeModel.DataSource;
            }

            //--
            //-- 計測点グループ一覧取得
            //--
            await _groupTreeModel.LoadGroupList();

            // 計測点グループをデフォルト
            treeCombo.SelectedIndex = 0;

            // The group selector is reset to its first entry, and the data is bound to
            // measurePointTreeList.
            measurePointTreeList.DataSource = this._lowSystemTreeDataSource;
        }

        /// <summary>
        /// 表示対象の計測点判定
        /// </summary>
        /// <param name="row"></param>
        private bool IsVisiblePoint(DataRow row)
        {
            long parentId = System.Convert.ToInt64(row["PARENTID"]);
            long id = System.Convert.ToInt64(row["ID"]);
            // A row is visible when its parent or its own ID is 1..999 or exactly 3000. For
            // example, parent 5 is shown, ID 3000 is shown, and parent 1200 with ID 1205 is
            // hidden.
            if((0 < parentId && parentId < 1000) 
                || parentId == 3000)
            {
                return true;
            }
            if ((0 < id && id < 1000) 
                || id == 3000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dialog　キャセルボタン処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void CancelDelete(object obj, EventArgs args)
        {
            // Only a DeleteLineInfo task that exists and has not started running is marked
            // canceled, and only then does the progress panel show the cancel message. A task that
            // is already running goes on.
            var task = EdgeApp.Main.Scheduler.Instance.GetTask("DeleteLineInfo");
            if (task != null)
            {
                //  Check task is executing
                if (task.IsExecuting == false)
                {
                    //  Cancel
                    task.IsCanceled = true;
                    Common.AppUtils.ChangeProgressWaitPanel(this, null, null, Common.Constant.DATA_CANCEL_MESSAGE);
                }
            }
        }
        #endregion
    }
}

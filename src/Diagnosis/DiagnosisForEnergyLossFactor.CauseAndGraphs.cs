using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using System;
using EdgeApp.Main;
using EdgeApp.Common;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.Collections.Generic;
using EdgeApp.Cause;
using EdgeApp.Models;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using static EdgeApp.Main.EdgeScheduler;

namespace EdgeApp.Diagnosis
{
    /// <summary>
    /// エネルギーロス結果画面クラス
    /// </summary>
    public partial class DiagnosisForEnergyLossFactor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ダッシュボード登録ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void dashboardRegisterButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the panel ID and name are final by the time ChoiceResult is
            // read.
            DiagnosisPanelSave frm = new DiagnosisPanelSave();
            frm.ShowDialog();

            // Anything other than "OK" means the user cancelled, and the database is not touched.
            if ("OK".Equals(frm.ChoiceResult))
            {
                try
                {
                    // The transaction is opened on the UI thread before the background task
                    // starts, so every panel write in DashboradRunRegistration commits or rolls
                    // back as a single unit.
                    if(!SQLiteDBAccess.DiagnosisSettingInstance.TransactionStart())
                    {
                        // E-NK-08-002
                        AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                        return;
                    }

                    OneShotTask task = new OneShotTask();
                    AppUtils.ShowWaitPanel(this);
                    // The panel ID and name go through userData in this order;
                    // DashboradRunRegistration reads them back by position 0 and 1.
                    int result = await task.Start("DiagnosisForEnergyLossFactor", DashboradRunRegistration, new object[] { frm.PanelID, frm.PanelName });
                    AppUtils.HideWaitPanel(this);

                    // 0 means the panel row and every ranking row were written. -1 means one of
                    // the statements reported no affected rows or a failure.
                    if (result == 0)
                    {
                        // If Commit fails, the method returns after showing the error and does not
                        // call RollBack.
                        if (!SQLiteDBAccess.DiagnosisSettingInstance.Commit())
                        {
                            // E-NK-08-002
                            AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                            return;
                        }
                    }
                    else if (result == -1)
                    {
                        // Undoes the panel_data change together with any ranking rows already
                        // deleted or inserted, so the panel never keeps a header without its
                        // ranking.
                        SQLiteDBAccess.DiagnosisSettingInstance.RollBack();

                        // E-NK-08-002
                        AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                    }
                }
                catch (Exception)
                {
                    // E-NK-08-002
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                    // Reached when the task itself throws. The same rollback applies.
                    SQLiteDBAccess.DiagnosisSettingInstance.RollBack();
                }
            }
        }

        /// <summary>
        /// ダッシュボードへコントロールを登録
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userData"></param>
        /// <returns></returns>
        int DashboradRunRegistration(OneShotTask task, object[] userData)
        {
            // userData[0] is the panel ID and userData[1] is the title, matching the array built
            // in dashboardRegisterButton_Click.
            string panelID = Convert.ToString(userData[0]);
            string gpanelName = Convert.ToString(userData[1]);

            // If a row with this ID already exists, it is updated in place, so saving twice under
            // one ID keeps a single panel.
            DataTable panelDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT * from panel_data where id = ? ", new object[] { panelID });
            // Holds the affected-row count from ExecuteNonQuery. Any value of 0 or less is treated
            // as failure further down.
            int result = 0;
            // The UPDATE and INSERT branches write the same columns. Type 12 marks the panel kind,
            // and the line, dates and event type are the ones this screen was opened with.
            if (panelDataTable.Rows.Count > 0)
            {
                // ダッシュボードに登録
                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    @"UPDATE panel_data
                                                        SET type = ? ,
                                                        update_datetime = ? ,
                                                        title = ? ,
                                                        line_id = ? ,
                                                        original_from_date = ? ,
                                                        original_to_date = ? ,
                                                        factor_evtype = ?
                                                        WHERE 
                                                        id = ?", new object[]
                                                                                {
                                                                                // 型
                                                                                12,
                                                                                // 更新日時
                                                                                System.DateTime.Now.ToString(DATETIME_FORMAT_YMDHMS),
                                                                                // タイトル
                                                                                gpanelName,
                                                                                // 診断範囲ライン名
                                                                                lineId,
                                                                                // 原単位分析対象日FROM
                                                                                originalFrom,
                                                                                // 原単位分析対象日TO
                                                                                originalTo,
                                                                                // 診断対象イベント種別
                                                                                evId,
                                                                                //ID
                                                                                panelID,
                                                                                });
            }
            else
            {
                // ダッシュボードに登録
                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    @"INSERT INTO panel_data (
                                                        id,
                                                        type,
                                                        update_datetime,
                                                        title,
                                                        line_id,
                                                        original_from_date,
                                                        original_to_date,
                                                        factor_evtype
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                                        {
                                                                        // ID
                                                                        panelID,
                                                                        // 型
                                                                        12,
                                                                        // 更新日時
                                                                        System.DateTime.Now.ToString(DATETIME_FORMAT_YMDHMS),
                                                                        // タイトル
                                                                        gpanelName,
                                                                        // 診断範囲ライン名
                                                                        lineId,
                                                                        // 原単位分析対象日FROM
                                                                        originalFrom,
                                                                        // 原単位分析対象日TO
                                                                        originalTo,
                                                                        // 診断対象イベント種別
                                                                        evId,
                                                                        });
            }
            // If the header row was not written, the method stops before touching the ranking
            // table.
            if (result <= 0)
                return -1;

            // マッピング削除
            result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(@"DELETE FROM panel_data_ranking WHERE id=?", new object[] { panelID });
            // Deleting zero rows is normal for a new panel, so only -1 counts as failure here. The
            // rows are cleared first so the panel ends up with exactly the grid's current rows.
            if (result == -1)
            {
                return -1;
            }
            // One ranking row is written per grid row, in grid order. It stores the rank, cause
            // id, detail id and the improvement text.
            for (int i = 0; i < this.diagnosisResultTable.Rows.Count; i++)
            {
                result = 0;
                // マッピング登録
                String rnkKey = this.diagnosisResultTable.Rows[i]["no"].ToString();
                result = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteNonQuery(
                    @"INSERT INTO panel_data_ranking (
                                                        id,
                                                        lossenergy_rank,
                                                        factor_original_rank_cat,
                                                        factor_original_rank_det,
                                                        factor_original_rank_kaizen
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                                        {
                                                                        // ID
                                                                        panelID,
                                                                        rnkKey,
                                                                        // キーID
                                                                        this.diagnosisResultTable.Rows[i]["cat"].ToString(),
                                                                        // 値
                                                                        this.diagnosisResultTable.Rows[i]["det"].ToString(),
                                                                        this.diagnosisResultTable.Rows[i]["improvement"],
                                                                        });
                // Any insert that affects no row aborts the whole save. The caller then rolls
                // back, which also restores the deleted rows.
                if (result <= 0)
                    return -1;
            }
            // 0 is the only value the caller commits on.
            return 0;
        }

        /// <summary>
        /// 表示ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayButton_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Row handle to focus afterwards. IsFindBeforeSelRow may replace it with the
            // previously selected row.
            int row = 0;
            // With no result rows there is nothing to reload or focus.
            if (this.diagnosisResultTable.Rows.Count == 0)
            {
                return;
            }
            // Buttons[0] and Buttons[1] act as a toggle pair. Whichever button was pressed is
            // hidden, and the other stays visible.
            if (displayButton.Properties.Buttons[0].Visible)
            {
                // 画面サイズ設定
                if (this.Height < (this.formHeight * 1.05))
                {
                    // The form is grown to 105% of its load-time height before the longer list is
                    // shown. Example: formHeight 600 gives Height 630.
                    this.Height = Convert.ToInt32(Math.Ceiling(this.formHeight * 1.05));
                }

                // false and true choose between the two list views that the toggle switches
                // between.
                SetDataEnergyLossFactor(false);
            }
            else
            {
                SetDataEnergyLossFactor(true);
            }
            // Reloading the list resets the rate cells, so ratings the user already chose are
            // copied back. Rate 2 is the unrated state and is not copied.
            for (int i = 0; i < this.diagnosisResultTable.Rows.Count; i++)
            {
                // Rows in diagnosisResultTable and grid rows are matched by index, which assumes
                // the grid shows them in the same order.
                int rate = Convert.ToInt32(this.diagnosisResultTable.Rows[i]["rate"]);
                if (rate != 2)
                {
                    this.energyLossGridView.SetRowCellValue(i, this.rateColumn, rate);
                }
            }
            this.displayButton.Properties.Buttons[0].Visible = true;
            this.displayButton.Properties.Buttons[1].Visible = true;
            e.Button.Visible = false;
            // Returns true when the previously selected row was found, and writes its handle into
            // row.
            bool result = IsFindBeforeSelRow(ref row);
            // The handler is detached so that setting FocusedRowHandle does not redraw the graph
            // twice.
            this.energyLossGridView.FocusedRowChanged -= energyLossGridView_FocusedRowChanged;
            this.energyLossGridView.FocusedRowHandle = row;
            this.energyLossGridView.FocusedRowChanged += energyLossGridView_FocusedRowChanged;
            // If no previous row was found, the labels and graph still have to be refreshed for
            // row 0, so the handler is invoked by hand.
            if (!result)
            {
                energyLossGridView_FocusedRowChanged(this.energyLossGridView, new FocusedRowChangedEventArgs(row, row));
            }

            // breRank remembers the focused row's rank number so the same cause can be refocused
            // after the next reload.
            breRank = this.energyLossGridView.GetRowCellValue(row, this.noColumn) == null ? "" : this.energyLossGridView.GetRowCellValue(row, this.noColumn).ToString().Trim();
        }

        /// <summary>
        /// 診断結果を保存
        /// </summary>
        /// <param name="task"></param>
        /// <param name="userdata"></param>
        private int saveResultInfo(OneShotTask task, object[] userdata)
        {
            // Starts at 1 so that a grid where every row is rate 2 returns 1, not 0. The caller
            // commits only on 0.
            int result = 1;
            try {
                // Each row updates the learned score for its own cause. Rate 0 means the user
                // confirmed this cause to improve and rate 1 means they rejected it; any other
                // rate changes nothing.
                for (int i = 0; i < diagnosisResultTable.Rows.Count; i++)
                {


                    // "no" is the row's rank in the diagnosis result, starting at 1. The point
                    // formulas below use neighbouring ranks.
                    int currentIdx = Convert.ToInt32(diagnosisResultTable.Rows[i]["no"]);
                    int cat = Convert.ToInt32(diagnosisResultTable.Rows[i]["cat"]);
                    string det = Convert.ToString(diagnosisResultTable.Rows[i]["det"]);
                    int rate = Convert.ToInt32(diagnosisResultTable.Rows[i]["rate"]);
                    // beforIdx and postIdx default to the current rank and are only changed when a
                    // neighbour rank is needed.
                    int beforIdx = currentIdx;
                    int postIdx = currentIdx;
                    decimal postPoint = 0.0m;
                    bool isUpdate = true;
                    // The stored point defaults to 1 when the cause has no row yet, which makes
                    // the multiplications below neutral.
                    decimal tmpRnk = decimal.One;
                    decimal tmpSubRnk = decimal.One;
                    // Confirmed cause: update user_fbpA_data, which holds one point per line,
                    // event type and cause.
                    if (rate == 0)
                    {
                        // 一つ前の原因のポイント
                        decimal beforePoint = 0.0m;
                        //ポイント取得(最新)
                        DataTable pointDataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT 
                                                    point 
                                                    FROM user_fbpA_data 
                                                    WHERE 
                                                    line_id =? AND 
                                                    ev_type =? AND 
                                                    cause_id = ? ",
                                                    new object[] {
                                                        lineId,
                                                        evId,
                                                        cat
                                                    });

                        // Only the first matching row is read, so one row per line, event type and
                        // cause is assumed.
                        if (pointDataTable != null && pointDataTable.Rows.Count > 0)
                        {
                            // Example: a stored point of 2.5 becomes tmpRnk = 2.5 for the formulas
                            // below.
                            tmpRnk = Convert.ToDecimal(pointDataTable.Rows[0]["point"]);
                        }


                        // The top-ranked cause is scaled by POINTA_INIT rather than by a ratio,
                        // because it has no higher-ranked neighbour.
                        if (currentIdx == 1)
                        {
                            // A cause seen for the first time starts at POINTA_INIT instead of
                            // being scaled.
                            if (pointDataTable == null || pointDataTable.Rows.Count == 0)
                            {
                                //登録
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                        @"INSERT INTO user_fbpA_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                        {
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            POINTA_INIT
                                                        });
                            }
                            else
                            {
                                //1位の場合、0.001×取得したポイント
                                decimal tmp = (Math.Round(POINTA_INIT * tmpRnk, 3, MidpointRounding.AwayFromZero));
                                //操作対象占有率超過
                                if (tmp > Convert.ToDecimal(999999999999.999))
                                {
                                    // All point writes are clamped to ±999999999999.999, which is
                                    // 12 integer digits and 3 decimals, the same precision as the
                                    // rounding to 3 places.
                                    tmp = Convert.ToDecimal(999999999999.999);
                                }
                                //操作対象占有率値下回り 
                                if (tmp < Convert.ToDecimal(-999999999999.999))
                                {
                                    tmp = Convert.ToDecimal(-999999999999.999);
                                }
                                //更新
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                            @"UPDATE user_fbpA_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ?"
                                                        , new object[]
                                                        {
                                                            tmp,
                                                            lineId,
                                                            evId,
                                                            cat
                                                        });
                            }
                        }
                        else
                        {
                            //対象原因のポイントを取得
                            postPoint = calcPoint(currentIdx);

                            // For the first grid row there is no previous row, so beforePoint
                            // stays 0. With no cause to compare with (beforePoint 0), or no cause at
                            // this rank in the re-run diagnosis (postPoint 0), the point is scaled by
                            // POINTA_INIT as for the top-ranked cause.
                            if (i > 0)
                            {
                                //現原因の一つ前の原因取得
                                beforIdx = Convert.ToInt32(diagnosisResultTable.Rows[i - 1]["no"]);
                                beforePoint = calcPoint(beforIdx);
                            }
                            // 取得したポイント* 一つ前の原因との対象ポイント/ターゲットの原因とのポイント
                            decimal tmp = beforePoint == 0 || postPoint == 0 ? Math.Round(POINTA_INIT * tmpRnk, 3, MidpointRounding.AwayFromZero)
                                : (Math.Round((tmpRnk * beforePoint) / postPoint, 3, MidpointRounding.AwayFromZero));
                            //操作対象占有率超過
                            if (tmp > Convert.ToDecimal(999999999999.999))
                            {
                                tmp = Convert.ToDecimal(999999999999.999);
                            }
                            //操作対象占有率値下回り 
                            if (tmp < Convert.ToDecimal(-999999999999.999))
                            {
                                tmp = Convert.ToDecimal(-999999999999.999);
                            }
                            // Without a stored point, the computed value is inserted directly.
                            // Since tmpRnk defaulted to 1, that value is beforePoint / postPoint
                            // (or POINTA_INIT).
                            if (pointDataTable == null || pointDataTable.Rows.Count == 0)
                            {
                                //登録
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                        @"INSERT INTO user_fbpA_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                        {
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            tmp
                                                        });
                            }
                            else
                            {
                                // When catCheckTable records this cause as the one held at this
                                // rank, the stored point is only ever raised and never lowered.
                                if (checkIsMaxPoint(currentIdx, cat))
                                {
                                    decimal hisCatPoint = (decimal)0;
                                    //ポイント取得(最新)
                                    DataTable seledataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT 
                                                    point 
                                                    FROM user_fbpA_data 
                                                    WHERE 
                                                    line_id =? AND 
                                                    ev_type =? AND 
                                                    cause_id = ? ",
                                                    new object[] {
                                                        lineId,
                                                        evId,
                                                        cat
                                                    });
                                    // The row already exists here, because this branch runs only
                                    // when pointDataTable had a row.
                                    if (seledataTable != null)
                                    {
                                        hisCatPoint = Convert.ToDecimal(seledataTable.Rows[0]["point"]);
                                    }
                                    // If the new value is not higher, nothing is written. result
                                    // is set to 1 so this row still counts as success.
                                    if (tmp > hisCatPoint)
                                    {
                                        //更新
                                        result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                            @"UPDATE user_fbpA_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ?"
                                                        , new object[]
                                                        {
                                                            tmp,
                                                            lineId,
                                                            evId,
                                                            cat
                                                        });
                                    }
                                    else
                                    {
                                        result = 1;
                                    }
                                }
                                else
                                {
                                    //更新
                                    result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                            @"UPDATE user_fbpA_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ?"
                                                        , new object[]
                                                        {
                                                            tmp,
                                                            lineId,
                                                            evId,
                                                            cat
                                                        });
                                }

                            }

                        }
                        // A failed write stops the loop immediately and returns that code. Rows
                        // processed earlier are left to the caller's rollback.
                        if (result <= 0)
                            return result;
                        
                        //アクションログ感改善結果報告
                        if (isUpdate)
                        {
                            // A log entry is written per confirmed cause. It uses the grid's
                            // display names, not the ids.
                            ActionLogManagement.Instance.AddLog(System.DateTime.Now, ConstantAI.ENELOS08_LOG_ENELOS_UPDATE,
                            string.Format(ConstantAI.ENELOS08_LOG_LINEID_EVID, diagnosisTargetNameLbl.Text, this.perspectivePageGroupLbl.Text),
                            string.Format(ConstantAI.ENELOS08_LOG_ENELOS_RATE_OK, this.diagnosisResultTable.Rows[i]["category"], this.diagnosisResultTable.Rows[i]["details"]));
                        }
                    }
                    else if (rate == 1)
                    {
                        //T/Nポイント取得があるか(同じ計算区分IDか)
                        bool isNeedUpdate = false;
                        // Cause ids above 50 refer to entries in possible_cause_info under
                        // cause_id minus 50. Example: cat 53 is looked up as 3.
                        if (cat > 50)
                        {
                            DataTable catDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT 
                                                    divid_method 
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    divid_method = 1 AND
                                                    line_id =? AND 
                                                    cause_id =? ",
                                                    new object[] {
                                                    lineId, 
                                                    cat - 50
                                                    });
                            // A manual-calculation entry means the rejected detail's point is
                            // updated.
                            if (catDataTable.Rows.Count > 0)
                            {
                                isNeedUpdate = true;
                            }
                        }
                        if (!isNeedUpdate)
                        {
                            if (cat > 50)
                            {
                                DataTable dataTypeTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(@"SELECT 
                                                    data_type 
                                                    FROM possible_cause_info 
                                                    WHERE 
                                                    data_type <>4 AND
                                                    line_id =? AND 
                                                    cause_id =? AND 
                                                    divid_method = 1 ",
                                                    new object[] {
                                                    lineId, 
                                                    cat - 50
                                                    });
                                // Even without such an entry, a detail is updated when its cause
                                // has no non-type-4 manual row and the detail id contains no "_".
                                if (dataTypeTable.Rows.Count == 0 && !det.Contains("_"))
                                {
                                    isNeedUpdate = true;
                                }
                            }
                            else if (cat != 30 && cat != 31)
                            {
                                isNeedUpdate = true;
                            }
                        }
                        
                        //アップデート不要、ポイントを汎用データを操作しない
                        if (isNeedUpdate)
                        {
                            //ポイント取得(最新)
                            DataTable catdetPointDataTable = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT 
                                                    point 
                                                    FROM user_fbpB_data 
                                                    WHERE 
                                                    line_id =? AND 
                                                    ev_type =? AND 
                                                    cause_id =? AND 
                                                    cause_det_id = ? ",
                                                    new object[] {
                                                        lineId,
                                                        evId,
                                                        cat,
                                                        det
                                                    });

                            if (catdetPointDataTable != null && catdetPointDataTable.Rows.Count > 0)
                            {
                                //最新ポイント
                                tmpRnk = Convert.ToDecimal(catdetPointDataTable.Rows[0]["point"]);
                            }

                            // The rank two places below is used only when at least two more rows
                            // follow. The last two rows fall back to POINTB_INIT scaling, and so does
                            // a row whose rank or the rank two below has no cause in the re-run
                            // diagnosis (its point 0).
                            if (i < (diagnosisResultTable.Rows.Count - 2))
                            {
                            
                            // 現原因のポイントを取得
                            postPoint = calcPoint(currentIdx);
                            postIdx = currentIdx + 2;
                            tmpSubRnk = calcPoint(postIdx);

                            //現在改善の表示ポイント * (現在改善+2) /(現在改善) ポイントの表示順による計算
                            decimal tmp = tmpSubRnk == 0 || postPoint == 0 ? Math.Round(POINTB_INIT * tmpRnk, 3, MidpointRounding.AwayFromZero)
                                : (Math.Round((tmpRnk * tmpSubRnk) / postPoint, 3, MidpointRounding.AwayFromZero));
                            //操作対象占有率超過
                            if (tmp > Convert.ToDecimal(999999999999.999))
                            {
                                tmp = Convert.ToDecimal(999999999999.999);
                            }
                            //操作対象占有率値下回り 
                            if (tmp < Convert.ToDecimal(-999999999999.999))
                            {
                                tmp = Convert.ToDecimal(-999999999999.999);
                            }
                            // A new detail is inserted with the computed value, which is tmpRnk 1
                            // times the ratio.
                            if (catdetPointDataTable == null || catdetPointDataTable.Rows.Count == 0)
                            {
                                //登録
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                        @"INSERT INTO user_fbpB_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        cause_det_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                        {
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            det,
                                                            tmp
                                                        });
                            }
                            else
                            {
                                // 更新
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                            @"UPDATE user_fbpB_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ? AND
                                                        cause_det_id = ?"
                                                        , new object[]
                                                        {
                                                            tmp,
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            det
                                                        });
                            }
                            } else if (catdetPointDataTable == null || catdetPointDataTable.Rows.Count == 0)
                            {
                                //登録
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                        @"INSERT INTO user_fbpB_data (
                                                        line_id,
                                                        ev_type,
                                                        cause_id,
                                                        cause_det_id,
                                                        point
                                                        ) VALUES (
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?,
                                                        ?)", new object[]
                                                        {
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            det,
                                                            POINTB_INIT
                                                        });
                            }
                            else
                            {
                                //0.001×取得したポイント
                                decimal tmp = (Math.Round(POINTB_INIT * tmpRnk, 3, MidpointRounding.AwayFromZero));
                                //操作対象占有率超過
                                if (tmp > Convert.ToDecimal(999999999999.999))
                                {
                                    tmp = Convert.ToDecimal(999999999999.999);
                                }
                                //操作対象占有率値下回り 
                                if (tmp < Convert.ToDecimal(-999999999999.999))
                                {
                                    tmp = Convert.ToDecimal(-999999999999.999);
                                }
                                //更新
                                result = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(
                                            @"UPDATE user_fbpB_data
                                                        SET point = ? 
                                                        WHERE 
                                                        line_id = ? AND
                                                        ev_type = ? AND
                                                        cause_id = ? AND
                                                        cause_det_id = ?"
                                                        , new object[]
                                                        {
                                                            tmp,
                                                            lineId,
                                                            evId,
                                                            cat,
                                                            det
                                                        });
                            }
                            // As for rate 0, the first failed write ends the loop with its code.
                            if (result <= 0)
                                return result;

                            //アクションログ感改善結果報告
                            ActionLogManagement.Instance.AddLog(System.DateTime.Now, ConstantAI.ENELOS08_LOG_ENELOS_UPDATE,
                            string.Format(ConstantAI.ENELOS08_LOG_LINEID_EVID, diagnosisTargetNameLbl.Text, this.perspectivePageGroupLbl.Text),
                            string.Format(ConstantAI.ENELOS08_LOG_ENELOS_RATE_NG, this.diagnosisResultTable.Rows[i]["category"], this.diagnosisResultTable.Rows[i]["details"]));

                        }
                    }
                }
                // Every rated row that got here was written (a failed write returned above), and the
                // caller commits only on 0; with no rated row the result stays 1 and nothing is kept.
                return diagnosisResultTable.AsEnumerable().Any(r => r["rate"] != DBNull.Value && (Convert.ToInt32(r["rate"]) == 0 || Convert.ToInt32(r["rate"]) == 1)) ? 0 : result;
            }
            catch
            {
                // Any exception is reported as -1 so the caller rolls back and shows the DB error.
                result = -1;
                return result;
            }
        }

        /// <summary>
        /// 同じカテゴリの場合、最高ポイントを判定
        /// </summary>
        /// <param name="rank"></param>
        /// <param name="catId"></param>
        /// <returns></returns>
        private Boolean checkIsMaxPoint(int rank, int catId)
        {
            // catCheckTable is keyed by rank as a string and holds a cause id as a string. It
            // returns false when the table is empty or has no entry for this rank.
            if (catCheckTable.Count > 0 && catCheckTable[rank.ToString()] != null && catCheckTable[rank.ToString()].Equals(catId.ToString()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 現在改善のポイントを取得
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        private decimal calcPoint(int rank)
        {
            // Runs a full diagnosis each time it is called, with no DB insert. The save loop calls
            // it up to twice per row.
            List<CauseDiagnosisResultModel> causeDiagnosisResultModelList = getCauseDiagnosis(false);
            decimal point = 0;
            for (int i = 0; i < causeDiagnosisResultModelList.Count(); i++)
            {
                if (causeDiagnosisResultModelList[i].Order == rank)
                {
                    
                    // The first model with a matching Order wins. If none matches, the method
                    // returns 0.
                    point = causeDiagnosisResultModelList[i].EvValue;
                    break;
                }
            }
            return point;
        }

        /// <summary>
        /// 原因分析を実行 
        /// </summary>
        /// <returns></returns>
        private List<CauseDiagnosisResultModel> getCauseDiagnosis(bool isInit)
        {
            //原因診断（定期版）データ
            Main.EdgeScheduler.ManualDiagnosisData manualDiagnosisData = new Main.EdgeScheduler.ManualDiagnosisData();

            manualDiagnosisData.LineId = lineId;//ライン
            // evId is stored as a string-convertible value and cast to EvType, so it must be one
            // of that enum's numeric values.
            manualDiagnosisData.EvId = (Cause.CauseDiagnosis.EvType)Convert.ToInt32(evId);//対象EV
            manualDiagnosisData.StartDate = originalFrom;//開始日
            manualDiagnosisData.EndDate = originalTo;//終了日
            manualDiagnosisData.IsAuto = Cause.CauseDiagnosis.DivMethod.Manual;//計算区分:手動
            // Only the initial load passes true. Point calculations pass false so that re-running
            // the diagnosis does not write results again.
            manualDiagnosisData.IsInsertDB = isInit;//DBに登録する場合:true, DBに登録しない：false

            Cause.CauseDiagnosis causeDiagnosis = new Cause.CauseDiagnosis();

            return causeDiagnosis.DiagnosisAnalysis(manualDiagnosisData);
        }

        /// <summary>
        /// 画面ロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DiagnosisForEnergyLossFactor_Load(object sender, EventArgs e)
        {
            // The buttons stay disabled until the grid is filled, so the user cannot save or rate
            // an empty or half-built result.
            evaluationBtn.Enabled = false;
            displayButton.Enabled = false;
            dashboardRegisterButton.Enabled = false;
            AppUtils.ShowWaitPanel(this, "Loading...");
            // This is the height at load time. displayButton_Click grows the form relative to it.
            // While a dialog loads no form may be active yet; then its own height is taken.
            formHeight = (DiagnosisForEnergyLossFactor.ActiveForm ?? this).Height;
            int resultRow = 0;
            // A table that is already filled means the results were passed in, so only focus and
            // graphs need setting up.
            if (diagnosisResultTable.Rows.Count > 0)
            {
                // While isInit is true, the focus handler builds the graph on a background task
                // instead of inline.
                this.isInit = true;
                // 損失改善策グリッドへ結果を表示（初回は上位5件）
                SetDataEnergyLossFactor(true);
                if (!IsFindBeforeSelRow(ref resultRow))
                {
                    energyLossGridView_FocusedRowChanged(this.energyLossGridView, new FocusedRowChangedEventArgs(resultRow, resultRow));
                }
                this.isInit = false;
                // Blocks until mapCauseEnergyLossGraphDic holds one entry per result row.
                while (true)
                {
                    if (mapCauseEnergyLossGraphDic.Count == diagnosisResultTable.Rows.Count)
                        break;
                }
            }
            else
            {
                int resultCount = 0;
                //第2指標分析
                this.diagnosisResultTable = new System.Data.DataTable();
                // The columns the rows below fill, "no" first so that the row's first cell is its rank.
                foreach (string column in new[] { "no", "cat", "category", "det", "detailscat", "details", "rate", "improvement" })
                    this.diagnosisResultTable.Columns.Add(column);
                // true makes this first diagnosis run store its result in the database. Later
                // point calculations re-run it with false.
                List<CauseDiagnosisResultModel> causeDiagnosisResulreList = getCauseDiagnosis(true);
                EdgeApp.Common.NgliDiagnosAdr ngliDiagnosAdr = null;
                System.Data.DataTable causeDataTable = null;

                foreach (var data in causeDiagnosisResulreList)
                {
                    //DO-29:問題停止分類02                    「2：故障」以外の見出し文字色：ブラック,   「2：故障」見出し文字色：赤
                    //DO-30:問題停止分類01                    「2：故障」以外の見出し文字色：ブラック,   「2：故障」見出し文字色：赤
                    //DO-31:生産調整                                    「3：なし(固定)」以外の見出し文字色：赤,   「3：なし(固定)」見出し文字色：ブラック
                    // 詳細分析データを参照する場合、且つ、詳細データなし → 表示
                    // CR - 20190327 - 表示条件変更
                    if ((data.CauseId > 50  && (data.CauseDetId == "0" || data.CauseDetId == "")) ||
                        (data.CauseId==30 || data.CauseId==31))
                    {
                        ngliDiagnosAdr = new Common.NgliDiagnosAdr();
                        ngliDiagnosAdr.CauseId = data.CauseId;
                        ngliDiagnosAdr.CauseDetID = "";
                        // New rows start in the improvement-start or improvement-end state
                        // depending on isInit, which is false at this point.
                        ngliDiagnosAdr.Rate = this.isInit ? EdgeApp.Common.NgliDiagnosAdr.WHETHER_IMPROVEMENTSTART : EdgeApp.Common.NgliDiagnosAdr.WHETHER_IMPROVEMENTEND;
                        ngliDiagnosAdr.No = data.Order;

                        //原因詳細あったら
                        if (data.CauseDetId != "0" && data.CauseDetId != "") {

                            // Cause 33 always shows with an empty detail id, even when the
                            // diagnosis returned one.
                            switch (data.CauseId)
                            {
                                // 読出し偶発
                                case 33: ngliDiagnosAdr.CauseDetID = "" ; break;
                                default: ngliDiagnosAdr.CauseDetID = data.CauseDetId; break;
                            }
                            
                        }

                        //DO-30：問題停止分類01
                        //元データ
                        //下記条件を満たす大項目原因が可能性原因テーブルに存在しない
                        //ConstantAI.SepcificCalcDiv.USER_MANUAL(手動)
                        //ConstantAI.DataType.ANALYSIS_DATA(蓄積)
                        //元データの場合
                        if (data.CauseId == 30 && data.IsEnable == false && data.SubCause == 0)
                        {
                            //「2：故障」のみ表示する
                            ngliDiagnosAdr.CauseDetID = "2";
                        }

                        // The display name comes from the settings database for this line. A cause
                        // without a name row gets whatever ExecuteQueryForString returns for no
                        // result.
                        ngliDiagnosAdr.CauseNm = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQueryForString(
                            @"SELECT name FROM possible_cause_name WHERE line_id = ? AND cause_id = ?",
                            new object[] { lineId, data.CauseId.ToString() });

                        
                        List<NgliDiagnosAdr.DetCauseList> detCauseList = new List<NgliDiagnosAdr.DetCauseList>();

                        //項目列初期化
                        if (ngliDiagnosAdr.CauseId == 30)
                        {
                            NgliDiagnosAdr.DetCauseList detCause01 = new NgliDiagnosAdr.DetCauseList();
                            detCause01.Rate = "2";
                            detCause01.DetCauseId = "2";

                            NgliDiagnosAdr.DetCauseList detCause02 = new NgliDiagnosAdr.DetCauseList();
                            detCause02.Rate = "2";
                            detCause02.DetCauseId = "3";

                            NgliDiagnosAdr.DetCauseList detCause00 = new NgliDiagnosAdr.DetCauseList();
                            detCause00.Rate = "2";
                            detCause00.DetCauseId = "4";

                            detCauseList.Add(detCause00);
                            detCauseList.Add(detCause02);
                            detCauseList.Add(detCause01);
                        }
                        else
                        {
                            //原因項目取得
                            string showRate = "";
                            // Details of causes above 50 start with rate "2" and the others with
                            // "1".
                            if (ngliDiagnosAdr.CauseId > 50)
                            {
                                showRate = "2";
                            }
                            else
                            {
                                showRate = "1";
                            }

                            causeDataTable = SQLiteDBAccess.DiagnosisSettingInstance.ExecuteQuery(
                                                                    @"SELECT DISTINCT cause_det_id FROM possible_cause_det_info WHERE line_id = ? AND cause_id = ?",
                                                                    new object[] { lineId, data.CauseId });
                            foreach (DataRow row in causeDataTable.Rows)
                            {
                                //原因項目格設定
                                NgliDiagnosAdr.DetCauseList detCause = new NgliDiagnosAdr.DetCauseList();
                                detCause.Rate = showRate;
                                detCause.DetCauseId = row.ItemArray[0].ToString();
                                detCauseList.Add(detCause);
                            }
                        }
                        ngliDiagnosAdr.DetCauseLists = detCauseList;

                        // Adds a column named after the rank as well as the row. The row's first
                        // cell is set to the rank text, and the named cells follow.
                        this.diagnosisResultTable.Columns.Add(ngliDiagnosAdr.No.ToString());
                        this.diagnosisResultTable.Rows.Add(ngliDiagnosAdr.No.ToString());
                        // resultCount tracks the row just added, because rows are appended in list
                        // order.
                        this.diagnosisResultTable.Rows[resultCount]["no"] = ngliDiagnosAdr.No;
                        this.diagnosisResultTable.Rows[resultCount]["cat"] = ngliDiagnosAdr.CauseId;
                        this.diagnosisResultTable.Rows[resultCount]["category"] = ngliDiagnosAdr.CauseNm;
                        this.diagnosisResultTable.Rows[resultCount]["det"] = ngliDiagnosAdr.CauseDetID;

                        this.diagnosisResultTable.Rows[resultCount]["detailscat"] = "";

                        //詳細分析データがなしに表示する

                        this.diagnosisResultTable.Rows[resultCount]["details"] = "";
                        this.diagnosisResultTable.Rows[resultCount]["rate"] = ngliDiagnosAdr.Rate;
                        // When Improvement has no value, a fixed placeholder text is stored
                        // instead.
                        this.diagnosisResultTable.Rows[resultCount]["improvement"] = ngliDiagnosAdr.Improvement.HasValue ? ngliDiagnosAdr.Improvement.ToString() : "です・ます";
                        resultCount++;
                    }
                }
                if (diagnosisResultTable.Rows.Count > 0)
                {
                    isInit = true;
                    if (!IsFindBeforeSelRow(ref resultRow))
                    {
                        energyLossGridView_FocusedRowChanged(this.energyLossGridView, new FocusedRowChangedEventArgs(resultRow, resultRow));
                    }
                    isInit = false;
                    
                    // The grid is refreshed only after every row has been added.
                    this.energyLossGridView.RefreshData();
                }
                else
                {
                    // With no results, a single "-" entry is stored so the dictionary is not
                    // empty.
                    this.mapCauseEnergyLossGraphDic = new Dictionary<string, DataTable>() { };
                    this.mapCauseEnergyLossGraphDic["-"] = null;

                    // CR - 20190327
                    // 画面の表示・眉県を制御（末尾の処理）させずに、関数を抜ける。
                    // さもないと、表示が破綻するため。
                    AppUtils.HideWaitPanel(this);
                    // Returning here skips enabling the buttons and building the graph, which need
                    // at least one row.
                    return;

                }
            }
            // Registration is allowed only when the grid shows rows.
            dashboardRegisterButton.Enabled = (this.energyLossGridView.RowCount > 0);
            evaluationBtn.Enabled = true;
            displayButton.Enabled = true;
            OneShotTask task = new OneShotTask();
            // Builds the graph for the initially focused row off the UI thread. The return value
            // is not checked.
            int result = await task.Start("SetCauseEnergyLossGraph", SetCauseEnergyLossGraph, new object[] { resultRow });
            AppUtils.HideWaitPanel(this);
        }

        /// <summary>
        /// 改善したいを押すとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void evaluationBtn_Click(object sender, EventArgs e)
        {
            // The transaction opens first, so every early exit below must roll it back.
            if (!SQLiteDBAccess.DiagnosisInstance.TransactionStart())
            {
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                //DB接続失敗
                return;
            }
            //グリッドにデータは無し
            if (this.diagnosisResultTable.Rows.Count == 0)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                return;
            }
            //4位表示した場合
            if (displayButton.Properties.Buttons[0].Visible == false)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                //何し
                return;
            }
            //画面表示
            AppUtils.ShowWaitPanel(this);

            OneShotTask task = new OneShotTask();
            // saveResultInfo takes no userdata. It reads the grid table directly.
            int result = await task.Start("saveResultInfo", saveResultInfo, null);

            AppUtils.HideWaitPanel(this);
            // Only 0 commits. -1 shows the DB error, and any other value rolls back silently.
            if (result == 0)
            {
                if (!SQLiteDBAccess.DiagnosisInstance.Commit())
                {
                    AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
                    SQLiteDBAccess.DiagnosisInstance.RollBack();
                    return;
                }

                //R/MD列再表示
                if(diagnosisTargetNameLbl.Text.StartsWith(ConstantAI.GL_IROHA_OCU_LINE_ID))
                {
                    this.beBehindBand.Visible = true;
                } else
                {
                    this.beBehindBand.Visible = false;
                }

                // 原単位、停止診断一覧更新
#if ALTERNATE_COPIES // calls APIs that exist nowhere in the project (see README)
                SetOriginalPerformanceDiagnosis(false);
                SetStopAnalysisResult(false);
#endif
                SetDataEnergyLossFactor(true);
                energyLossGridView_FocusedRowChanged(this.energyLossGridView, new FocusedRowChangedEventArgs(0, 0));
            }
            else if (result == -1)
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
                AppUtils.ShowErrorMessage(ConstantAI.ENELOS08_MSG_DB_ERROR);
            }
            else
            {
                SQLiteDBAccess.DiagnosisInstance.RollBack();
            }
        }

        /// <summary>
        /// グリッドフォーカス行が変わったイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void energyLossGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            //取得した行インデックス
            int Index = e.FocusedRowHandle;
            // A negative handle means no data row is focused, so rating is disabled.
            if (Index < 0)
            {
                evaluationBtn.Enabled = false;
            }
            else
            {
                evaluationBtn.Enabled = true;
            }
            SetLabelByRow(Index);
            // 原因比較グラフ（原因ごとの平均値）
            SetCauseCompareGraph(null, new object[] { Index });
            // 初期表示時:非同期処理
            if (isInit)
            {
                OneShotTask task = new OneShotTask();
                int result = await task.Start("SetCauseEnergyLossGraph", SetCauseEnergyLossGraph, new object[] { Index });
            }
            else
            {
                SetCauseEnergyLossGraph(null, new object[] { Index });
            }
       }

        /// <summary>
        /// 各表示ラベルを書き換えます。
        /// </summary>
        /// <param name="row"></param>
        private void SetLabelByRow(int row)
        {
            // A missing cell becomes "" so the labels still format when the row handle is invalid.
            string cat = this.energyLossGridView.GetRowCellValue(row, "category") == null ? "" : this.energyLossGridView.GetRowCellValue(row, "category").ToString().Trim();
            string det= this.energyLossGridView.GetRowCellValue(row, "details") == null ? "" : this.energyLossGridView.GetRowCellValue(row, "details").ToString().Trim();
            // The combined name is "category_details" only when both parts are present; otherwise
            // it is empty.
            string causeName = cat != "" && det != "" ? string.Format("{0}_{1}", cat, det) : "";
            // 「<原因分類>を改善したいと判定します。
            // <改善候補><原因ID（展開先）>
            // （次ページ以降で原因「」の改善～）。
            // 改善後の状態は<原因詳細名>をご覧ください」
            string adviceStr = string.Empty;
            // Unlisted event types leave adviceStr empty, which blanks the advice text.
            switch(Convert.ToInt32(evId))
            {
                case (int)Cause.CauseDiagnosis.EvType.LINE_STRTUP_TIME:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_STARTUP;
                    break;
                case (int)Cause.CauseDiagnosis.EvType.LINE_SHTDOWN_TIME:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_SHUTDOWN;
                    break;
                case (int)Cause.CauseDiagnosis.EvType.UTIL_STRTUP_TIME:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_UTIL_STARTUP;
                    break;
                case (int)Cause.CauseDiagnosis.EvType.UTIL_SHTDOWN_TIME:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_UTIL_SHUTDOWN;
                    break;
                case (int)Cause.CauseDiagnosis.EvType.SPCONS:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_SPCON;
                    break;
                case (int)Cause.CauseDiagnosis.EvType.OCCUPANCY_RATE:
                    adviceStr = ConstantAI.ENELOS08_CTRL_ADVICE_ONRATE;
                    break;
            }
            // The format receives the category once and the combined name three times, matching
            // placeholders {0} to {3}.
            adviceEdit.Text = string.Format(adviceStr, cat, causeName, causeName, causeName);
            comparisonLabel.Text =string.Format(ConstantAI.ENELOS08_CTRL_COMPARISON,
                cat,
                this.perspectivePageGroupLbl.Text.Substring(this.perspectivePageGroupLbl.Text.IndexOf(")") + 1));
            energylossLabel.Text = string.Format(ConstantAI.ENELOS08_CTRL_ENERGYLOSS,
                causeName,
                this. perspectivePageGroupLbl.Text.Substring(this.perspectivePageGroupLbl.Text.IndexOf(")") + 1));

        }

        private void comparisonGraph_CustomDrawCrosshair(object sender, DevExpress.XtraCharts.CustomDrawCrosshairEventArgs e)
        {
            foreach (CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                // Headers are hidden for the comparison chart. Only single-element groups get the
                // custom label.
                group.HeaderElement.Visible = false;
                if (group.CrosshairElements.Count == 1)
                {
                    CrosshairElement element = group.CrosshairElements[0];
                    this.SetComparisonGraphToolTip(element, this.graphUnit);
                    group.CrosshairElements[0] = element;
                }
            }
        }

        /// <summary>
        /// 横断比較のクロスヘア表示処理
        /// </summary>
        /// <param name="element">クロスヘア要素</param>
        /// <param name="unit">単位文字列</param>
        private void SetComparisonGraphToolTip(CrosshairElement element, string unit)
        {
            // Empty points are hidden so the crosshair shows no blank label.
            if (element.SeriesPoint.IsEmpty)
            {
                element.Visible = false;
                return;
            }

            element.LabelElement.Font = new Font(Common.Constant.FONT_NAME, 9, FontStyle.Regular);
            element.LabelElement.Text = string.Format("{0}{1} : {2} {3}",
                this.perspectivePageGroupLbl.Text.Substring(this.perspectivePageGroupLbl.Text.IndexOf(")") + 1),
                ConstantAI.ENELOS08_CTRL_TOOLTIP_LABEL,
                element.SeriesPoint.Values[0], unit);

            element.Visible = true;
        }

        /// <summary>
        /// エネルギーロス推移のクロスヘア表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void energylossGraph_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            CrosshairElement crosshairElement0 = null;
            CrosshairElement crosshairElement1 = null;
            CrosshairElement crosshairElement2 = null;

            foreach (CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                // Up to three series are labelled. Groups with more elements have only the first
                // three restyled.
                if (group.CrosshairElements.Count > 2)
                {
                    crosshairElement0 = group.CrosshairElements[0];
                    crosshairElement1 = group.CrosshairElements[1];
                    crosshairElement2 = group.CrosshairElements[2];

                    this.SetEnergylossGraphToolTip(crosshairElement0, this.graphUnit);
                    this.SetEnergylossGraphToolTip(crosshairElement1, this.graphUnit);
                    this.SetEnergylossGraphToolTip(crosshairElement2, this.graphUnit);

                    group.CrosshairElements[0] = crosshairElement0;
                    group.CrosshairElements[1] = crosshairElement1;
                    group.CrosshairElements[2] = crosshairElement2;
                }
                else if (group.CrosshairElements.Count == 2)
                {
                    crosshairElement0 = group.CrosshairElements[0];
                    crosshairElement1 = group.CrosshairElements[1];

                    this.SetEnergylossGraphToolTip(crosshairElement0, this.graphUnit);
                    this.SetEnergylossGraphToolTip(crosshairElement1, this.graphUnit);

                    group.CrosshairElements[0] = crosshairElement0;
                    group.CrosshairElements[1] = crosshairElement1;
                }
                else if (group.CrosshairElements.Count == 1)
                {
                    // With a single element, the header shows the point's time argument.
                    group.HeaderElement.Text = group.CrosshairElements[0].SeriesPoint.Argument;

                    crosshairElement0 = group.CrosshairElements[0];

                    this.SetEnergylossGraphToolTip(crosshairElement0, this.graphUnit);

                    group.CrosshairElements[0] = crosshairElement0;
                }
            }
        }

        /// <summary>
        /// エネルギーロス推移のクロスヘア表示処理
        /// </summary>
        /// <param name="element">クロスヘア要素</param>
        /// <param name="unit">単位文字列</param>
        private void SetEnergylossGraphToolTip(CrosshairElement element, string unit)
        {
            if (element.SeriesPoint.IsEmpty)
            {
                element.Visible = false;
                return;
            }

            element.LabelElement.Font = new Font(Common.Constant.FONT_NAME, 9, FontStyle.Regular);
            element.LabelElement.Text = string.Format("{0} {1}", element.SeriesPoint.Values[0], unit);
            element.Visible = true;
        }

        /// <summary>
        /// 横断比較の度数折れ線グラフのデータラベル削除も対象データ取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comparisonGraph_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (comparisonGraph.Series.Count > 0 && comparisonGraph.Series[0].DataSource != null)
            {
                DataTable dataTable = comparisonGraph.Series[0].DataSource as DataTable;
                // The argument is quoted into a DataTable filter, and the first matching row's
                // count becomes the label. A match is assumed to exist.
                e.LabelText = dataTable.Select(string.Format("detail='{0}'", e.SeriesPoint.Argument))[0]["count"].ToString();
            }
        }

        /// <summary>
        ///  原因事象改善詳細(エネルギーロス推移)グラフ生成
        /// </summary>
        /// <param name="task"></param>
        /// <param name="para"></param>
        int SetCauseEnergyLossGraph(OneShotTask task, object[] para)
        {
            // para[0] must be a boxed int row handle. Both callers pass one.
            int row = (int)para[0];
            string cat = this.energyLossGridView.GetRowCellValue(row, "cat") == null ? "" : this.energyLossGridView.GetRowCellValue(row, "cat").ToString().Trim();
            string det = this.energyLossGridView.GetRowCellValue(row, "det") == null ? "" : this.energyLossGridView.GetRowCellValue(row, "det").ToString().Trim();

            // Old series are always cleared, so a row without graph data leaves an empty chart.
            this.energylossGraph.Series.Clear();
            // Graph data is keyed as "cat-det". Example: cat 53 and det "" give "53-".
            if (mapCauseEnergyLossGraphDic.ContainsKey(String.Format("{0}-{1}", cat, det)))
            {
                DataTable dt = mapCauseEnergyLossGraphDic[String.Format("{0}-{1}", cat, det)];
                Series mainSeries = new Series(null, ViewType.Bar);
                mainSeries.DataSource = dt;
                mainSeries.ArgumentDataMember = "datatime";
                mainSeries.ValueDataMembers[0] = "eValue";
                mainSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                this.energylossGraph.Series.Add(mainSeries);
                // 閾値がないならば、終了
                if(!lastThsh.HasValue){
                    return 0;
                }
                // The threshold line copies the bar table and overwrites every eValue with
                // lastThsh. This gives a flat line over the same time arguments.
                DataTable dt2 = dt.Copy();
                // 閾値を設定します。
                foreach (DataRow dataRow in dt2.Rows)
                {
                    dataRow["eValue"] = lastThsh;
                }
                Series lastSeries = new Series(null, ViewType.Line);
                lastSeries.DataSource = dt2;
                lastSeries.ArgumentDataMember = "datatime";
                lastSeries.ValueDataMembers[0] = "eValue";
                lastSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                this.energylossGraph.Series.Add(lastSeries);

            }
            return 0;
        }
    }
}

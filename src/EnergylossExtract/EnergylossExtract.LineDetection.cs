/*
 * Derives operating cycles and energy-loss evaluation rows for one line and target date from the
 * per-minute records held in _energylossDateInfo. EVDetectionPoint12WithoutPId finds cycles by
 * comparing each minute's EneValue with a stop-power threshold. It writes a point-1 row for the
 * first of those cycles that meets the line's work window and a point-2 row for the last, then
 * calls GetCycleLine, which rebuilds cycles from each minute's LineState and stores them in
 * dtCycleLine. EVDetectionPoint3 reads those stored cycles, fills utility OFF gaps inside them,
 * turns utility ON runs into intervals and writes point-3a and point-3b rows. LineFallDetection
 * runs the WORKING step of GetCycleLine for a single minute, with its state held by the caller
 * through ref, and also writes a point-2 row at each stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EdgeApp.Common;
using EdgeApp.Models;
using EdgeApp.EnergylossExtract;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {
        #region EV検出（ポイント１、ポイント２：電力未取得ライン）

        /// <summary>
        /// EV検出（ポイント１、ポイント２：電力未取得ライン）
        /// </summary>
        /// <param name="lineInfo"></param>
        /// <param name="targetDate"></param>
        private void LineFallDetection(DateTime targetDate, Dictionary<string, EnergylossData1Min> dic, int i, LineInfo lineInfo, DateTime strtupTime, DateTime prdctStrtTime, ref int cycleNo, ref bool timeRecordFlg, ref E_LINE_CYCLE workState, ref DateTime shtdwnTime, ref DateTime prdctEndTime)
        {
            // Minute i is read by its position in the dictionary's key order, and i - 1 is used as
            // the preceding minute. The key list is rebuilt on every call.
            List<string> timeKeyList = dic.Keys.ToList();
            EnergylossData1Min eLData1Min = dic[timeKeyList[i]];
            EnergylossData1Min beforeLData1Min = null;
            // WORK clears timeRecordFlg so that the next IDLE or STOP can record the production
            // end. The caller must pass i of at least 1 when minute i is IDLE or STOP, because
            // both cases read minute i - 1.
            switch (eLData1Min.LineState)
            {
                case EnergylossData1Min.LINE_STATE.WORK:
                    timeRecordFlg = false;
                    break;
                case EnergylossData1Min.LINE_STATE.IDLE:
                    beforeLData1Min = dic[timeKeyList[i - 1]];
                    if (!timeRecordFlg)
                    {
                        // Production end is the last minute before the first IDLE of the run, and
                        // the flag keeps later IDLE minutes from moving it. For example, WORK at
                        // 16:59 then IDLE at 17:00 gives prdctEndTime 16:59.
                        prdctEndTime = beforeLData1Min.ElDataTime;
                        timeRecordFlg = true;
                    }
                    break;
                case EnergylossData1Min.LINE_STATE.STOP:
                    // On STOP the shutdown is this minute. Production end is set here only when no
                    // IDLE came between, so WORK at 16:59 then STOP at 17:00 gives end 16:59 and
                    // shutdown 17:00.
                    beforeLData1Min = dic[timeKeyList[i - 1]];
                    if (!timeRecordFlg)
                    {
                        shtdwnTime = eLData1Min.ElDataTime;
                        prdctEndTime = beforeLData1Min.ElDataTime;
                    }
                    else
                    {
                        shtdwnTime = eLData1Min.ElDataTime;
                    }
                    bool exceptOperation = false;
                    // A step from action state l straight to j gets no point-2 row, but the cycle
                    // is still closed and stored below.
                    if (beforeLData1Min.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.l
                        && eLData1Min.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.j)
                    {
                        exceptOperation = true;
                    }
                    if (!exceptOperation)
                    {
                        int ev2 = 0;
                        // 評価値２
                        TimeSpan ts2min = (shtdwnTime - prdctEndTime);
                        // Evaluation 2 counts the minutes between production end and shutdown,
                        // leaving out the shutdown minute. End 17:00 and shutdown 17:30 give |30|
                        // - 1 = 29; a direct WORK to STOP gives 0.
                        ev2 = Math.Abs((int)ts2min.TotalMinutes) - 1;
                        // The new row only takes the day's dtTachisageLine schema; it is stored
                        // through AddTachisageLine.
                        DataRow tachisageLine = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id).dtTachisageLine.NewRow();
                        tachisageLine["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT2;   // ポイントID:2
                        tachisageLine["line_id"] = lineInfo.Id;                             // ライン
                        tachisageLine["cycle_no"] = cycleNo;                                  // サイクルNo
                        tachisageLine["date_time"] = prdctEndTime;                          // 発生日時(生産終了時間)
                        tachisageLine["evaluation_value"] = ev2;                            // 評価値
                        tachisageLine["shtdwn_time"] = shtdwnTime;                            // 付加情報１(停止時間)
                        _energylossDateInfo.AddTachisageLine(targetDate, lineInfo.Id, tachisageLine);
                    }
                    // Returns the caller's state to STOPPING and clears the flag, so the next
                    // startup is recorded afresh.
                    workState = E_LINE_CYCLE.STOPPING;
                    timeRecordFlg = false;

                    // サイクル情報取得
                    EnergylossData1Day eLData1Day = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                    // The cycle row is written only when the day record exists, and cycleNo
                    // advances only when a row is stored.
                    if (eLData1Day != null)
                    {
                        DataRow cycleline = eLData1Day.dtCycleLine.NewRow();
                        cycleline["cycle_no"] = cycleNo;
                        cycleline["strtup_time"] = strtupTime;
                        cycleline["prdct_strt_hour"] = prdctStrtTime;
                        cycleline["prdct_end_hour"] = prdctEndTime;
                        cycleline["shtdwn_time"] = shtdwnTime;
                        _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleline);
                        cycleNo++;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// EV検出（ポイント１、ポイント２：電力未取得ライン）
        /// </summary>
        /// <param name="lineInfo"></param>
        /// <param name="targetDate"></param>
        private void EVDetectionPoint12WithoutPId(LineInfo lineInfo, DateTime targetDate, double stopPowerThsh)
        {
            // prdctEndTime first marks each power fall. It is later reset and reused for the
            // shutdown of the last cycle that meets the work window.
            DateTime? prdctEndTime = null;
            Dictionary<string, EnergylossData1Min> dic = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            EnergylossData1Day energylossData1Days = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            // 対象日付
            DateTime targetStartTime = DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0).Value;
            // These two values bound the diagnosed period. targetEndTime is also used below as a
            // minute key and as the end of a cycle still running at the close.
            DateTime targetEndTime = DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0).Value;
            // 対象日付のライン情報取得
            DateTime workStartTime = DateTime.Parse(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) + " " + lineInfo.WorkStartTime).AddMinutes(1);
            // ライン作業開始分から開始判定するように加算
            DateTime workEndTime = DateTime.Parse(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) + " " + lineInfo.WorkEndTime);
            // The work window is built on the target date with one minute added to the start. A
            // start at or after the end, compared as strings, is taken as an overnight shift, so
            // 22:00 to 06:00 becomes 22:01 to 06:00 the next day. The string comparison follows
            // time order only when both are written in the same zero-padded form.
            if (lineInfo.WorkStartTime.CompareTo(lineInfo.WorkEndTime) >= 0)
            {
                workEndTime = DateTime.Parse(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) + " " + lineInfo.WorkEndTime).AddDays(1);
            }
            else if (workEndTime.Hour < SystemSettings.Instance.DayStart)
            {
                // An end hour before SystemSettings.Instance.DayStart moves the whole shift to the
                // next calendar day, for example 01:00 to 04:00 with DayStart 6.
                workStartTime = workStartTime.AddDays(1);
                workEndTime = workEndTime.AddDays(1);
            }
            else 
            {
                // Otherwise, a start or an end whose hour is before the hour the period starts is
                // moved to the next day. An end that is still before the start is then moved as
                // well.
                if (workStartTime.Hour < targetStartTime.Hour)
                {
                    workStartTime = workStartTime.AddDays(1);
                }
                
                if (workEndTime.Hour < targetStartTime.Hour)
                {
                    workEndTime = workEndTime.AddDays(1);
                }

                if (workStartTime > workEndTime)
                {
                    workEndTime = workEndTime.AddDays(1);
                }
            }
            DateTime? prdctStrtTime = null;
            // cycLine is a local working table of power cycles. It is never stored and is only
            // used to place the point-1 and point-2 rows.
            DataTable cycLine = new DataTable();
            cycLine.Columns.Add("cycle_no", typeof(int));
            cycLine.Columns.Add("strtup_time", typeof(DateTime));
            cycLine.Columns.Add("shtdwn_time", typeof(DateTime));
            // Both states start as NOTEXISI, so power already above the threshold in the first
            // minute opens a cycle at that minute.
            E_ELECTRICPOWER_TYPE beforeElectricValue = E_ELECTRICPOWER_TYPE.NOTEXISI;
            E_ELECTRICPOWER_TYPE electricValue = E_ELECTRICPOWER_TYPE.NOTEXISI;
            int cycleNo = 0;
            List<string> timeKeyList = dic.Keys.ToList();
            for (int i = 0; i < timeKeyList.Count; i++)
            {
                EnergylossData1Min eLData1Min = dic[timeKeyList[i]];
                // The comparison is false for a null EneValue, so a null minute counts as below
                // the threshold.
                if (eLData1Min.EneValue > stopPowerThsh && eLData1Min.EneValue != null)
                {
                    electricValue = E_ELECTRICPOWER_TYPE.EXISI;
                    if (beforeElectricValue == E_ELECTRICPOWER_TYPE.NOTEXISI)
                    {
                        // 電源立ち入り眼処理
                        prdctStrtTime = eLData1Min.ElDataTime;
                    }
                }
                else
                {
                    electricValue = E_ELECTRICPOWER_TYPE.NOTEXISI;
                    // A fall closes the cycle, and its shutdown is the first minute at or below
                    // the threshold. For example, power above the threshold from 08:00 to 16:59
                    // and low at 17:00 gives a cycle from 08:00 to 17:00.
                    if (beforeElectricValue == E_ELECTRICPOWER_TYPE.EXISI)
                    {
                        // 電源立ち下がり処理
                        
                        // 終了時間は立ち下がり時間の眼
                        prdctEndTime = eLData1Min.ElDataTime;
                        DataRow cycle = cycLine.NewRow();
                        cycle["cycle_no"] = cycleNo;
                        cycle["strtup_time"] = prdctStrtTime;
                        cycle["shtdwn_time"] = prdctEndTime;
                        cycLine.Rows.Add(cycle);
                        cycleNo++;
                    }
                }
                beforeElectricValue = electricValue;
            }
            // Power still above the threshold at the last minute leaves a cycle open, which is
            // closed at targetEndTime under the next cycle number. If power never rose, no row is
            // added.
            if (prdctStrtTime.HasValue)
            {
                DataRow cycle = cycLine.NewRow();
                if (electricValue == E_ELECTRICPOWER_TYPE.EXISI)
                {
                    cycle["cycle_no"] = cycleNo;
                    cycle["strtup_time"] = prdctStrtTime;
                    cycle["shtdwn_time"] = targetEndTime;
                    cycLine.Rows.Add(cycle);
                }
            }
            prdctEndTime = null;
            if (energylossData1Days != null)
            {
                // foundFlg lets only the first matching cycle produce the point-1 row. endCycleNo
                // and prdctEndTime follow every later match, so they end on the last one.
                int foundFlg = 0;
                int endCycleNo = 0;
                for (int i = 0; i < cycLine.Rows.Count; i++)
                {
                    // A cycle matches when it overlaps the work window, meaning it starts before
                    // workEndTime and shuts down after workStartTime, or when its shutdown is
                    // targetEndTime. && binds tighter than ||, so the targetEndTime test stands on
                    // its own.
                    cycleNo = cycLine.Rows[i].Field<int>("cycle_no");
                    //最初の立ち上がり時間 <= 服服終了時間、 服服終了時間 <= 最後の立ち下がり時間
                    if (cycLine.Rows[i].Field<DateTime>("strtup_time") < workEndTime &&
                         cycLine.Rows[i].Field<DateTime>("shtdwn_time") > workStartTime ||
                         targetEndTime.CompareTo(cycLine.Rows[i].Field<DateTime>("shtdwn_time")) == 0)
                    {
                        if (foundFlg == 0)
                        {
                            DataRow workarea = energylossData1Days.dtTachiageLine.NewRow();
                            int ev = 0;
                            // Evaluation 1 is the minutes from power rise to work start, and it is
                            // negative when power rose after work began. A rise at 07:30 with
                            // workStartTime 08:01 gives 31.
                            TimeSpan ts = workStartTime - cycLine.Rows[i].Field<DateTime>("strtup_time");
                            ev = (int)ts.TotalMinutes;
                            workarea["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT1;
                            workarea["line_id"] = lineInfo.Id;
                            workarea["cycle_no"] = cycleNo;
                            workarea["date_time"] = workStartTime;
                            workarea["evaluation_value"] = ev;
                            workarea["strtup_time"] = cycLine.Rows[i].Field<DateTime>("strtup_time"); // CSVで調整する用の付加情報
                            _energylossDateInfo.AddTachiageLine(targetDate, lineInfo.Id, workarea);
                        }
                        foundFlg = 1;
                        prdctEndTime = cycLine.Rows[i].Field<DateTime>("shtdwn_time");
                        endCycleNo = cycleNo;
                    }

                }
                if (prdctEndTime != null)
                {
                    DateTime tempPrdctEndTime = prdctEndTime.Value;
                    DateTime tempWorkEndTime = tempPrdctEndTime;
                    // Reads the minute at targetEndTime by its formatted key. The dictionary must
                    // hold that key, or the indexer throws KeyNotFoundException.
                    EnergylossData1Min energylossData1Min = dic[targetEndTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)];
                    // When the last cycle was cut off at targetEndTime and that minute is not
                    // STOP, one minute is added so that the running final minute counts.
                    if (tempPrdctEndTime.CompareTo(targetEndTime) == 0)
                    {
                        if (energylossData1Min.LineState != EnergylossData1Min.LINE_STATE.STOP)
                        {
                            tempWorkEndTime = tempPrdctEndTime.AddMinutes(1);
                        }
                    }
                    int everyDayEv = 0;
                    TimeSpan tsMin = tempWorkEndTime - workEndTime;
                    // Evaluation 2 here is the minutes the power ran past the work end, less one.
                    // Shutdown 17:30 with workEndTime 17:00 gives 29; shutdown 16:50 gives -11.
                    everyDayEv = (int)tsMin.TotalMinutes - 1;

                    DataRow tachisageLine = energylossData1Days.dtTachisageLine.NewRow();
                    tachisageLine["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT2; // ポイントID:2
                    tachisageLine["line_id"] = lineInfo.Id;                           // ライン
                    tachisageLine["cycle_no"] = endCycleNo;                           // サイクルNo
                    tachisageLine["date_time"] = workEndTime;                         // 発生日時(生産終了時間)
                    tachisageLine["evaluation_value"] = everyDayEv;                   // 評価値
                    tachisageLine["shtdwn_time"] = prdctEndTime;                        // 付加情報１(停止時間)
                    _energylossDateInfo.AddTachisageLine(targetDate, lineInfo.Id, tachisageLine);
                }
            }
            // The stored cycle rows come from GetCycleLine's LineState pass, not from the power
            // cycles found above.
            GetCycleLine(lineInfo, targetDate);
        }

        /// <summary>
        /// サイクル情報取得
        /// </summary>
        /// <param name="lineInfo"></param>
        /// <param name="targetDate"></param>
        private void GetCycleLine(LineInfo lineInfo, DateTime targetDate)
        {
            Dictionary<string, EnergylossData1Min> dic = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);

            // 対象日付
            DateTime targetStartTime = DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0).Value;
            DateTime targetEndTime = DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0).Value;

            // The scan starts STOPPING with timeRecorFlg true, so IDLE minutes at the very start
            // of the period set no startup. A cycle already under way keeps the targetStartTime
            // and targetEndTime defaults below until real transitions replace them.
            E_LINE_CYCLE workState = E_LINE_CYCLE.STOPPING;
            bool timeRecorFlg = true;
            DateTime strtupTime = targetStartTime;
            DateTime prdctStrtTime = targetStartTime;
            DateTime prdctEndTime = targetEndTime;
            DateTime shtdwnTime = targetEndTime;
            EnergylossData1Min.LINE_STATE oldWorkstate = EnergylossData1Min.LINE_STATE.STOP;
            DateTime yesterPrdctEndTime = targetEndTime;
            int cycleNo = 0;
            List<string> timeKeyList = dic.Keys.ToList();
            for (int i = 0; i < timeKeyList.Count; i++)
            {
                EnergylossData1Min eLData1Min = dic[timeKeyList[i]];
                EnergylossData1Min beforeLData1Min = null;

                // WORKING is entered only from a STOPPING minute, so the WORKING case never runs
                // at i = 0 and the i - 1 reads below stay in range.
                switch (workState)
                {
                    case E_LINE_CYCLE.WORKING:
                        switch (eLData1Min.LineState)
                        {
                            case EnergylossData1Min.LINE_STATE.WORK:
                                timeRecorFlg = false;
                                break;
                            case EnergylossData1Min.LINE_STATE.IDLE:
                                // The first IDLE after WORK sets production end to the previous
                                // minute. A return to WORK clears the flag, so a later IDLE
                                // replaces that value.
                                beforeLData1Min = dic[timeKeyList[i - 1]];
                                if (!timeRecorFlg)
                                {
                                    prdctEndTime = beforeLData1Min.ElDataTime;
                                    timeRecorFlg = true;
                                }
                                break;
                            case EnergylossData1Min.LINE_STATE.STOP:
                                // STOP closes the cycle: shutdown is this minute, and production
                                // end is the previous minute unless an IDLE already set it. For
                                // example, WORK to 16:59, IDLE from 17:00 to 17:29 and STOP at
                                // 17:30 give end 16:59 and shutdown 17:30.
                                beforeLData1Min = dic[timeKeyList[i - 1]];
                                if (!timeRecorFlg)
                                {
                                    shtdwnTime = eLData1Min.ElDataTime;
                                    prdctEndTime = beforeLData1Min.ElDataTime;
                                }
                                else
                                {
                                    shtdwnTime = eLData1Min.ElDataTime;
                                }

                                workState = E_LINE_CYCLE.STOPPING;
                                timeRecorFlg = false;
                                // サイクル情報取得
                                EnergylossData1Day eLData1Day = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                                // Each closed cycle is written with all four times, and cycleNo
                                // advances only when the day record exists and the row is stored.
                                if (eLData1Day != null)
                                {
                                    DataRow cycleline = eLData1Day.dtCycleLine.NewRow();
                                    cycleline["cycle_no"] = cycleNo;
                                    cycleline["strtup_time"] = strtupTime;
                                    cycleline["prdct_strt_hour"] = prdctStrtTime;
                                    cycleline["prdct_end_hour"] = prdctEndTime;
                                    cycleline["shtdwn_time"] = shtdwnTime;
                                    _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleline);
                                    cycleNo++;
                                }
                                break;
                        }
                        // At the last minute, while still WORKING, the minute's state and the
                        // recorded production end are kept for the open cycle written after the
                        // loop. If that last minute is STOP, the state is already STOPPING again
                        // and no open cycle is written.
                        if (i == timeKeyList.Count - 1)
                        {
                            oldWorkstate = eLData1Min.LineState;
                            yesterPrdctEndTime = prdctEndTime;
                        }
                        break;
                    case E_LINE_CYCLE.STOPPING:
                        switch (eLData1Min.LineState)
                        {
                            // 停止
                            case EnergylossData1Min.LINE_STATE.STOP:
                                timeRecorFlg = false;
                                break;
                            // In STOPPING, the first IDLE after a STOP marks startup, and repeated
                            // IDLE minutes leave it unchanged.
                            case EnergylossData1Min.LINE_STATE.IDLE:
                                if (!timeRecorFlg)
                                {
                                    strtupTime = eLData1Min.ElDataTime;
                                    timeRecorFlg = true;
                                }
                                break;
                            case EnergylossData1Min.LINE_STATE.WORK:
                                // WORK starts production. If no IDLE came first, startup and
                                // production start are the same minute, so STOP at 07:59 then WORK
                                // at 08:00 gives 08:00 for both.
                                if (!timeRecorFlg)
                                {
                                    strtupTime = eLData1Min.ElDataTime;
                                    prdctStrtTime = eLData1Min.ElDataTime;
                                }
                                else
                                {
                                    prdctStrtTime = eLData1Min.ElDataTime;
                                }

                                workState = E_LINE_CYCLE.WORKING;
                                timeRecorFlg = false;
                                break;
                        }
                        break;
                }
            }
            // A cycle still WORKING at the end is stored open. After a final IDLE, production end
            // is the value recorded at that IDLE; after a final WORK, it is targetEndTime;
            // shutdown is targetEndTime in both cases. If WORK was first reached on the last
            // minute, oldWorkstate keeps its STOP default and nothing is written.
            if (workState == E_LINE_CYCLE.WORKING)
            {
                // サイクル情報取得
                EnergylossData1Day eLData1Day = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                if (eLData1Day != null)
                {
                    DataRow cycleline = eLData1Day.dtCycleLine.NewRow();
                    if (oldWorkstate == EnergylossData1Min.LINE_STATE.IDLE)
                    {
                        cycleline["cycle_no"] = cycleNo;
                        cycleline["strtup_time"] = strtupTime;
                        cycleline["prdct_strt_hour"] = prdctStrtTime;
                        cycleline["prdct_end_hour"] = yesterPrdctEndTime;
                        cycleline["shtdwn_time"] = targetEndTime;
                        _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleline);
                    }
                    else if (oldWorkstate == EnergylossData1Min.LINE_STATE.WORK)
                    {
                        cycleline["cycle_no"] = cycleNo;
                        cycleline["strtup_time"] = strtupTime;
                        cycleline["prdct_strt_hour"] = prdctStrtTime;
                        cycleline["prdct_end_hour"] = targetEndTime;
                        cycleline["shtdwn_time"] = targetEndTime;
                        _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleline);
                    }
                }
            }

        }
        #endregion
        #region EV検出（ポイント３）

        /// <summary>
        /// EV検出（ポイント３）
        /// </summary>
        /// <param name="lineInfo"></param>
        /// <param name="targetDate"></param>
        private void EVDetectionPoint3(LineInfo lineInfo, DateTime targetDate)
        {
            // Point 3 needs a utility assigned to the line, a day record and at least one stored
            // cycle; otherwise nothing is written.
            if (!lineInfo.UtilId.HasValue)
            {
                return;
            }
            Dictionary<string, EnergylossData1Min> dic = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            EnergylossData1Day energylossData1Days = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (energylossData1Days == null)
            {
                return;
            }
            DataTable cycLine = energylossData1Days.dtCycleLine;
            if (cycLine.Rows.Count == 0)
            {
                return;
            }
            DateTime targetStartTime = DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0).Value;
            DateTime targetEndTime = DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0).Value;

            List<string> tmpTemKey = dic.Keys.ToList();
            DataTable utilTimeDt = new DataTable();
            utilTimeDt.Columns.Add("id_lcycle", typeof(int));
            utilTimeDt.Columns.Add("util_strtup_hour", typeof(DateTime));
            utilTimeDt.Columns.Add("util_shtdwn_hour", typeof(DateTime));
            // サイクルの開始終了時間に含まれるユーティリティの開始終了時間を見つける
            IList<DataRow> cycLineRows = cycLine.AsEnumerable().ToList();
            // The first pass sets OFF runs of UtilState that lie between two ON minutes within a
            // cycle to ON in the shared minute data, so short utility drops do not split one run.
            foreach (DataRow line in cycLineRows)
            {
                int recordcount = 0;
                int? lCycNo = null;
                // Ordinals 1 and 4 of dtCycleLine are read as the cycle's startup and shutdown, so
                // that table's column order matters.
                DateTime? cycleStrtTime = Convert.ToDateTime(line.Field<DateTime?>(1));
                DateTime? cycleEndTime = Convert.ToDateTime(line.Field<DateTime?>(4));
                // Each cycle boundary is matched to a minute by ElDataTime and turned into a
                // position in the key list. The inner loop walks that range inclusively.
                var cycleStrt = dic.FirstOrDefault(q => q.Value.ElDataTime == cycleStrtTime.Value);
                var cycleEnd = dic.FirstOrDefault(q => q.Value.ElDataTime == cycleEndTime.Value);
                int cycleStrtIdx = tmpTemKey.IndexOf(cycleStrt.Key);
                int cycleEndIdx = tmpTemKey.IndexOf(cycleEnd.Key);
                for (int j = cycleStrtIdx; j <= cycleEndIdx; j++)
                {
                    EnergylossData1Min dicUtil = dic[tmpTemKey[j]];
                    EnergylossData1Min.UTIL_STATE utilState = dicUtil.UtilState;
                    if (utilState == EnergylossData1Min.UTIL_STATE.ON)
                    {
                        // recordcount 1 means an ON has been seen, and 2 means an OFF run followed
                        // it, with lCycNo at the run's first minute. ON, OFF, OFF, ON at positions
                        // 10 to 13 sets 11 to 13 to ON. OFF minutes before a cycle's first ON or
                        // after its last ON stay OFF, and the count restarts for each cycle.
                        if (recordcount == 2)
                        {
                            for (int k = lCycNo.Value; k <= j; k++)
                            {
                                dic[tmpTemKey[k]].UtilState = EnergylossData1Min.UTIL_STATE.ON;
                            }
                        }
                        recordcount = 1;
                        continue;
                    }
                    else if (utilState == EnergylossData1Min.UTIL_STATE.OFF)
                    {
                        if (recordcount != 1)
                        {
                            continue;
                        }
                        // 開始時間記録
                        recordcount = 2;
                        lCycNo = j;
                        continue;
                    }
                }
            }

            // The second pass turns each ON run of the whole period into an interval from its
            // first ON minute to the first OFF minute after it. bfUtilState starts OFF, so ON at
            // the first minute opens a run there.
            EnergylossData1Min.UTIL_STATE bfUtilState = EnergylossData1Min.UTIL_STATE.OFF;
            EnergylossData1Min.UTIL_STATE utilState1min = EnergylossData1Min.UTIL_STATE.OFF;
            DateTime? recordStrt = targetStartTime;
            DateTime? recordEnd = targetEndTime;
            for (int i = 0; i < tmpTemKey.Count; i++)
            {
                if (i > 0)
                {
                    bfUtilState = dic[tmpTemKey[i - 1]].UtilState;
                }
                EnergylossData1Min eLData1Min = dic[tmpTemKey[i]];
                utilState1min = eLData1Min.UtilState;
                if (eLData1Min.UtilState == EnergylossData1Min.UTIL_STATE.OFF)
                {
                    if (bfUtilState == EnergylossData1Min.UTIL_STATE.ON)
                    {
                        recordEnd = eLData1Min.ElDataTime;
                        utilTimeDt.Rows.Add(new object[] { -1, recordStrt, recordEnd });
                    }
                    continue;
                }
                else if (bfUtilState == EnergylossData1Min.UTIL_STATE.OFF)
                {
                    recordStrt = eLData1Min.ElDataTime;
                }
                continue;
            }
            // A run still ON at the last minute is closed at targetEndTime.
            if (utilState1min == EnergylossData1Min.UTIL_STATE.ON)
            {
                utilTimeDt.Rows.Add(new object[] { -1, recordStrt, targetEndTime });
            }
            // This list limits each cycle to at most one point-3a row across all utility
            // intervals.
            List<int> temPoint3aCylcNoList = new List<int>();
            DateTime? temPrdctEndTime = null;
            foreach (DataRow utilLine in utilTimeDt.AsEnumerable().ToList())
            {
                int cycno = 0;
                int flg = 0;
                DateTime? strtTime = Convert.ToDateTime(utilLine.Field<DateTime?>(1));
                DateTime? endTime = Convert.ToDateTime(utilLine.Field<DateTime?>(2));
                foreach (DataRow line in cycLineRows)
                {
                    DateTime? cycleStrtTime = Convert.ToDateTime(line.Field<DateTime?>(1));
                    DateTime? cycleEndTime = Convert.ToDateTime(line.Field<DateTime?>(4));
                    // A cycle matches an interval when the two overlap. Every cycle matches when
                    // the interval ends at targetEndTime.
                    if (cycleStrtTime.Value < endTime.Value && cycleEndTime.Value > strtTime.Value ||
                        targetEndTime.CompareTo(endTime) == 0)
                    {
                        if (flg == 0)
                        {
                            // If the first matching cycle already has a point-3a row, continue
                            // also skips setting flg, so the next matching cycle is tried as the
                            // first.
                            if (temPoint3aCylcNoList.Contains(line.Field<int>("cycle_no")))
                            {
                                Console.WriteLine("ユーティリティ起動エラー");
                                continue;
                            }
                            // This inclusive test also admits cycles that only touch the interval
                            // at an endpoint. A cycle matched through the targetEndTime clause
                            // that does not touch the interval fails it and gets no point-3a row.
                            if ((strtTime.Value <= cycleStrtTime.Value && cycleStrtTime.Value <= endTime.Value)
                             || (strtTime.Value <= cycleEndTime.Value && cycleEndTime.Value <= endTime.Value)
                             || (cycleStrtTime.Value <= strtTime.Value && strtTime.Value <= cycleEndTime.Value)
                             || (cycleStrtTime.Value <= endTime.Value && endTime.Value <= cycleEndTime.Value))
                            {
                                // Evaluation 3a is the minutes from utility start to cycle
                                // startup, and it is negative if the utility came on later.
                                // Utility ON at 07:40 with startup at 08:00 gives 20.
                                int ev = (int)(cycleStrtTime.Value - strtTime.Value).TotalMinutes;
                                DataRow utilSttWk = energylossData1Days.dtPoint3a.NewRow();
                                utilSttWk["cycle_no"] = line.Field<int>("cycle_no");
                                utilSttWk["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT31;
                                utilSttWk["line_id"] = lineInfo.Id;
                                utilSttWk["date_time"] = strtTime;
                                utilSttWk["evaluation_value"] = ev;
                                _energylossDateInfo.AddPoint3a(targetDate, lineInfo.Id, utilSttWk);
                                temPoint3aCylcNoList.Add(line.Field<int>("cycle_no"));

                            }
                        }

                        // Every matching cycle sets flg, including one that got no point-3a row.
                        // The last matching cycle's number and shutdown are kept for the point-3b
                        // row.
                        cycno = line.Field<int>("cycle_no");
                        flg = 1;
                        temPrdctEndTime = cycleEndTime;
                    }
                }
                if (flg != 0)
                {
                    // 開始時間
                    DateTime strtWk = temPrdctEndTime.Value;
                    // 終了時間
                    DateTime endWk = endTime.Value;
                    // The minute at targetEndTime must exist as a key, or this lookup throws.
                    EnergylossData1Min endData1Min = dic[targetEndTime.ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM)];

                    // At the period end, one minute is added to the cycle shutdown when it equals
                    // targetEndTime and the last minute is WORK. One minute is added to the
                    // utility end when it equals targetEndTime and the utility is still ON there.
                    if (strtWk.CompareTo(targetEndTime) == 0 &&
                        endData1Min.LineState == EnergylossData1Min.LINE_STATE.WORK)
                    {
                        strtWk = strtWk.AddMinutes(1);
                    }
                    if (endWk.CompareTo(targetEndTime) == 0 &&
                        endData1Min.UtilState == EnergylossData1Min.UTIL_STATE.ON)
                    {
                        endWk = endWk.AddMinutes(1);
                    }
                    // Evaluation 3b is the minutes the utility stayed on after the last matching
                    // cycle shut down, and it is negative if the utility went off first. Shutdown
                    // at 17:30 with the utility OFF at 17:45 gives 15.
                    int ev = (int)(endWk - strtWk).TotalMinutes;

                    DataRow utilFinWk = energylossData1Days.dtPoint3b.NewRow();
                    utilFinWk["cycle_no"] = cycno;
                    utilFinWk["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT32;
                    utilFinWk["line_id"] = lineInfo.Id;
                    utilFinWk["date_time"] = endTime;
                    utilFinWk["evaluation_value"] = ev;
                    _energylossDateInfo.AddPoint3b(targetDate, lineInfo.Id, utilFinWk);
                }

            }
            // Runs once after all point-3 rows are added. Each early return above skips it.
            _energylossDateInfo.UpdateData1DayInfo(targetDate, lineInfo);
        }

        #endregion
    }
}

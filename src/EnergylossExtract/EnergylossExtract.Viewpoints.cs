/*
 * Classifies each minute of a line's day as stopped, idle or working from power readings and
 * thresholds, then turns those states into energy totals and startup records.
 * StateTransitionEstimation writes LineState, LineActionState, UtilState and UtilActionState onto
 * the minute records held in _energylossDateInfo. EnergySavingBasic3ViewpointCalculation and the
 * emphasis-viewpoint methods read those same records back by date and line id, so the estimation
 * has to run first for a given day. The basic calculation sums standby power over stopped minutes
 * and line and util power inside up to three break windows, and CanRunEnergySaving skips any time
 * range that spans the day-start hour. EVDetectionPoint12WithPId walks the minutes with a
 * two-state stop/work machine, hands rising-edge detection to LineStandingUpDetection, and closes
 * any cycle still open at the end of the period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;
using System.Windows;

namespace EdgeApp.EnergylossExtract
{
    public partial class EnergylossExtract
    {
        /// <summary>
        /// 状態遷移推定
        /// </summary>
        /// <param name="targetDate"></param>
        /// <param name="lineInfo"></param>
        /// <returns></returns>
        private bool StateTransitionEstimation(DateTime targetDate, LineInfo lineInfo)
        {
            Console.WriteLine($"■■■状態遷移推定 開始 | （{DateTime.Now}）");
            // Minutes are later visited in this dictionary's key order, which the code treats as
            // time order. With no minutes the method returns false and nothing is classified.
            Dictionary<string, EnergylossData1Min> data1MinDict = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (data1MinDict == null || data1MinDict.Count == 0)
            {
                return false;
            }

            //設備停止/稼動の推定を行う
            bool useStopDetection = true; //設備停止判定に使用可信号
            // A detection flag turns false when its threshold cannot be found. Every later pass
            // for that channel is then skipped, so the minutes keep whatever states they already
            // had.
            bool useUtilDetection = true;　//ボデーの稼働停止判定に使用可信号

            //月間集計情報テーブルを取出し、停止/稼動判定の閾値を設定する
            DataTable dtMonthData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT line_id																				
                                                , date_time																				
                                                , wait_power																				
                                                , util_on_power																				
                                                , stop_power_thsh																				
                                                , utiloff_power_thsh																				
                                                FROM energy_data																				
                                                WHERE  line_id = ? AND date_time = ? ", lineInfo.Id, targetDate.ToString(Constant.TIME_FORMAT_YYYYMM));
            // The month's energy_data row is looked up by line id and a month-formatted date. Only
            // the first row is used, and dataRow stays null when there is none, which turns off
            // any detection that depends on the monthly table.
            DataRow dataRow = null;
            if (dtMonthData != null && dtMonthData.Rows.Count > 0)
            {
                dataRow = dtMonthData.Rows[0];
            }

            double? stop_power_thsh = null;
            double? utiloff_power_thsh = null;

            // An EneThsh of 2 selects the line's own stop threshold, and any other value reads
            // stop_power_thsh from the monthly row. A null or DBNull from either source turns stop
            // detection off instead of falling back to a default.
            if (lineInfo.EneThsh == 2)
            {
                if (lineInfo.EneThshValue == null)
                {
                    useStopDetection = false;
                }
                else
                {
                    stop_power_thsh = (double)lineInfo.EneThshValue;
                }
            }
            else
            {
                if (dataRow == null || dataRow["stop_power_thsh"] == DBNull.Value)
                {
                    useStopDetection = false;
                }
                else
                {
                    stop_power_thsh = dataRow.Field<double>("stop_power_thsh");
                }
            }


            // The util threshold follows the same rule: UtilThsh 2 takes UtilThshValue, and
            // anything else takes utiloff_power_thsh from the monthly row.
            if (lineInfo.UtilThsh == 2)
            {
                if (lineInfo.UtilThshValue == null)
                {
                    useUtilDetection = false;
                }
                else
                {
                    utiloff_power_thsh = (double)lineInfo.UtilThshValue;
                }
            }
            else
            {
                if (dataRow == null || dataRow["utiloff_power_thsh"] == DBNull.Value)
                {
                    useUtilDetection = false;
                }
                else
                {
                    utiloff_power_thsh = dataRow.Field<double>("utiloff_power_thsh");
                }
            }

            #region Initialize
            // These two results are reused by the loop below and reset to false at the start of
            // each minute there.
            bool thshResult = false;
            bool thshUtilResult = false;
            // The first minute has no predecessor, so its state is set directly from the
            // thresholds here. The loop below starts at index 1 and derives every later minute
            // from the one before it.
            EnergylossData1Min currentData = data1MinDict.Values.First();
            if (useStopDetection)
            {
                // A null EneValue counts as not above the threshold, so a minute without a reading
                // is classified as stopped. The comparison is strict, so a value exactly equal to
                // the threshold is also stopped.
                if (currentData.EneValue != null && currentData.EneValue > stop_power_thsh)
                {
                    thshResult = true;
                }

                if (!thshResult)
                {
                    currentData.LineState = EnergylossData1Min.LINE_STATE.STOP;
                    currentData.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.a;
                }
                else
                {
                    // Above the threshold, a positive PValue decides between work and idle, and a
                    // null or zero PValue gives idle. For example, threshold 5, EneValue 8 and
                    // PValue 0 give IDLE.
                    if (currentData.PValue != null && currentData.PValue > 0)
                    {
                        currentData.LineState = EnergylossData1Min.LINE_STATE.WORK;
                        currentData.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.l;
                    }
                    else
                    {
                        currentData.LineState = EnergylossData1Min.LINE_STATE.IDLE;
                        currentData.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.g;
                    }
                }
            }

            if (useUtilDetection)
            {
                // For the first minute the util check is gated on the minute's own UtilId, while
                // later minutes are gated on lineInfo.UtilId.
                if (currentData.UtilId != null)
                {
                    if (currentData.UtilValue != null && currentData.UtilValue > utiloff_power_thsh)
                    {
                        thshUtilResult = true;
                    }

                    if (thshUtilResult)
                    {
                        currentData.UtilState = EnergylossData1Min.UTIL_STATE.ON;
                        currentData.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.iv;
                    }
                    else
                    {
                        currentData.UtilState = EnergylossData1Min.UTIL_STATE.OFF;
                        currentData.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.i;
                    }
                }
            }
            #endregion

            //計測データの状態遷移Listを取得
            List<String> data1MinList = data1MinDict.Keys.ToList<String>();
            //計測データの対象日データ件数分、ループする
            for (int i = 1; i < data1MinList.Count; i++)
            {
                // lineDataCofPre already holds the state written in the previous iteration. Each
                // minute's classification therefore chains from the estimated state of the minute
                // before, not from its raw reading.
                EnergylossData1Min lineDataCofPre = data1MinDict[data1MinList[i - 1]];
                EnergylossData1Min lineDataCofCur = data1MinDict[data1MinList[i]];

                if (useStopDetection)
                {
                    //当前時刻の設備停止/稼動の状態推定を行う
                    thshResult = false;
                    // The current reading only decides between above and not above. The action
                    // code written depends on both the previous state and this result, so each
                    // transition below gets its own code.
                    if (lineDataCofCur.EneValue != null && lineDataCofCur.EneValue > stop_power_thsh)
                    {
                        thshResult = true;
                    }
                    //前回状態が설비 오프
                    if (lineDataCofPre.LineState == EnergylossData1Min.LINE_STATE.STOP)
                    {
                        // From STOP, going above the threshold moves to WORK or IDLE depending on
                        // PValue, and staying below keeps STOP.
                        if (thshResult)
                        {
                            if (lineDataCofCur.PValue != null && lineDataCofCur.PValue > 0)
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.d;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.WORK;
                            }
                            else
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.c;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.IDLE;
                            }
                        }
                        else
                        {
                            lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.a;
                            lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.STOP;
                        }
                    }
                    //前回状態が설비 대기
                    else if (lineDataCofPre.LineState == EnergylossData1Min.LINE_STATE.IDLE)
                    {
                        // From IDLE the same above/below and PValue tests apply, but each outcome
                        // has its own action code.
                        if (thshResult)
                        {
                            if (lineDataCofCur.PValue != null && lineDataCofCur.PValue > 0)
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.h;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.WORK;
                            }
                            else
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.g;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.IDLE;
                            }
                        }
                        else
                        {
                            lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.e;
                            lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.STOP;
                        }
                    }
                    //前回状態が설비 운전
                    else if (lineDataCofPre.LineState == EnergylossData1Min.LINE_STATE.WORK)
                    {
                        // From WORK, above the threshold with no positive PValue drops to IDLE,
                        // and below the threshold drops to STOP. A previous state that matches
                        // none of the three branches leaves the current minute unchanged.
                        if (thshResult)
                        {
                            if (lineDataCofCur.PValue != null && lineDataCofCur.PValue > 0)
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.l;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.WORK;
                            }
                            else
                            {
                                lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.k;
                                lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.IDLE;
                            }
                        }
                        else
                        {
                            lineDataCofCur.LineActionState = EnergylossData1Min.LINE_ACTION_STATE.i;
                            lineDataCofCur.LineState = EnergylossData1Min.LINE_STATE.STOP;
                        }
                    }
                }

                //当前時刻のボデーの稼働/停止の状態推定を行う
                if (lineInfo.UtilId != null && useUtilDetection)
                {
                    // The previous util state picks between the OFF branch and the else branch,
                    // which covers ON and anything else. A null UtilValue counts as not above the
                    // threshold, giving OFF.
                    thshUtilResult = false;
                    if (lineDataCofCur.UtilValue != null && lineDataCofCur.UtilValue > utiloff_power_thsh)
                    {
                        thshUtilResult = true;
                    }
                    if (lineDataCofPre.UtilState == EnergylossData1Min.UTIL_STATE.OFF)
                    {
                        if (thshUtilResult)
                        {
                            lineDataCofCur.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.iv;
                            lineDataCofCur.UtilState = EnergylossData1Min.UTIL_STATE.ON;
                        }
                        else
                        {
                            lineDataCofCur.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.iii;
                            lineDataCofCur.UtilState = EnergylossData1Min.UTIL_STATE.OFF;
                        }
                    }
                    else
                    {
                        if (thshUtilResult)
                        {
                            lineDataCofCur.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.ii;
                            lineDataCofCur.UtilState = EnergylossData1Min.UTIL_STATE.ON;
                        }
                        else
                        {
                            lineDataCofCur.UtilActionState = EnergylossData1Min.UTIL_ACTION_STATE.i;
                            lineDataCofCur.UtilState = EnergylossData1Min.UTIL_STATE.OFF;
                        }
                    }
                }
            }

            // The post-processing passes run only when stop detection ran, and in this order: the
            // takt-time extension first, then the shutdown and startup masks. The masks therefore
            // see minutes that were already extended to WORK.
            if (useStopDetection)
            {
                //TakTime分の稼働状態
                if (lineInfo.TaktTime != null)
                {
                    // Extends each WORK run into the IDLE minutes that follow it. cnt restarts at
                    // 1 on every WORK minute and each converted IDLE minute increments it, so at
                    // most TaktTime minus 1 idle minutes are converted. With TaktTime 3, the
                    // sequence WORK, IDLE, IDLE, IDLE becomes WORK, WORK, WORK, IDLE. A STOP
                    // minute ends the extension, and only LineState changes, not LineActionState.
                    int cnt = 1;
                    bool isWorkFlg = false;
                    for (int i = 0; i < data1MinList.Count; i++)
                    {
                        EnergylossData1Min lineData = data1MinDict[data1MinList[i]];
                        if (lineData.LineState == EnergylossData1Min.LINE_STATE.STOP)
                        {
                            isWorkFlg = false;
                        }
                        else if (lineData.LineState == EnergylossData1Min.LINE_STATE.WORK)
                        {
                            cnt = 1;
                            isWorkFlg = true;
                        }
                        else if (isWorkFlg)
                        {
                            if ((cnt) < lineInfo.TaktTime)
                            {
                                lineData.LineState = EnergylossData1Min.LINE_STATE.WORK;
                                cnt++;
                                continue;
                            }
                        }
                    }
                }

                //シャットダウン時間/起動時間の推定を行う
                int state = 1;
                // state 1 means nothing seen yet, 2 means running and 3 means stopped.
                // needTimeCount counts idle or masked minutes since the last stop and is compared
                // with StartupMaskTime.
                int needTimeCount = 0;
                for (int i = 0; i < data1MinList.Count; i++)
                {
                    EnergylossData1Min lineData = data1MinDict[data1MinList[i]];
                    // Leading IDLE minutes keep state 1. The first STOP or WORK minute sets the
                    // starting state without changing any data, and the continue ensures index i-1
                    // is read only from the second handled minute onward.
                    if (state == 1)
                    {
                        if (lineData.LineState == EnergylossData1Min.LINE_STATE.STOP)
                        {
                            state = 3;
                        }
                        else if (lineData.LineState == EnergylossData1Min.LINE_STATE.WORK)
                        {
                            state = 2;
                        }
                        continue;
                    }

                    // lineDataPre is the previous minute as already rewritten by the earlier
                    // passes, including any startup mask applied in this loop.
                    EnergylossData1Min lineDataPre = data1MinDict[data1MinList[i - 1]];

                    if (state == 2)
                    {
                        // In the running state any non-stop minute clears the counter, and the
                        // first STOP minute ends the run.
                        if (lineData.LineState == EnergylossData1Min.LINE_STATE.IDLE || lineData.LineState == EnergylossData1Min.LINE_STATE.WORK)
                        {
                            needTimeCount = 0;
                        }
                        else if (lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.l &&
                            lineData.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.j)
                        {
                            // When the previous minute's action code is l and this one's is j, the
                            // stop is accepted as it is and no earlier minutes are rewritten.
                            state = 3;
                        }
                        else
                        {
                            //シャットダウンマスク時間分前の状態を稼動から待機にする
                            for (int j = i - lineInfo.ShutdownMaskTime; j < i; j++)
                            {
                                // Otherwise the ShutdownMaskTime minutes just before the stop are
                                // set to IDLE. With mask 3 and a stop at index 10, indexes 7, 8
                                // and 9 change. Near the start a negative j is clamped to 0, so
                                // with a stop at index 1 only index 0 changes. Only LineState is
                                // rewritten.
                                if (j < 0)
                                {
                                    j = 0;
                                }
                                data1MinDict[data1MinList[j]].LineState = EnergylossData1Min.LINE_STATE.IDLE;
                            }
                            state = 3;
                        }
                    }
                    else if (state == 3)
                    {
                        // In the stopped state a STOP minute resets the counter and each IDLE
                        // minute adds one, so needTimeCount is the length of the idle lead-in
                        // before work resumes.
                        if (lineData.LineState == EnergylossData1Min.LINE_STATE.STOP)
                        {
                            needTimeCount = 0;
                        }
                        else if (lineData.LineState == EnergylossData1Min.LINE_STATE.IDLE)
                        {
                            needTimeCount += 1;
                        }
                        else if (lineData.LineState == EnergylossData1Min.LINE_STATE.WORK)
                        {
                            // Work that starts before the lead-in reaches StartupMaskTime is
                            // masked. Unless the previous action code is b, f or j, the minute is
                            // turned to IDLE and counted, so successive work minutes are masked
                            // until the count reaches the limit. With mask 5 after two idle
                            // minutes, the next three WORK minutes become IDLE and the fourth
                            // starts the run.
                            if (needTimeCount < lineInfo.StartupMaskTime)
                            {
                                if (lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.b ||
                                lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.f ||
                                lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.j)
                                {
                                    state = 2;
                                }
                                else
                                {
                                    lineData.LineState = EnergylossData1Min.LINE_STATE.IDLE;
                                    needTimeCount += 1;
                                }

                            }
                            else
                            {
                                state = 2;
                            }
                        }
                    }

                }

            }
            Console.WriteLine($"■■■状態遷移推定 終了 | （{DateTime.Now}）");
            // True is returned whenever minute data exists, even if both detections were turned
            // off.
            return true;
        }

        //9. 省エネ基本3視点の算出
        private void EnergySavingBasic3ViewpointCalculation(DateTime targetDate, LineInfo lineInfo)
        {
            Console.WriteLine($"■■■(ｸ) 基本3視点算出 開始 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");
            DateTime dayStartTime = targetDate.Date.AddHours(SystemSettings.Instance.DayStart);
            string dayStart = dayStartTime.ToString("HH:mm");
            //ボデーラインの生産数測定点が未登録で、対象日に集計を行わない場合
            if (lineInfo.PId == null && !CanRunEnergySaving(targetDate, lineInfo.WorkStartTime, lineInfo.WorkEndTime))
            {
                // Without a production-count point, the day is skipped when the work hours span
                // the day-start hour. With a PId the calculation always proceeds.
                return;
            }

            Dictionary<string, EnergylossData1Min> data1MinDict = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            // Only null is rejected here. An empty dictionary leaves every total null, and those
            // nulls are still written below.
            if (data1MinDict == null)
            {
                return;
            }

            List<string> data1MinList = data1MinDict.Keys.ToList<String>();
            double? line_stanby_power = null, util_stanby_power = null,
                breaktime_line_power1 = null, breaktime_util_power1 = null,
                breaktime_line_power2 = null, breaktime_util_power2 = null,
                breaktime_line_power3 = null, breaktime_util_power3 = null,
                breaktimesum_line_power = null, breaktimesum_util_power = null;

            for (int i = 0; i < data1MinList.Count; i++)
            {
                EnergylossData1Min current = data1MinDict[data1MinList[i]];
                // Standby power sums EneValue over every STOP minute. The total stays null until
                // the first matching minute, after which a null reading adds 0, so readings 2.0,
                // null and 3.5 on stopped minutes give 5.5.
                if (current.LineState == EnergylossData1Min.LINE_STATE.STOP)
                {
                    line_stanby_power = line_stanby_power == null ? (current.EneValue == null ? 0 : current.EneValue) : DiagnosisUtils.Add((double)line_stanby_power, (double)(current.EneValue == null ? 0 : current.EneValue));
                }

                // Util standby power sums UtilValue over OFF minutes, with the same null rule, and
                // only when the line has a util point.
                if (lineInfo.UtilId != null && current.UtilState == EnergylossData1Min.UTIL_STATE.OFF)
                {
                    util_stanby_power = util_stanby_power == null ? (current.UtilValue == null ? 0 : current.UtilValue) : DiagnosisUtils.Add((double)util_stanby_power, (double)(current.UtilValue == null ? 0 : current.UtilValue));
                }
            }

            //休憩時間の計算
            List<DataRow> brItems = lineInfo.BreakTimeInfo;
            // Each minute is offered to up to three break windows taken from columns 1 and 2 of
            // the break-time rows, each window with its own pair of accumulators. The third window
            // is read only when there are exactly three rows.
            for (int i = 0; i < data1MinList.Count; i++)
            {
                EnergylossData1Min current = data1MinDict[data1MinList[i]];
                if (brItems.Count >= 1)
                {
                    var breakTimePairOne = brItems[0];
                    string brkOneStart = breakTimePairOne.Field<string>(1);
                    string brkOneEnd = breakTimePairOne.Field<string>(2);
                    // The accumulators are passed by ref, so each call adds this minute's reading
                    // to the running total carried across the loop.
                    BreakTimePowerCalculation(targetDate, lineInfo, brkOneStart, brkOneEnd, current, ref breaktime_line_power1, ref breaktime_util_power1);
                }
                if (brItems.Count >= 2)
                {
                    var breakTimePairTwo = brItems[1];
                    string brkTwoStart = breakTimePairTwo.Field<string>(1);
                    string brkTwoEnd = breakTimePairTwo.Field<string>(2);
                    BreakTimePowerCalculation(targetDate, lineInfo, brkTwoStart, brkTwoEnd, current, ref breaktime_line_power2, ref breaktime_util_power2);
                }
                if (brItems.Count == 3)
                {
                    var breakTimePairThr = brItems[2];
                    string brkThreeStart = breakTimePairThr.Field<string>(1);
                    string brkThreeEnd = breakTimePairThr.Field<string>(2);
                    BreakTimePowerCalculation(targetDate, lineInfo, brkThreeStart, brkThreeEnd, current, ref breaktime_line_power3, ref breaktime_util_power3);
                }
            }
            //休憩時間合計

            if (breaktime_line_power1 != null || breaktime_line_power2 != null || breaktime_line_power3 != null)
            {
                // A break-time sum stays null only when all three windows stayed null. Otherwise a
                // missing window counts as 0, so window totals of 4.0 and null give 4.0.
                breaktimesum_line_power = (breaktime_line_power1 == null ? 0 : breaktime_line_power1) + (breaktime_line_power2 == null ? 0 : breaktime_line_power2) + (breaktime_line_power3 == null ? 0 : breaktime_line_power3);
            }
            if (breaktime_util_power1 != null || breaktime_util_power2 != null || breaktime_util_power3 != null)
            {
                breaktimesum_util_power = (breaktime_util_power1 == null ? 0 : breaktime_util_power1) + (breaktime_util_power2 == null ? 0 : breaktime_util_power2) + (breaktime_util_power3 == null ? 0 : breaktime_util_power3);
            }

            //Db登録
            _energylossDateInfo.AddLineStandbyPower(targetDate, lineInfo.Id, line_stanby_power);
            // Every total is written whether or not it is null, so a day with no matching minutes
            // stores nulls rather than zeros.
            _energylossDateInfo.AddUtilStandbyPower(targetDate, lineInfo.Id, util_stanby_power);

            _energylossDateInfo.AddBreaktime1LinePower(targetDate, lineInfo.Id, breaktime_line_power1);
            _energylossDateInfo.AddBreaktime1UtilPower(targetDate, lineInfo.Id, breaktime_util_power1);

            _energylossDateInfo.AddBreaktime2LinePower(targetDate, lineInfo.Id, breaktime_line_power2);
            _energylossDateInfo.AddBreaktime2UtilPower(targetDate, lineInfo.Id, breaktime_util_power2);
            _energylossDateInfo.AddBreaktime3LinePower(targetDate, lineInfo.Id, breaktime_line_power3);
            _energylossDateInfo.AddBreaktime3UtilPower(targetDate, lineInfo.Id, breaktime_util_power3);
            _energylossDateInfo.AddBreaktimesumLinePower(targetDate, lineInfo.Id, breaktimesum_line_power);
            _energylossDateInfo.AddBreaktimesumUtilPower(targetDate, lineInfo.Id, breaktimesum_util_power);
            Console.WriteLine($"■■■(ｸ) 基本3視点算出 終了 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");
        }

        /// <summary>
        /// 休憩時間の計算(基本3視点算出のために)
        /// </summary>
        /// <param name="targetDate"></param>
        /// <param name="lineInfo"></param>
        /// <param name="brkStart"></param>
        /// <param name="brkEnd"></param>
        /// <param name="current"></param>
        /// <param name="breaktime_line_power"></param>
        /// <param name="breaktime_util_power"></param>
        private void BreakTimePowerCalculation(DateTime targetDate, LineInfo lineInfo, string brkStart, string brkEnd, EnergylossData1Min current, ref double? breaktime_line_power, ref double? breaktime_util_power)
        {
            DateTime dayStartTime = targetDate.Date.AddHours(SystemSettings.Instance.DayStart);
            string dayStart = dayStartTime.ToString("HH:mm");
            // The skip test uses the break window as configured, before the start is moved forward
            // below.
            bool canEnergySaving = CanRunEnergySaving(targetDate, brkStart, brkEnd);
            // The start is moved one minute later and reformatted as HH:mm. This excludes the
            // first minute of the window and includes the end minute, so a 12:00 to 12:45 break
            // counts 12:01 through 12:45, which is 45 minutes. A start of 23:59 becomes 00:00.
            DateTime brkStartTime = DateTime.Parse(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) + " " + brkStart).AddMinutes(1);
            brkStart = brkStartTime.ToString("HH:mm");
            // Times are compared as zero-padded HH:mm strings, so ordinal order matches clock
            // order. A window whose start is after its end wraps past midnight, so 23:31 to 00:30
            // matches minutes at or after 23:31 or at or before 00:30.
            if (canEnergySaving)
            {
                //一分毎データの時刻が、基本三視点基準エリアの中に入るか判定
                string CurrentTime = current.ElDataTime.ToString("HH:mm");
                //基本三視点算出条件を満たすかチェック
                if (((brkStart.CompareTo(brkEnd) <= 0) && (CurrentTime.CompareTo(brkStart) >= 0) && (CurrentTime.CompareTo(brkEnd) <= 0)) ||
                    (brkStart.CompareTo(brkEnd) > 0) && ((CurrentTime.CompareTo(brkEnd) <= 0) || (CurrentTime.CompareTo(brkStart) >= 0)))
                {
                    //休憩時間ライン電力
                    breaktime_line_power = breaktime_line_power == null ? (current.EneValue == null ? 0 : current.EneValue) : DiagnosisUtils.Add((double)breaktime_line_power, (double)(current.EneValue == null ? 0 : current.EneValue));
                    //休憩時間ボデー電力
                    if (lineInfo.UtilId != null)
                    {
                        // Util accumulation uses the same null-to-0 rule. It is skipped entirely
                        // when the line has no util point, which leaves that accumulator null.
                        breaktime_util_power = breaktime_util_power == null ? (current.UtilValue == null ? 0 : current.UtilValue) : DiagnosisUtils.Add((double)breaktime_util_power, (double)(current.UtilValue == null ? 0 : current.UtilValue));
                    }
                }
            }
        }

        //省エネ計算の時間帯を判定
        private bool CanRunEnergySaving(DateTime targetDate, string startTime, string endTime)
        {
            //対象日に集計を行うか判定を行う（夜間集計機能しない場合のみ）
            DateTime dayStartTime = targetDate.Date.AddHours(SystemSettings.Instance.DayStart);
            // Returns false when the start-to-end range contains the day-start time, either as a
            // plain range or as one that wraps past midnight. With a day start of 06:00, 05:00 to
            // 17:00 is rejected, 08:00 to 17:00 passes, 22:00 to 07:00 is rejected and 22:00 to
            // 05:00 passes. A null start or end always passes.
            string dayStart = dayStartTime.ToString("HH:mm");
            bool isOk = true;
            if (startTime != null && endTime != null)
            {
                if ((startTime.CompareTo(dayStart) <= 0) && (endTime.CompareTo(dayStart) > 0))
                {
                    isOk = false;
                }
                // For wrapped ranges, this check rejects a start at or before the day start, and
                // the next check rejects an end after it.
                if ((startTime.CompareTo(endTime) > 0) && startTime.CompareTo(dayStart) <= 0)
                {
                    isOk = false;
                }
                if (endTime.CompareTo(dayStart) > 0 && startTime.CompareTo(endTime) > 0)
                {
                    isOk = false;
                }
            }
            return isOk;
        }

        //10. 省エネ重点5視点の算出
        private void EnergySavingEmphasis5ViewpointCalculation(DateTime targetDate, LineInfo lineInfo)
        {
            // energyThreshold starts from GetThsh for the day and line. The path without a PId can
            // replace it with the line's own value.
            Double energyThreshold = _energylossDateInfo.GetThsh(targetDate, lineInfo.Id, 0);

            //該当日の計測データの情報がない場合
            Dictionary<string, EnergylossData1Min> data1MinDict = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            // Nothing is computed when the day has no minute data.
            if (data1MinDict == null)
            {
                return;
            }

            //生産数測定点の登録がない場合
            if (lineInfo.PId == null)
            {
                Console.WriteLine($"■■■(ｺ) 省エネ重点5視点算出（生産数計測点の登録がない場合） 開始 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");
                // Without a PId, only points 1, 2 and 3 and the range data are computed, and only
                // when the work hours do not span the day-start hour. The start and end lines are
                // logged either way.
                if (CanRunEnergySaving(targetDate, lineInfo.WorkStartTime, lineInfo.WorkEndTime))
                {
                    // The line's own value is used only when EneThsh is 2 and a value is set.
                    if (lineInfo.EneThsh == 2 && lineInfo.EneThshValue != null)
                    {
                        energyThreshold = (double)lineInfo.EneThshValue;
                    }
                    EVDetectionPoint12WithoutPId(lineInfo, targetDate, energyThreshold);
                    EVDetectionPoint3(lineInfo, targetDate);
                    GetCalRangeData(lineInfo, targetDate);
                }
                Console.WriteLine($"■■■(ｺ) 省エネ重点5視点算出（生産数計測点の登録がない場合） 終了 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");
                return;
            }

            Console.WriteLine($"■■■(ｹ) 省エネ重点5視点算出（生産数計測点の登録がある場合） 開始 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");
            // With a PId the full sequence runs in this order, including GetCalRange and points 4
            // and 5, without the work-hours check.
            EVDetectionPoint12WithPId(lineInfo, targetDate);
            EVDetectionPoint3(lineInfo, targetDate);
            GetCalRangeData(lineInfo, targetDate);
            GetCalRange(lineInfo, targetDate);
            EVDetectionPoint4(lineInfo, targetDate);
            EVDetectionPoint5(lineInfo, targetDate);
            Console.WriteLine($"■■■(ｹ) 省エネ重点5視点算出（生産数計測点の登録がある場合） 終了 | （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）");

        }

        /// <summary>
        /// PIdある場合、省エネ重点検出点1,2を算出
        /// </summary>
        /// <param name="lineInfo"></param>
        /// <param name="targetDate"></param>
        private void EVDetectionPoint12WithPId(LineInfo lineInfo, DateTime targetDate)
        {
            //該当日の計測データの情報がない場合
            Dictionary<string, EnergylossData1Min> dic = _energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);

            // The two bounds from GetTargetPeriod seed every time variable, so a cycle whose start
            // or end is never detected falls back to them.
            DateTime ststuTime = DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0).Value;
            DateTime endTime = DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0).Value;

            /// 稼動ステート
            E_LINE_CYCLE workState = EnergylossExtract.E_LINE_CYCLE.STOPPING;

            /// 初回流下移設予測時間掬う
            bool timeRecordFlg = true;
            // timeRecordFlg starts true, so idle minutes at the very start of the data do not move
            // strtupTime. It stays at the period bound until a STOP minute has been seen.
            DateTime strtupTime = ststuTime;
            DateTime prdctStrtTime = ststuTime;
            DateTime offsetTime = endTime;

            DateTime prdctEndTime = endTime;

            ///ライン状態（最終値)
            EnergylossData1Min.LINE_STATE lineState = EnergylossData1Min.LINE_STATE.STOP;
            DateTime tachisageEdTime = endTime;
            //サイクルNo
            int cycleNo = 0;
            List<String> data1MinList = dic.Keys.ToList<String>();

            // １で検出された運転開始時点以降より、稼動データループ)
            for (int i = 0; i < data1MinList.Count; i++)
            {
                EnergylossData1Min lineData = dic[data1MinList[i]];
                // In STOPPING, each minute goes to LineStandingUpDetection, which can switch to
                // WORKING. In WORKING, each minute goes to LineFallDetection, which receives
                // cycleNo, prdctEndTime, offsetTime and the state by ref.
                switch (workState)
                {
                    // ワーク状態
                    case E_LINE_CYCLE.WORKING:
                        //ライン停止立下り検出
                        LineFallDetection(targetDate, dic, i, lineInfo, strtupTime, prdctStrtTime, ref cycleNo,
                            ref timeRecordFlg, ref workState, ref prdctEndTime, ref offsetTime);
                        // On the last minute the final line state is kept, and in this branch
                        // offsetTime becomes the production end used if the cycle is still open.
                        if (i == data1MinList.Count - 1)
                        {
                            lineState = lineData.LineState;
                            tachisageEdTime = offsetTime;
                        }

                        // continue and break both move on to the next minute here, because the
                        // switch is the last statement in the loop body.
                        continue;

                    // 停止状態
                    case E_LINE_CYCLE.STOPPING:
                        //ライン立上り検出
                        LineStandingUpDetection(targetDate, dic, i, lineInfo, cycleNo, ref timeRecordFlg, ref strtupTime, ref prdctStrtTime, ref workState);
                        //最終行の場合
                        if (i == data1MinList.Count - 1)
                        {
                            // If the rising edge falls on the last minute, tachisageEdTime keeps
                            // its endTime default.
                            lineState = lineData.LineState;
                        }
                        break;
                }
            }

            // A cycle still open after the last minute is closed at endTime. If the last minute
            // was STOP, nothing is written.
            if (workState == E_LINE_CYCLE.WORKING)
            {
                EnergylossData1Day line = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                if (line != null)
                {
                    DataRow cycleLineRow = line.dtCycleLine.NewRow();
                    DataRow tachisageLineRow = line.dtTachisageLine.NewRow();
                    int tachisageTime = 0;

                    // When the day ends idle, production is taken to end at tachisageEdTime, and
                    // the evaluation is the minutes from there to endTime. For example, production
                    // ending 20 minutes before endTime gives 20.
                    if (lineState == EnergylossData1Min.LINE_STATE.IDLE)
                    {
                        cycleLineRow["cycle_no"] = cycleNo;
                        cycleLineRow["strtup_time"] = strtupTime;
                        cycleLineRow["prdct_strt_hour"] = prdctStrtTime;
                        cycleLineRow["prdct_end_hour"] = tachisageEdTime;
                        cycleLineRow["shtdwn_time"] = endTime;

                        _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleLineRow);

                        tachisageTime = Math.Abs((int)((endTime - tachisageEdTime).TotalMinutes));
                        tachisageLineRow["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT2;
                        tachisageLineRow["line_id"] = lineInfo.Id;
                        tachisageLineRow["cycle_no"] = cycleNo;
                        tachisageLineRow["date_time"] = tachisageEdTime;
                        tachisageLineRow["evaluation_value"] = tachisageTime;
                        tachisageLineRow["shtdwn_time"] = endTime;
                        _energylossDateInfo.AddTachisageLine(targetDate, lineInfo.Id, tachisageLineRow);
                    }
                    else if (lineState == EnergylossData1Min.LINE_STATE.WORK)
                    {
                        // When the day ends in work, production runs to endTime, so the evaluation
                        // value is always 0.
                        cycleLineRow["cycle_no"] = cycleNo;
                        cycleLineRow["strtup_time"] = strtupTime;
                        cycleLineRow["prdct_strt_hour"] = prdctStrtTime;
                        cycleLineRow["prdct_end_hour"] = endTime;
                        cycleLineRow["shtdwn_time"] = endTime;

                        _energylossDateInfo.AddCycleLine(targetDate, lineInfo.Id, cycleLineRow);

                        tachisageTime = Math.Abs((int)((endTime - endTime).TotalMinutes));
                        tachisageLineRow["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT2;
                        tachisageLineRow["line_id"] = lineInfo.Id;
                        tachisageLineRow["cycle_no"] = cycleNo;
                        tachisageLineRow["date_time"] = endTime;
                        tachisageLineRow["evaluation_value"] = tachisageTime;
                        tachisageLineRow["shtdwn_time"] = endTime;
                        _energylossDateInfo.AddTachisageLine(targetDate, lineInfo.Id, tachisageLineRow);
                    }
                }
            }
        }

        /// <summary>
        /// ラインの立上り時間掬う
        /// </summary>
        /// <param name="targetDate"></param>
        /// <param name="dic"></param>
        /// <param name="i"></param>
        /// <param name="lineInfo"></param>
        /// <param name="cycleNo"></param>
        /// <param name="timeRecordFlg"></param>
        /// <param name="strtupTime"></param>
        /// <param name="prdctStrtTime"></param>
        /// <param name="workState"></param>
        void LineStandingUpDetection(DateTime targetDate, Dictionary<string, EnergylossData1Min> dic, int i, LineInfo lineInfo, int cycleNo,
            ref bool timeRecordFlg, ref DateTime strtupTime, ref DateTime prdctStrtTime, ref E_LINE_CYCLE workState)
        {
            // The key list is rebuilt on every call, so the index i refers to the same ordering
            // the caller iterates.
            List<String> data1MinList = dic.Keys.ToList<String>();
            EnergylossData1Min lineData = dic[data1MinList[i]];
            switch (lineData.LineState)
            {
                // 稼動重クリア
                case EnergylossData1Min.LINE_STATE.STOP:
                    // A STOP minute clears the flag so that the next IDLE minute records a new
                    // startup time.
                    timeRecordFlg = false;
                    break;

                case EnergylossData1Min.LINE_STATE.IDLE:
                    // Only the first IDLE minute after a stop records strtupTime, and later idle
                    // minutes keep it.
                    if (timeRecordFlg == false)
                    {
                        strtupTime = lineData.ElDataTime;
                        timeRecordFlg = true;
                    }

                    break;

                //設備オン（設備起動時間を算出）
                case EnergylossData1Min.LINE_STATE.WORK:
                    // Work straight after a stop sets startup and production start to the same
                    // minute, giving a startup duration of 0. After an idle lead-in only the
                    // production start moves, so idle from 07:50 and work at 08:05 gives 15
                    // minutes.
                    if (timeRecordFlg == false)
                    {
                        strtupTime = lineData.ElDataTime;
                        prdctStrtTime = lineData.ElDataTime;
                    }
                    else
                    {
                        prdctStrtTime = lineData.ElDataTime;
                    }

                    bool isElecon = false;
                    // A previous action code of b, f or j suppresses the startup record. At index
                    // 0 there is no previous minute, so a record is attempted.
                    if (i > 0)
                    {
                        EnergylossData1Min lineDataPre = dic[data1MinList[i - 1]];
                        if (lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.b
                            || lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.f
                            || lineDataPre.LineActionState == EnergylossData1Min.LINE_ACTION_STATE.j)
                        {
                            isElecon = true;
                        }
                    }

                    if (!isElecon)
                    {
                        int tachiageTime = 0;
                        // The duration is whole minutes, with any fraction dropped by the int cast
                        // and the sign removed.
                        tachiageTime = Math.Abs((int)(prdctStrtTime - strtupTime).TotalMinutes);

                        // The record is written only when the day's EnergylossData1Day exists.
                        // cycleNo is passed by value, so it carries the caller's current count.
                        EnergylossData1Day line = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
                        if (line != null)
                        {
                            DataRow tachiageLineRow = line.dtTachiageLine.NewRow();
                            tachiageLineRow["point_id"] = ConstDBData.ViewPoint.EMPHASISPOINT1;
                            tachiageLineRow["line_id"] = lineInfo.Id;
                            tachiageLineRow["cycle_no"] = cycleNo;
                            tachiageLineRow["date_time"] = prdctStrtTime;
                            tachiageLineRow["evaluation_value"] = tachiageTime;
                            tachiageLineRow["strtup_time"] = strtupTime;
                            _energylossDateInfo.AddTachiageLine(targetDate, lineInfo.Id, tachiageLineRow);
                        }
                    }

                    // Every WORK minute ends the stopped phase, whether or not a record was
                    // written, and clears the flag for the next cycle.
                    workState = EnergylossExtract.E_LINE_CYCLE.WORKING;
                    timeRecordFlg = false;
                    break;
            }
        }
    }
}

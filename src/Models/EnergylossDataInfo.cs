/*
 * Holds per-minute and per-day energy loss figures for production lines, keyed by date string and
 * line id. CheckData1Min looks for a run of 120 complete minutes. DataConvert1Min reads each
 * minute through Compute, can fill gaps, and stores the minute in Data1MinDict. It also folds each
 * minute into a daily record through AddData1DayInfo and then indexes the minutes by time. Monthly
 * thresholds from AddThsh feed that folding, so they must be registered before conversion. The
 * many Add setters write into daily records that exist only after conversion.
 */
using EdgeApp.Calculation;
using EdgeApp.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EdgeApp.Models
{
    /// <summary>
    /// One instance carries the working state of a calculation across many dates and lines. Every
    /// dictionary is a public settable property, so callers can read the live inner objects or
    /// replace whole dictionaries.
    /// </summary>
    public class EnergylossDataInfo
    {
        /// <summary>
        /// These formats build the dictionary keys: days as "yyyy-MM-dd" and minutes as "yyyy-MM-dd
        /// HH:mm". "HH:mm" is used only to compare against working hours. Several methods build
        /// keys with Constant formats instead, so both must render the same text or lookups will
        /// miss.
        /// </summary>
        public const string TIME_FORMAT_HHMM = "HH:mm";
        public const string TIME_FORMAT_YYYYMMDD = "yyyy-MM-dd";
        public const string TIME_FORMAT_YYYYMMDDHHMM = "yyyy-MM-dd HH:mm";


        /// <summary>
        ///   １分毎 エネルギーロスデータ辞書
        ///   日単位/設備ID単位/時間単位で格納
        /// </summary>
        public Dictionary<string, Dictionary<int, Dictionary<string, EnergylossData1Min>>> Data1MinDict { get; set; }
        /// <summary>
        /// Holds the same minute records as Data1MinDict, pivoted to date, then minute key, then
        /// line id, so every line at one minute can be read together. AddToData1MinDictTimeKey
        /// fills it with the same object references, so a change made through either view shows in
        /// both.
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<int, EnergylossData1Min>>> Data1MinDictTimeKey { get; set; }
        /// <summary>
        ///   １日 エネルギーロスデータ辞書
        ///   日単位/設備ID単位で格納
        /// </summary>
        public Dictionary<string, Dictionary<int, EnergylossData1Day>> Data1DayDict { get; set; }
        /// <summary>
        /// Holds thresholds per month key and line id. Each array holds the energy threshold at
        /// index 0 and the utility threshold at index 1, as AddThsh writes them and GetThsh reads
        /// them.
        /// </summary>
        public Dictionary<string, Dictionary<int, double?[]>> ThshDict { get; set; }

        /// <summary>
        /// Uses the same date, line, minute layout as Data1MinDict. It is filled only through
        /// AddCalRangeData1MinDict with dictionaries built elsewhere.
        /// </summary>
        public Dictionary<string, Dictionary<int, Dictionary<string, EnergylossData1Min>>> CalRangeData1MinDict { get; set; }

        /// <summary>
        /// Every dictionary starts empty rather than null, so the methods below can call
        /// ContainsKey and Add on the outer level without null checks.
        /// </summary>
        public EnergylossDataInfo()
        {
            Data1MinDict = new Dictionary<string, Dictionary<int, Dictionary<string, EnergylossData1Min>>>();
            Data1DayDict = new Dictionary<string, Dictionary<int, EnergylossData1Day>>();
            Data1MinDictTimeKey = new Dictionary<string, Dictionary<string, Dictionary<int, EnergylossData1Min>>>();
            ThshDict = new Dictionary<string, Dictionary<int, double?[]>>();
            CalRangeData1MinDict = new Dictionary<string, Dictionary<int, Dictionary<string, EnergylossData1Min>>>();
        }

        /// <summary>
        ///   収集データが２時間連続して存在するかチェックする。
        /// </summary>
        /// <param name="collectionData"></param>
        /// <param name="lineInfo"></param>
        /// <returns></returns>
        public bool CheckData1Min(EnergylossCollectionDataInfo collectionData, LineInfo lineInfo)
        {
            Console.WriteLine(string.Format("■■■データ(分毎)存在確認処理 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // Returns true as soon as 120 consecutive complete minutes are found, and in that case
            // stores nothing. Only when no such run exists are the minute records built here saved
            // into Data1MinDict. A false result therefore leaves every scanned minute, complete or
            // not, stored for the line and date.
            Dictionary<string, EnergylossData1Min> data1MinDictElem = new Dictionary<string, EnergylossData1Min>();
            // TargetDate is nullable. The cast throws InvalidOperationException when it has no
            // value.
            DateTime targetDate = (DateTime)collectionData.TargetDate;

            // DiagnosisUtils.GetTargetPeriod supplies the bounds. The loop walks every minute from
            // beginTime through endTime, both ends included.
            DateTime beginTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0);
            DateTime endTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0);
            // Counts the length of the current run of complete minutes. Any incomplete minute
            // resets it to zero, so only an unbroken run can reach 120.
            int dataCount = 0;

            while (beginTime <= endTime)
            {
                EnergylossData1Min data = new EnergylossData1Min(lineInfo);
                data.ElDataTime = beginTime;

                string beginTimeStr = beginTime.ToString(TIME_FORMAT_YYYYMMDDHHMM);
                data.EneValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.ENE_POINT);
                // A nonzero ShiftTime reads production at an offset from the energy reading. With
                // ShiftTime 5, the record for 10:00 takes production from the 10:05 key, while
                // energy and utility stay at 10:00.
                if (lineInfo.ShiftTime != 0)
                {
                    string endTimeStr = beginTime.AddMinutes(lineInfo.ShiftTime).ToString(TIME_FORMAT_YYYYMMDDHHMM);
                    data.PValue = Compute(collectionData, lineInfo, endTimeStr, LineInfo.LinePointType.P_POINT);
                }
                else
                {
                    data.PValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.P_POINT);
                }
                data.UtilValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.UTIL_POINT);

                // Every minute in the range is kept under its minute string, including minutes
                // whose three values are all null.
                data1MinDictElem.Add(beginTime.ToString(TIME_FORMAT_YYYYMMDDHHMM), data);

                // Energy is always required. Production and utility are required only when the
                // record carries their ids, so a line without a utility id is complete with energy
                // and production alone.
                bool isValid = data.EneValue.HasValue;
                if (data.PId.HasValue)
                {
                    isValid &= data.PValue.HasValue;
                }
                if (data.UtilId.HasValue)
                {
                    isValid &= data.UtilValue.HasValue;
                }

                if (isValid)
                {
                    dataCount += 1;
                }
                else
                {
                    dataCount = 0;
                }

                // Example: 119 complete minutes, one gap, then 120 complete minutes returns true
                // at the last minute of the second run, because the gap reset the count to zero.
                if (dataCount >= 120)
                {
                    Console.WriteLine(string.Format("■■■データ(分毎)存在確認処理 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
                    // true:データ有
                    return true;
                }

                beginTime = beginTime.AddMinutes(1);
            }

            // 日単位 追加/更新
            string targetDateStr = collectionData.TargetDate.Value.ToString(TIME_FORMAT_YYYYMMDD);
            if (!Data1MinDict.ContainsKey(targetDateStr))
            {
                Data1MinDict.Add(targetDateStr, new Dictionary<int, Dictionary<string, EnergylossData1Min>>());
            }
            Data1MinDict[targetDateStr].Add(lineInfo.Id, data1MinDictElem);

            Console.WriteLine(string.Format("■■■データ(分毎)存在確認処理 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
            // false:データ無
            return false;
        }

        /// <summary>
        ///   エネルギーロスデータ情報変換処理。
        /// </summary>
        /// <param name="collectionData"></param>
        /// <param name="lineInfo"></param>
        /// <param name="missingFlg"></param>
        public void DataConvert1Min(EnergylossCollectionDataInfo collectionData, LineInfo lineInfo, bool missingFlg)
        {
            Console.WriteLine(string.Format("■■■エネルギーロスデータ(分毎)情報変換処理 開始 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));

            // Walks the same period minute by minute and computes production, energy and utility
            // for each minute. It can fill gaps, then stores the minute and adds it to the day
            // record straight away. After the loop it clamps the day totals, builds the time-keyed
            // index and marks the day as worked or not.
            DateTime targetDate = (DateTime)collectionData.TargetDate;
            string targetDateStr = targetDate.ToString(TIME_FORMAT_YYYYMMDD);
            DateTime beginTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 0, 0);
            DateTime endTime = (DateTime)DiagnosisUtils.GetTargetPeriod(targetDate, 1, 0);
            while (beginTime <= endTime)
            {
                string beginTimeStr = beginTime.ToString(TIME_FORMAT_YYYYMMDDHHMM);
                int lineId = lineInfo.Id;

                double? pValue = null;
                double? eneValue = null;
                double? utilValue = null;
                // Production follows the same ShiftTime offset as in CheckData1Min: a shift of -3
                // reads production for 10:00 from the 09:57 key.
                if (lineInfo.ShiftTime != 0)
                {
                    string endTimeStr = beginTime.AddMinutes(lineInfo.ShiftTime).ToString(TIME_FORMAT_YYYYMMDDHHMM);

                    pValue = Compute(collectionData, lineInfo, endTimeStr, LineInfo.LinePointType.P_POINT);
                }
                else
                {
                    pValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.P_POINT);
                }
                eneValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.ENE_POINT);
                utilValue = Compute(collectionData, lineInfo, beginTimeStr, LineInfo.LinePointType.UTIL_POINT);

                // Keeps the values as read, before any gap filling. They are stored below as
                // RealEneValue and RealUtilValue, so later sums can tell measured figures from
                // filled zeros.
                double? realEneValue = eneValue;
                double? realUtilValue = utilValue;

                // 欠損値補完処理
                if (missingFlg)
                {
                    // 稼働時間圏外を考慮した欠損値補完
                    //   稼働時間圏外     ：稼働なし、生産量０、エネルギー０、稼働率０
                    //   稼働時間中の欠損 ：そのまま
                    string workMinute = beginTime.ToString(TIME_FORMAT_HHMM);
                    bool isHolidayWork = false; // false：稼働時間圏外、true：稼働時間中
                    if (!string.IsNullOrEmpty(lineInfo.WorkStartTime) && !string.IsNullOrEmpty(lineInfo.WorkEndTime))
                    {
                        // A start later than the end means the window passes midnight. With 22:00
                        // to 06:00, 23:30 and 05:00 are inside because they are after the start or
                        // not after the end, while 12:00 is outside.
                        if (lineInfo.WorkStartTime.CompareTo(lineInfo.WorkEndTime) > 0)
                        {
                            // 日またがりの場合
                            isHolidayWork = (workMinute.CompareTo(lineInfo.WorkStartTime) > 0
                                                    || workMinute.CompareTo(lineInfo.WorkEndTime) <= 0);
                        }
                        else
                        {
                            // 日またがらない場合
                            isHolidayWork = (workMinute.CompareTo(lineInfo.WorkStartTime) > 0
                                                    && workMinute.CompareTo(lineInfo.WorkEndTime) <= 0);
                        }
                    }

                    // Missing production becomes 1 only when the line has no production id and the
                    // minute is inside working hours, which later counts the minute as working.
                    // Otherwise it becomes 0. Missing energy and utility always become 0.
                    if (pValue == null)
                    {
                        pValue = lineInfo.PId == null && isHolidayWork ? 1 : 0;
                    }
                    if (eneValue == null)
                    {
                        eneValue = 0;
                    }
                    if (utilValue == null)
                    {
                        utilValue = 0;
                    }
                }

                // With missingFlg set, all three values are non-null here, so every minute is
                // stored. Without it, a minute with all three missing is skipped and never reaches
                // the day totals.
                if (pValue != null || eneValue != null || utilValue != null)
                {
                    // The date and line levels are created on first use. An existing minute object
                    // under the same key is reused and its values are overwritten in place.
                    if (!Data1MinDict.ContainsKey(targetDateStr))
                    {
                        Data1MinDict.Add(targetDateStr, new Dictionary<int, Dictionary<string, EnergylossData1Min>>());
                    }
                    if (!Data1MinDict[targetDateStr].ContainsKey(lineId))
                    {
                        Data1MinDict[targetDateStr].Add(lineId, new Dictionary<string, EnergylossData1Min>());
                    }
                    if (!Data1MinDict[targetDateStr][lineId].ContainsKey(beginTimeStr))
                    {
                        Data1MinDict[targetDateStr][lineId].Add(beginTimeStr, new EnergylossData1Min(lineInfo));
                    }
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].ElDataTime = beginTime;
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].PValue = pValue;
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].EneValue = eneValue;
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].UtilValue = utilValue;
                    // 積上げ用に補正前値を保持しておく
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].RealEneValue = realEneValue;
                    Data1MinDict[targetDateStr][lineId][beginTimeStr].RealUtilValue = realUtilValue;

                    // 日単位 追加/更新
                    AddData1DayInfo(targetDate, lineInfo, Data1MinDict[targetDateStr][lineId][beginTimeStr]);
                }

                beginTime = beginTime.AddMinutes(1);
            }

            // After all minutes are summed, each total passes through
            // DiagnosisUtils.CheckOverFlow. The production total is then floored to a whole
            // number, so 1234.7 becomes 1234.
            if (Data1DayDict.ContainsKey(targetDateStr) && Data1DayDict[targetDateStr].ContainsKey(lineInfo.Id))
            {
                // 日単位 集計値処理
                Data1DayDict[targetDateStr][lineInfo.Id].WorkPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].WorkPower);
                if (Data1DayDict[targetDateStr][lineInfo.Id].PValue != null)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].PValue = Math.Floor(DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].PValue.Value));
                }
                Data1DayDict[targetDateStr][lineInfo.Id].WaitPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].WaitPower);
                if (Data1DayDict[targetDateStr][lineInfo.Id].EneValue != null)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].EneValue = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].EneValue.Value);
                }
                Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower);
                Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower);
                if (Data1DayDict[targetDateStr][lineInfo.Id].UtilValue != null)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilValue = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilValue.Value);
                }
            }

            // キーが時間の辞書を作成する
            AddToData1MinDictTimeKey(targetDateStr, lineInfo.Id, Data1MinDict[targetDateStr][lineInfo.Id]);

            // 稼動日判定 
            if (Data1DayDict.ContainsKey(targetDateStr) && Data1DayDict[targetDateStr].ContainsKey(lineInfo.Id))
            {
                // The day is marked as worked when DiagnosisUtils.isWorkDay accepts the floored
                // production total. The flag is only set to true here, never cleared.
                if (DiagnosisUtils.isWorkDay(Data1DayDict[targetDateStr][lineInfo.Id].PValue, lineInfo))
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].IsWorkDay = true;
                }
            }

            Console.WriteLine(string.Format("■■■エネルギーロスデータ(分毎)情報変換処理 終了 | （{0}）", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")));
        }

        /// <summary>
        /// Returns the live time-keyed view for a date, or null when DataConvert1Min has not
        /// indexed any line for that date.
        /// </summary>
        public Dictionary<string, Dictionary<int, EnergylossData1Min>> GetData1MinDictByDate(string targetDate)
        {
            if (this.Data1MinDictTimeKey.ContainsKey(targetDate))
            {
                return this.Data1MinDictTimeKey[targetDate];
            }
            return null;
        }

        /// <summary>
        /// Returns the live minute dictionary, so edits to its records change the stored data.
        /// Returns null when the date or the line is absent.
        /// </summary>
        public Dictionary<string, EnergylossData1Min> GetData1MinDictByDateLineId(string targetDate, int lineId)
        {
            try
            {
                if (this.Data1MinDict.ContainsKey(targetDate) && this.Data1MinDict[targetDate].ContainsKey(lineId))
                {
                    return this.Data1MinDict[targetDate][lineId];
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the daily record or null. The record exists only once DataConvert1Min has stored
        /// at least one minute for that date and line.
        /// </summary>
        public EnergylossData1Day GetEnergylossData1Day(string targetDate, int lineId)
        {
            try
            {
                if (this.Data1DayDict.ContainsKey(targetDate) && this.Data1DayDict[targetDate].ContainsKey(lineId))
                {
                    return this.Data1DayDict[targetDate][lineId];
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 摘出しきい値の集合体辞書の年月と設備IDを指定し、摘出しきい値を格納する
        /// </summary>
        /// <param name="ym"></param>
        /// <param name="lineId"></param>
        /// <param name="eneThsh"></param>
        /// <param name="utilThsh"></param>
        /// <returns></returns>
        public bool AddThsh(string ym, int lineId, double? eneThsh, double? utilThsh)
        {
            // Creates the month and line levels as needed and always replaces the line's array, so
            // the last call for a month and line wins. Any exception, such as a null month key,
            // gives false.
            try
            {
                if (!ThshDict.ContainsKey(ym))
                {
                    ThshDict.Add(ym, new Dictionary<int, double?[]>());
                }
                if (!ThshDict[ym].ContainsKey(lineId))
                {
                    ThshDict[ym].Add(lineId, null);
                }

                double?[] thshArray = new double?[] { eneThsh, utilThsh };
                ThshDict[ym][lineId] = thshArray;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 摘出しきい値の集合体辞書から指定した日付のしきい値を取得する
        /// </summary>
        /// <param name="date"></param>
        /// <param name="lineId"></param>
        /// <param name="thshType"></param>
        /// <returns></returns>
        public double GetThsh(DateTime date, int lineId, int thshType)
        {
            // Every miss returns 0: an unknown month, an unknown line, a null array, an index past
            // the array, or a null entry. The key is formatted with Constant.TIME_FORMAT_YYYYMM,
            // so AddThsh callers must pass months in that same format.
            double returnVal = 0;
            try
            {
                string yyyymm = date.ToString(Constant.TIME_FORMAT_YYYYMM);

                if (!this.ThshDict.ContainsKey(yyyymm))
                {
                    return returnVal;
                }
                if (!ThshDict[yyyymm].ContainsKey(lineId))
                {
                    return returnVal;
                }
                if (ThshDict[yyyymm][lineId] == null || ThshDict[yyyymm][lineId].Length <= thshType)
                {
                    return returnVal;
                }
                // Example: after AddThsh(month, 7, 2.5, null), type 0 gives 2.5, while type 1 and
                // type 2 both give 0.
                return this.ThshDict[yyyymm][lineId][thshType] ?? returnVal;
            }
            catch
            {
                return returnVal;
            }
        }

        /// <summary>
        /// 待機電力を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="lineStandbyPower">待機電力</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddLineStandbyPower(DateTime date, int lineId, double? lineStandbyPower)
        {
            // Writes only into an existing day record. A missing date or line makes the indexer
            // throw KeyNotFoundException, which is caught and reported as 0. The value is first
            // rounded and capped by Basic3ViewpointFractionalProcess.
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].LineStandbyPower = Basic3ViewpointFractionalProcess(lineStandbyPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 待機力率を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="utilStandbyPower">待機力率</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddUtilStandbyPower(DateTime date, int lineId, double? utilStandbyPower)
        {
            // Follows the same pattern as line standby power. A null value passes through the
            // rounding step unchanged and is stored as null.
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                Data1DayDict[ymd][lineId].UtilStandbyPower = Basic3ViewpointFractionalProcess(utilStandbyPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 設備起動時間帯損失を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktimesumLinePower">設備起動時間帯損失</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktimesumLinePower(DateTime date, int lineId, double? breaktimesumLinePower)
        {
            // The loss setters from here to Breaktime3UtilPower share one pattern. Each rounds to
            // five decimals, caps at 999999999999.999 and returns 0 when the day record for the
            // date and line does not exist yet.
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                Data1DayDict[ymd][lineId].BreaktimesumLinePower = Basic3ViewpointFractionalProcess(breaktimesumLinePower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 役務起動時間帯損失を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktimesumUtilPower">役務起動時間帯損失</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktimesumUtilPower(DateTime date, int lineId, double? breaktimesumUtilPower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // The utility loss totals are stored apart from the line loss totals, so each side
                // needs its own call.
                Data1DayDict[ymd][lineId].BreaktimesumUtilPower = Basic3ViewpointFractionalProcess(breaktimesumUtilPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 設備起動時間帯損失１を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime1LinePower">設備起動時間帯損失１</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime1LinePower(DateTime date, int lineId, double? breaktime1LinePower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // Breaktimes 1, 2 and 3 each have their own field for line and for utility.
                // Setting one leaves the others and the total field unchanged.
                Data1DayDict[ymd][lineId].Breaktime1LinePower = Basic3ViewpointFractionalProcess(breaktime1LinePower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 役務起動時間帯損失１を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime1UtilPower">役務起動時間帯損失１</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime1UtilPower(DateTime date, int lineId, double? breaktime1UtilPower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                Data1DayDict[ymd][lineId].Breaktime1UtilPower = Basic3ViewpointFractionalProcess(breaktime1UtilPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 設備起動時間帯損失２を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime2LinePower">設備起動時間帯損失２</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime2LinePower(DateTime date, int lineId, double? breaktime2LinePower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // The value is replaced, not added, so a second call for the same date and line
                // overwrites the first.
                Data1DayDict[ymd][lineId].Breaktime2LinePower = Basic3ViewpointFractionalProcess(breaktime2LinePower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 役務起動時間帯損失２を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime2UtilPower">役務起動時間帯損失２</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime2UtilPower(DateTime date, int lineId, double? breaktime2UtilPower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                Data1DayDict[ymd][lineId].Breaktime2UtilPower = Basic3ViewpointFractionalProcess(breaktime2UtilPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 設備起動時間帯損失３を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime3LinePower">設備起動時間帯損失３</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime3LinePower(DateTime date, int lineId, double? breaktime3LinePower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // Called before DataConvert1Min has handled this date and line, it returns 0 and
                // stores nothing.
                Data1DayDict[ymd][lineId].Breaktime3LinePower = Basic3ViewpointFractionalProcess(breaktime3LinePower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 役務起動時間帯損失３を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="breaktime3UtilPower">役務起動時間帯損失３</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddBreaktime3UtilPower(DateTime date, int lineId, double? breaktime3UtilPower)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                Data1DayDict[ymd][lineId].Breaktime3UtilPower = Basic3ViewpointFractionalProcess(breaktime3UtilPower);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 設備起動状態データテーブルに行を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="row">行データ</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddCycleLine(DateTime date, int lineId, DataRow row)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // The row is appended to the day record's table. Any failure, such as a missing
                // day record or a row that already belongs to a table, is caught and returned as
                // 0.
                this.Data1DayDict[ymd][lineId].dtCycleLine.Rows.Add(row);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 役務起動状態データテーブルに行を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="row">行データ</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddTachiageLine(DateTime date, int lineId, DataRow row)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // The start-up table of the day record gets the row, with the same 0 or 1 result
                // as AddCycleLine.
                this.Data1DayDict[ymd][lineId].dtTachiageLine.Rows.Add(row);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 終了時稼働状態データテーブルに行を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="row">行データ</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddTachisageLine(DateTime date, int lineId, DataRow row)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // The shutdown table receives the row. Rows of the same date and line from
                // different calls pile up in order of calling.
                this.Data1DayDict[ymd][lineId].dtTachisageLine.Rows.Add(row);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 前段待機稼働状態データテーブルに行を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="row">行データ</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddPoint3a(DateTime date, int lineId, DataRow row)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                // This and AddPoint3b fill separate tables for the front and rear waiting states
                // of the same day record.
                this.Data1DayDict[ymd][lineId].dtPoint3a.Rows.Add(row);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 後段待機稼働状態データテーブルに行を追加する
        /// </summary>
        /// <param name="date">年月日</param>
        /// <param name="lineId">設備ID</param>
        /// <param name="row">行データ</param>
        /// <returns>0:失敗、1:成功</returns>
        public int AddPoint3b(DateTime date, int lineId, DataRow row)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                this.Data1DayDict[ymd][lineId].dtPoint3b.Rows.Add(row);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果辞書に辞書データを追加する
        /// </summary>
        public int AddCalRangeData1MinDict(DateTime date, int lineId, Dictionary<string, EnergylossData1Min> dataDict)
        {
            // Creates the date level as needed. A second dictionary for the same date and line
            // makes Add throw, which returns 0 and keeps the first dictionary.
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);

            try
            {
                if (!this.CalRangeData1MinDict.ContainsKey(ymd))
                {
                    this.CalRangeData1MinDict.Add(ymd, new Dictionary<int, Dictionary<string, EnergylossData1Min>>());
                }
                this.CalRangeData1MinDict[ymd].Add(lineId, dataDict);
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Mirrors GetData1MinDictByDateLineId for the allocation results. It returns the live
        /// stored dictionary, or null when either key is absent.
        /// </summary>
        public Dictionary<string, EnergylossData1Min> GetCalData1MinDictByDateLineId(string targetDate, int lineId)
        {
            try
            {
                if (this.CalRangeData1MinDict.ContainsKey(targetDate) && this.CalRangeData1MinDict[targetDate].ContainsKey(lineId))
                {
                    return this.CalRangeData1MinDict[targetDate][lineId];
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 金額配賦結果の稼働時間(分)を追加する
        /// </summary>
        public int AddCalWorkTime(DateTime date, int lineId, int cal_work_time)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // The Cal setters store their values as given, without the rounding and cap used
                // by the standby and loss setters. Each returns 0 when the day record is missing.
                this.Data1DayDict[ymd][lineId].CalWorkMinutes = cal_work_time;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の待機時間(分)を追加する
        /// </summary>
        public int AddCalWaitTime(DateTime date, int lineId, int cal_wait_time)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].CalWaitMinutes = cal_wait_time;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の稼働時の電力(kWh)を追加する
        /// </summary>
        public int AddCalWorkPower(DateTime date, int lineId, double cal_work_power)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // Stores the allocated working power separately from WorkPower, which the minute
                // folding builds, so both can coexist on the record.
                this.Data1DayDict[ymd][lineId].CalWorkPower = cal_work_power;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の生産量(kg)を追加する
        /// </summary>
        public int AddCalPValue(DateTime date, int lineId, double? cal_pval)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // Accepts null, which clears any earlier allocated production for the day.
                this.Data1DayDict[ymd][lineId].CalPValue = cal_pval;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の待機時の電力(kWh)を追加する
        /// </summary>
        public int AddCalWaitPower(DateTime date, int lineId, double cal_wait_power)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].CalWaitPower = cal_wait_power;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の稼働時の役務電力(kWh)を追加する
        /// </summary>
        public int AddCalUtilWorkPower(DateTime date, int lineId, double cal_util_work_power)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].CalUtilWorkPower = cal_util_work_power;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の電力使用量(kWh)を追加する
        /// </summary>
        public int AddCalDayPower(DateTime date, int lineId, double cal_day_power)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // Replaces the whole-day allocated power. Nothing here checks it against the sum
                // of the work and wait parts.
                this.Data1DayDict[ymd][lineId].CalDayPower = cal_day_power;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の生産停止回数を追加する
        /// </summary>
        public int AddProductionStopNum(DateTime date, int lineId, int production_stop_num)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // The stop count and stop time setters write directly to their snake-case fields
                // on the day record.
                this.Data1DayDict[ymd][lineId].production_stop_num = production_stop_num;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        ///  金額配賦結果の生産停止時間を追加する
        /// </summary>
        public int AddProductionStopTime(DateTime date, int lineId, int production_stop_time)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].production_stop_time = production_stop_time;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の稼働率最悪時間を追加する
        /// </summary>
        public int AddOnrateWorstHour(DateTime date, int lineId, int? onrate_worst_hour)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // A null hour is stored as null, as is a null evaluation value in the setters that
                // follow.
                this.Data1DayDict[ymd][lineId].onrate_worst_hour = onrate_worst_hour;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の稼働率評価電力を追加する
        /// </summary>
        public int AddEvaluationValueOnrate(DateTime date, int lineId, double? evaluation_value_onrate)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].evaluation_value_onrate = evaluation_value_onrate;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の生産量最悪時間を追加する
        /// </summary>
        public int AddSpconWorstHour(DateTime date, int lineId, int? spcon_worst_hour)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                this.Data1DayDict[ymd][lineId].spcon_worst_hour = spcon_worst_hour;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 金額配賦結果の稼働時電力基準値を追加する
        /// </summary>
        public int AddEvaluationValueSpcon(DateTime date, int lineId, double? evaluation_value_spcon)
        {
            string ymd = date.ToString(Constant.TIME_FORMAT_YYYYMMDD);
            try
            {
                // Stores the last of the allocation results; it fails with 0 exactly like the
                // other setters when the day record is absent.
                this.Data1DayDict[ymd][lineId].evaluation_value_spcon = evaluation_value_spcon;
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 日単位 データ情報 集計
        /// </summary>
        /// <param name="targetDate"></param>
        /// <param name="lineInfo"></param>
        /// <param name="data1Min"></param>
        private void AddData1DayInfo(DateTime targetDate, LineInfo lineInfo, EnergylossData1Min data1Min)
        {
            // Creates the day record when the first minute arrives and sets its ElDataTime to the
            // target date, then adds this minute's values to the running sums.
            string targetDateStr = targetDate.ToString(TIME_FORMAT_YYYYMMDD);
            if (!Data1DayDict.ContainsKey(targetDateStr))
            {
                Data1DayDict.Add(targetDateStr, new Dictionary<int, EnergylossData1Day>());
            }
            if (!Data1DayDict[targetDateStr].ContainsKey(lineInfo.Id))
            {
                Data1DayDict[targetDateStr].Add(lineInfo.Id, new EnergylossData1Day(lineInfo));
                Data1DayDict[targetDateStr][lineInfo.Id].ElDataTime = targetDate;
            }

            // Null minute values count as 0 in the sums.
            double pValue = data1Min.PValue ?? 0;
            double eneValue = data1Min.EneValue ?? 0;
            double utilValue = data1Min.UtilValue ?? 0;

            Data1DayDict[targetDateStr][lineInfo.Id].PValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].PValue.Value, pValue);
            Data1DayDict[targetDateStr][lineInfo.Id].EneValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].EneValue.Value, eneValue);
            Data1DayDict[targetDateStr][lineInfo.Id].UtilValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilValue.Value, utilValue);

            // １分毎データの生産量 ＞ ０の場合
            if (pValue > 0)
            {
                // A minute with positive production is a working minute. Its energy goes to
                // WorkPower, its utility to UtilWorkPower, and WorkMinutes rises by one.
                Data1DayDict[targetDateStr][lineInfo.Id].WorkPower =
                    DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].WorkPower, eneValue);
                Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower =
                    DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower, utilValue);
                Data1DayDict[targetDateStr][lineInfo.Id].WorkMinutes += 1;
            }
            // １分毎データの生産量 ＝ ０の場合
            else
            {
                double? eneThsh;
                // An EneThsh of 1 takes the monthly value from ThshDict through GetThsh, which is
                // 0 when nothing is registered, so any positive energy then counts as waiting. Any
                // other setting uses the fixed EneThshValue, and a null fixed value turns off
                // waiting detection.
                if (lineInfo.EneThsh == 1)
                {
                    eneThsh = GetThsh(targetDate, lineInfo.Id, 0);
                }
                else
                {
                    eneThsh = lineInfo.EneThshValue;
                }

                //  エネルギ種別としきい値の判定
                if (eneThsh != null && eneValue > eneThsh)
                {
                    // Example: production 0, energy 3.2 and threshold 2.5 add 3.2 to WaitPower and
                    // one minute to WaitMinutes. Energy of exactly 2.5 is not counted because the
                    // test is strictly greater.
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitPower =
                        DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].WaitPower, eneValue);
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitMinutes += 1;
                }
            }

            // Utility is judged on every minute regardless of production. It uses the same
            // monthly-or-fixed choice with threshold index 1 and UtilThshValue.
            double? utilThsh;
            if (lineInfo.UtilThsh == 1)
            {
                utilThsh = GetThsh(targetDate, lineInfo.Id, 1);
            }
            else
            {
                utilThsh = lineInfo.UtilThshValue;
            }

            //  役務エネルギーとしきい値の判定
            if (utilThsh != null && utilValue > utilThsh)
            {
                Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower =
                    DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower, utilValue);
                Data1DayDict[targetDateStr][lineInfo.Id].UtilOnTime += 1;
            }
        }

        public void UpdateData1DayInfo(DateTime targetDate, LineInfo lineInfo)
        {
            // Rebuilds the day totals from the minute records' LineState and UtilState instead of
            // from production and thresholds, so those states must be set first. The minute lookup
            // uses the Constant date format and the day lookup uses the local one. The method
            // returns without change when either is missing.
            Dictionary<string, EnergylossData1Min> dictDataTime = GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (dictDataTime == null)
            {
                return;
            }

            // Takes a snapshot of the keys so the loop can index minutes by position and detect
            // the first one.
            List<string> lstKey = dictDataTime.Keys.ToList();
            string targetDateStr = targetDate.ToString(TIME_FORMAT_YYYYMMDD);
            if (!Data1DayDict.ContainsKey(targetDateStr))
            {
                return;
            }
            if (!Data1DayDict[targetDateStr].ContainsKey(lineInfo.Id))
            {
                return;
            }
            for (int i = 0; i < lstKey.Count; i++)
            {
                EnergylossData1Min data = dictDataTime[lstKey[i]];

                // The first minute resets every total, so an empty minute dictionary leaves the
                // old totals in place. It also seeds MinPower and UtilMinPower, which the later
                // comparisons can only lower.
                if (i == 0)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].PValue = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].EneValue = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilValue = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].WorkMinutes = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].WorkPower = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].MinPower = data.EneValue ?? 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilMinPower = data.UtilValue ?? 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitMinutes = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitPower = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower = 0;
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilOnTime = 0;
                }

                double pValue = data.PValue ?? 0;
                double eneValue = data.EneValue ?? 0;
                double utilValue = data.UtilValue ?? 0;

                Data1DayDict[targetDateStr][lineInfo.Id].PValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].PValue.Value, pValue);
                Data1DayDict[targetDateStr][lineInfo.Id].EneValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].EneValue.Value, eneValue);
                Data1DayDict[targetDateStr][lineInfo.Id].UtilValue = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilValue.Value, utilValue);
                // WORK and IDLE feed separate totals. A minute in any other state adds only to the
                // plain sums and the minimum checks.
                if (data.LineState == EnergylossData1Min.LINE_STATE.WORK)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].WorkMinutes += 1;
                    Data1DayDict[targetDateStr][lineInfo.Id].WorkPower = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].WorkPower, eneValue);
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower, utilValue);
                }
                // Example: energies 4, 2.5 and 3 leave MinPower at 2.5 whatever the order of
                // enumeration. A null energy counts as 0 and pulls the minimum to 0.
                if (Data1DayDict[targetDateStr][lineInfo.Id].MinPower > eneValue)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].MinPower = eneValue;
                }
                if ( Data1DayDict[targetDateStr][lineInfo.Id].UtilMinPower > utilValue)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilMinPower = utilValue;
                }
                if ( data.LineState == EnergylossData1Min.LINE_STATE.IDLE)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitMinutes += 1;
                    Data1DayDict[targetDateStr][lineInfo.Id].WaitPower = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].WaitPower, eneValue);
                }
                if ( data.UtilState == EnergylossData1Min.UTIL_STATE.ON)
                {
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower = DiagnosisUtils.Add(Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower, utilValue);
                    Data1DayDict[targetDateStr][lineInfo.Id].UtilOnTime += 1;
                }
            }

            // Applies the same overflow check and production flooring as DataConvert1Min. The
            // working-day flag is not re-evaluated here.
            Data1DayDict[targetDateStr][lineInfo.Id].WorkPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].WorkPower);
            if (Data1DayDict[targetDateStr][lineInfo.Id].PValue!= null)
            {
                Data1DayDict[targetDateStr][lineInfo.Id].PValue = Math.Floor(DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].PValue.Value));
            }
            Data1DayDict[targetDateStr][lineInfo.Id].WaitPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].WaitPower);
            if (Data1DayDict[targetDateStr][lineInfo.Id].EneValue!= null)
            {
                Data1DayDict[targetDateStr][lineInfo.Id].EneValue = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].EneValue.Value);
            }
            Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilOnPower);
            Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilWorkPower);
            if (Data1DayDict[targetDateStr][lineInfo.Id].UtilValue != null)
            {
                Data1DayDict[targetDateStr][lineInfo.Id].UtilValue = DiagnosisUtils.CheckOverFlow(Data1DayDict[targetDateStr][lineInfo.Id].UtilValue.Value);
            }
        }

        private void AddToData1MinDictTimeKey(string dateKey, int lineId, Dictionary<string, EnergylossData1Min> dict)
        {
            // The date level is created even when dict is null, so the date appears in the view
            // with no minutes.
            if (!this.Data1MinDictTimeKey.ContainsKey(dateKey))
            {
                this.Data1MinDictTimeKey.Add(dateKey, new Dictionary<string, Dictionary<int, EnergylossData1Min>>());
            }
            if (dict != null)
            {
                foreach (var item in dict)
                {
                    string key = item.Key;

                    if (!this.Data1MinDictTimeKey[dateKey].ContainsKey(key))
                    {
                        this.Data1MinDictTimeKey[dateKey].Add(key, new Dictionary<int, EnergylossData1Min>());
                    }

                    // Existing entries are overwritten instead of added, so indexing the same line
                    // twice does not throw.
                    if (this.Data1MinDictTimeKey[dateKey][key].ContainsKey(lineId))
                    {
                        this.Data1MinDictTimeKey[dateKey][key][lineId] = item.Value;
                    }
                    else
                    {
                        this.Data1MinDictTimeKey[dateKey][key].Add(lineId, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// ポイントとオペレーションの有無で取得元を分ける
        /// </summary>
        /// <param name="collectionData"></param>
        /// <param name="lineInfo"></param>
        /// <param name="type"></param>
        private double? Compute(EnergylossCollectionDataInfo collectionData, LineInfo lineInfo, string targetDate , LineInfo.LinePointType type)
        {
            // Chooses the point for the requested type. A type matching no case leaves pointInfo
            // null and the result null.
            double? result = null;

            PointInfo pointInfo = null;
            switch (type)
            {
                case LineInfo.LinePointType.ENE_POINT:
                    pointInfo = lineInfo.EnePoint;
                    break;
                case LineInfo.LinePointType.P_POINT:
                    pointInfo = lineInfo.PPoint;
                    break;
                case LineInfo.LinePointType.UTIL_POINT:
                    pointInfo = lineInfo.UtilPoint;
                    break;
            }

            // ポイントがDBから取得できた場合は、以下の計算を実施する
            if (pointInfo != null && pointInfo.isValidInDB)
            {
                // A non-empty Operation is evaluated by DiagnosisCompute.ArithmeticCompute at the
                // given minute key. Otherwise the raw value is read by the point's ParentId and
                // Id.
                if (!string.IsNullOrEmpty(pointInfo.Operation))
                {
                    DiagnosisCompute DiagnosCompute = new DiagnosisCompute();
                    result = DiagnosCompute.ArithmeticCompute(collectionData, targetDate, pointInfo.Operation , pointInfo);
                }
                else
                {
                    result = collectionData.GetPointValue(pointInfo.ParentId, targetDate, pointInfo.Id);
                }
            }

            return result;
        }

        /// <summary>
        /// 金額配賦の3視点計算簡易化用
        ///　最大値を超える値に対しては、最大値を適用する処理
        /// </summary>
        private double? Basic3ViewpointFractionalProcess(double? power)
        {
            // null/有効時のみ小数点以下桁の丸めを行う
            if (power != null)
            {
                // Rounds to five decimal places with midpoints away from zero, then sets values
                // above 999999999999.999 to that limit. For example, 2.0000051 becomes 2.00001 and
                // 5000000000000 becomes 999999999999.999. Negative values are rounded but not
                // limited.
                power = System.Convert.ToDouble(power);
                // 小数点以下を丸める
                power = Math.Round(((double)power), 5, MidpointRounding.AwayFromZero);
                if (power > 999999999999.999)
                {
                    power = 999999999999.999;
                }
            }

            return power;
        }
    }
}

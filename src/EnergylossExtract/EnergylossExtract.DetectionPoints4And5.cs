/*
 * Computes a line's daily energy-loss figures from one-minute records and saves them, with all
 * intermediate values passed through _energylossDateInfo keyed by date string and line id.
 * GetCalRangeData copies each production cycle's start and end into dtCalRange, collects the
 * minutes inside those ranges, and stores work and idle minute counts plus power and P-value sums.
 * GetCalRange walks the same ranges to count work-to-idle changes, idle minutes and total energy.
 * EVDetectionPoint4 and EVDetectionPoint5 scan the day hour by hour from the configured day start
 * to find a worst hour, and turn day totals into two evaluation values. CreateELDayDataTable reads
 * back what those calls stored and inserts or updates one el_day_data row per line and date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EdgeApp.Common;
using EdgeApp.Models;

namespace EdgeApp.EnergylossExtract
{
	/// <summary>
	/// エネルギーロスデータを抽出するクラス
	/// </summary>
	public partial class EnergylossExtract
	{
		/// <summary>
		/// ロス算出期間（締め日付）データを取得
		/// </summary>
		/// <param name="lineInfo">ライン情報</param>
		/// <param name="targetDate">締め日付</param>
		private void GetCalRangeData(LineInfo lineInfo, DateTime targetDate)
		{
            //変数定義
            Dictionary<string, EnergylossData1Min> energyLossData1MinDic = this._energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);   //エネルギーロス読込ファイル1分（再計算補正でデータ有）
            // Counters and sums start at zero, so when the day has no one-day data or no matching
            // minutes, zeros are still stored below.
            int lineOnWorkingCount = 0;
            int lineOnStopCount = 0;
            double SumEnergyOnWorking = 0;
            double SumEnergyOnStop = 0;
            // Accumulates P values of every minute in the ranges, whatever its line state, unlike
            // the state-filtered sums around it.
            double SumPvalue = 0; //P値積算（全時刻）
            double SumWaitEnergy = 0; //P値積算（待機）

			// Each cycle row of dtCycleLine becomes one calculation range; only cycle number,
			// start hour and end hour are copied.
			var data1D = this._energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (data1D != null)
            {
                //稼働データから検出ポイント範囲抽出（cal_range）
				foreach (var ro in data1D.dtCycleLine.AsEnumerable().ToList())
				{
					// Rows are appended to the existing dtCalRange rather than replacing its
					// contents.
					var roNew = data1D.dtCalRange.NewRow();
					roNew["cycle_no"] = ro["cycle_no"];
					roNew["prdct_strt_hour"] = ro["prdct_strt_hour"];
					roNew["prdct_end_hour"] = ro["prdct_end_hour"];
					data1D.dtCalRange.Rows.Add(roNew);

				}
				//稼働データから検出ポイント範囲抽出
				var dtCalRange = data1D.dtCalRange;
				// Collects every minute that falls inside any range, keyed as in the source
				// dictionary, and is handed to AddCalRangeData1MinDict as the day's
				// calculation-range data.
				Dictionary<string, EnergylossData1Min> energyLossData1MinDicCal = new Dictionary<string, EnergylossData1Min>();
                if (dtCalRange != null)
                {
					// Each range is matched on exact minute timestamps: start and end are parsed
					// from the row text and compared with ElDataTime.
					foreach (var dr in dtCalRange.AsEnumerable().ToList())
                    {
                        //1サイクルの開始から終了まで取得
						string start = dr["prdct_strt_hour"].ToString();
						string end = dr["prdct_end_hour"].ToString();
						//1分刻みELデータから開始時刻～終了時刻を求める
						var listKey = energyLossData1MinDic.Keys.ToList();
                        // IndexOf of a key not found returns -1; if no minute has the exact start
                        // time, i is -1 and the cycle adds nothing. The walk from i
                        // to j relies on the dictionary's key order being time order.
                        var i = listKey.IndexOf(energyLossData1MinDic.FirstOrDefault(q => q.Value.ElDataTime == DateTime.Parse(start)).Key);
                        // If the end time has no exact minute, j is -1 and the loop below does not
                        // run even when i was found.
                        var j = listKey.IndexOf(energyLossData1MinDic.FirstOrDefault(q => q.Value.ElDataTime == DateTime.Parse(end)).Key);
						// The i >= 0 guard stops the walk when the start minute is missing; both
						// bounds are inclusive, so a 08:00–08:59 range covers 60 minutes.
						for (int k = i; i >= 0 && k <= j; k++)
						{
                            var ene = energyLossData1MinDic[listKey[k]];
                            // Dictionary.Add throws on a duplicate key, so two ranges that share a
                            // minute would fail here; ranges are expected not to overlap.
                            energyLossData1MinDicCal.Add(listKey[k], ene);

                            //電力量算出
                            SumPvalue = DiagnosisUtils.Add(SumPvalue, ene.PValue ?? 0);
                            // Only WORK and IDLE minutes are counted; minutes in any other state
                            // add to SumPvalue alone.
                            if (ene.LineState == EnergylossData1Min.LINE_STATE.WORK)
                            {
                                lineOnWorkingCount++;
                                SumEnergyOnWorking = DiagnosisUtils.Add(SumEnergyOnWorking, ene.EneValue ?? 0);   // 稼働時の電力値SUM 
                                // During work minutes the utility value goes into a separate sum,
                                // stored later as the utility work power.
                                SumEnergyOnStop = DiagnosisUtils.Add(SumEnergyOnStop, ene.UtilValue ?? 0);
                            }
                            else if (ene.LineState == EnergylossData1Min.LINE_STATE.IDLE)
                            {
                                // Idle minutes feed the wait power and wait count, which
                                // EVDetectionPoint4 later reads back as the day's wait minutes.
                                SumWaitEnergy = DiagnosisUtils.Add(SumWaitEnergy, ene.EneValue ?? 0);   //待機電力SUM
                                lineOnStopCount++;
                            }
						}
					}

                }
                //算出ポイント範囲のデータを一括更新
                _energylossDateInfo.AddCalRangeData1MinDict(targetDate, lineInfo.Id, energyLossData1MinDicCal);

            }


			// Every sum passes through CheckOverFlow before storage.
			SumEnergyOnWorking = DiagnosisUtils.CheckOverFlow(SumEnergyOnWorking);

			// The P-value total is also floored to a whole number, e.g. 123.8 is stored as 123.
			SumPvalue = Math.Floor(DiagnosisUtils.CheckOverFlow(SumPvalue));
            SumWaitEnergy = DiagnosisUtils.CheckOverFlow(SumWaitEnergy);
            SumEnergyOnStop = DiagnosisUtils.CheckOverFlow(SumEnergyOnStop);

			// Counts are minutes, since each entry in the one-minute dictionary is one minute.
			_energylossDateInfo.AddCalWaitTime(targetDate, lineInfo.Id, lineOnStopCount);
			_energylossDateInfo.AddCalWorkTime(targetDate, lineInfo.Id, lineOnWorkingCount);
			_energylossDateInfo.AddCalWorkPower(targetDate, lineInfo.Id, SumEnergyOnWorking);
			_energylossDateInfo.AddCalUtilWorkPower(targetDate, lineInfo.Id, SumEnergyOnStop);
			_energylossDateInfo.AddCalPValue(targetDate, lineInfo.Id, SumPvalue);
			_energylossDateInfo.AddCalWaitPower(targetDate, lineInfo.Id, SumWaitEnergy);
		}

		/// <summary>
		/// 算出対象範囲の停止回数の算出
		/// </summary>
		/// <param name="lineInfo">ライン情報</param>
		/// <param name="targetDate">締め日付</param>
		private void GetCalRange(LineInfo lineInfo, DateTime targetDate)
		{
			//変数定義
			Dictionary<string, EnergylossData1Min> energyLossData1MinDic = this._energylossDateInfo.GetData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);   //エネルギーロス読込ファイル1分（再計算補正でデータ有）

			// sumTimes counts stop events, sumMinutes counts idle minutes; both are totals over
			// all ranges.
			int sumTimes = 0;
			int sumMinutes = 0;
			double SumEnergy = 0;
			// Set to 1 after a WORK minute and cleared otherwise, so a stop is counted only when
			// IDLE comes straight after WORK.
			int _CCFlg = 0;

			var data1D = this._energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (data1D != null)
            {
                //算出ポイントの範囲内の停止回数と停止時間を集計
                var dtCalRange = data1D.dtCalRange;
                if (dtCalRange != null)
                {
                    // Reads the ranges that GetCalRangeData adds to dtCalRange, so it expects that
                    // method to have run for the same date and line.
                    foreach (var dr in dtCalRange.AsEnumerable().ToList())
                    {
                        //1サイクルの開始から終了まで取得
                        string start = dr["prdct_strt_hour"].ToString();
                        string end = dr["prdct_end_hour"].ToString();

                        var listKey = energyLossData1MinDic.Keys.ToList();

                        //1分刻みELデータから開始時刻～終了時刻を求める
                        var i = listKey.IndexOf(energyLossData1MinDic.FirstOrDefault(q => q.Value.ElDataTime == DateTime.Parse(start)).Key);
                        var j = listKey.IndexOf(energyLossData1MinDic.FirstOrDefault(q => q.Value.ElDataTime == DateTime.Parse(end)).Key);

                        // Cleared per range, so a WORK minute at the end of one cycle never pairs
                        // with an IDLE minute at the start of the next.
                        _CCFlg = 0;

                        // Unlike GetCalRangeData there is no i >= 0 check here; the walk uses the
                        // i and j found by the same exact-time lookup.
                        for (int k = i; k <= j; k++)
                        {
                            var dt = energyLossData1MinDic[listKey[k]];

                            SumEnergy = DiagnosisUtils.Add(SumEnergy, dt.EneValue ?? 0);

                            if (dt.LineState == EnergylossData1Min.LINE_STATE.WORK)
                            {
                                _CCFlg = 1;
                            }
                            else if (dt.LineState == EnergylossData1Min.LINE_STATE.IDLE)
                            {
                                // Each further IDLE minute of the same stop adds only to
                                // sumMinutes, because the flag was cleared at the first one.
                                if (_CCFlg == 1) //稼働から待機への変化時
                                {
                                    sumTimes++;
                                    _CCFlg = 0;
                                }
                                sumMinutes++;
                            }
                            else
                            {
                                _CCFlg = 0;
                            }
                        }
                    }

                }

            }


			// SumEnergy includes EneValue of every minute in the ranges, whatever its state, and
			// becomes the day power used by EVDetectionPoint5.
			SumEnergy = DiagnosisUtils.CheckOverFlow(SumEnergy);

			_energylossDateInfo.AddProductionStopNum(targetDate, lineInfo.Id, sumTimes);
			_energylossDateInfo.AddProductionStopTime(targetDate, lineInfo.Id, sumMinutes);
			_energylossDateInfo.AddCalDayPower(targetDate, lineInfo.Id, SumEnergy);
		}

		/// <summary>
		/// 評価項目IDが（SEC000HQ-ELB-008）のデータを算出する
		/// </summary>
		/// <param name="lineInfo">ライン情報</param>
		/// <param name="targetDate">締め日付</param>
		private void EVDetectionPoint4(LineInfo lineInfo, DateTime targetDate)
		{
			// Uses the calculation-range minutes, not the full day, and splits them by state once
			// before the hourly scan.
			var calDataDic = _energylossDateInfo.GetCalData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
			var workDataList = calDataDic.AsEnumerable().Where(elData => elData.Value.LineState == EnergylossData1Min.LINE_STATE.WORK).ToList();
			var idleDataList = calDataDic.AsEnumerable().Where(elData => elData.Value.LineState == EnergylossData1Min.LINE_STATE.IDLE).ToList();

			double stopRateMax = 0.0; //停止率MAX
			int idleNum = 0; //待機回数
            int? dateTime = null; //稼働率ワーストファクタ

			//変数定義
			Double OnRateNow = 0.0;
			// The hourly scan starts at the configured day start on the target date and runs
			// HOUR_MAX one-hour steps.
			DateTime datetimenow = targetDate.Date.AddHours(SystemSettings.Instance.DayStart);

            for (int j = 0; j < HOUR_MAX; j++)                  //「1時間 × 24回」ループ 
            {
                // Window is HH:01 to HH+1:00 inclusive, so the minute stamped on the full hour
                // belongs to the hour before it.
                string startTime = datetimenow.AddMinutes(1).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
                string endTime = datetimenow.AddHours(1).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

                // Keys are parsed with DateTime.Parse on each comparison, so every key must be a
                // parseable date-time string.
                var workSet = workDataList.AsEnumerable().Where(sr => DateTime.Parse(sr.Key) >= DateTime.Parse(startTime) && DateTime.Parse(sr.Key) <= DateTime.Parse(endTime));
                var idleSet = idleDataList.AsEnumerable().Where(sw => DateTime.Parse(sw.Key) >= DateTime.Parse(startTime) && DateTime.Parse(sw.Key) <= DateTime.Parse(endTime));

                var _ijTOT = 0;
                var _njTOT = 0;

                if (workSet != null)
                {
                    _ijTOT = workSet.Count();
                }
                if (idleSet != null)
                {
                    _njTOT = idleSet.Count();
                }

                // Hours with no WORK or IDLE minutes are skipped and cannot become the worst hour.
                if (_ijTOT + _njTOT > 0)
                {
                    // Idle share of the hour, e.g. 45 work and 15 idle minutes give 15 / 60 =
                    // 0.25.
                    OnRateNow = (double) _njTOT / (double) (_ijTOT + _njTOT);
                    // Ties on share go to the hour with more idle minutes; a full tie keeps the
                    // earlier hour. An hour with no idle minutes never wins, so dateTime stays
                    // null if no hour had any.
                    if (OnRateNow > stopRateMax || (OnRateNow == stopRateMax && _njTOT > idleNum))
                    {
                        stopRateMax = OnRateNow;
                        idleNum = _njTOT;
                        // Only the hour of day is kept, e.g. 8 for the 08:01–09:00 window.
                        dateTime = datetimenow.Hour;
                    }
                }

                datetimenow = datetimenow.AddHours(1);
            }

            double _iTotMin = 0.0;
            double _nTotMin = 0.0;

            var energylossData1Day = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);

            if (energylossData1Day != null)
            {
                // Day totals come from the one-day data, not from the hourly counts; both stay 0
                // when that data is missing.
                _iTotMin = energylossData1Day.CalWorkMinutes;
                _nTotMin = energylossData1Day.CalWaitMinutes;
            }

            double? calCulation ;

			if (_iTotMin + _nTotMin > 0)
			{
				// Idle share of the day as a percentage to one decimal, e.g. 30 wait and 420 work
				// minutes give 30 / 450 × 100 = 6.67, rounded to 6.7.
				calCulation =
					Math.Round((_nTotMin / (_iTotMin + _nTotMin)) * 100, 1,
						MidpointRounding.AwayFromZero);
			}
			else
			{
				// With no work or wait minutes the value is stored as null rather than 0.
				calCulation = null;
			}

			//算出結果をエネルギーロスクラスに登録
			_energylossDateInfo.AddOnrateWorstHour(targetDate, lineInfo.Id, dateTime);
			// The worst hour and the percentage are stored independently; either can be null.
			_energylossDateInfo.AddEvaluationValueOnrate(targetDate, lineInfo.Id, calCulation);
		}

		/// <summary>
		/// 評価項目IDが（SEC000HQ-ELB-009）のデータを算出する
		/// </summary>
		/// <param name="lineInfo">ライン情報</param>
		/// <param name="targetDate">締め日付</param>
		private void EVDetectionPoint5(LineInfo lineInfo, DateTime targetDate)
        {
			//算出範囲のエネルギーロスデータを取得
			List<KeyValuePair<string, EnergylossData1Min>> energyLossData1minWork = new List<KeyValuePair<string,EnergylossData1Min>>();
			// Like EVDetectionPoint4, it reads only minutes inside the calculation ranges.
			var energyLossData1MinDic = _energylossDateInfo.GetCalData1MinDictByDateLineId(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD) , lineInfo.Id);
			energyLossData1minWork.AddRange(energyLossData1MinDic.AsEnumerable().ToList());

			//変数定義
            double rateMax = 0.0; //比率MAX
            int? dateTimeMax = null; //最悪時刻
            double? evaluationValueSpcon = null; //消費電力原単位　評価指標
            // Breaks ties between hours with the same energy-per-P ratio in favour of the hour
            // with more energy.
            double energyMax = 0; //電力量MAX
            DateTime day = targetDate.Date;
            var dateTimeNow = day.AddHours(SystemSettings.Instance.DayStart); //時間の略し
            double SumPower = 0;
            double SumPvalue = 0;

            //1時間単位でループ
			for (int j = 0; j < HOUR_MAX; j++)
			{
				//時間の略し
				string strTime = dateTimeNow.AddMinutes(1).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);
				// Same HH:01 to HH+1:00 inclusive window as EVDetectionPoint4.
				string endTime = dateTimeNow.AddHours(1).ToString(Constant.TIME_FORMAT_YYYYMMDDHHMM);

				//ｴﾈﾙｷﾞｰﾛｽﾃﾞｰﾀから、現在ループの時間の間のデータを抽出する。
				var energySet = energyLossData1minWork.AsEnumerable().Where(sr => DateTime.Parse(sr.Key) >= DateTime.Parse(strTime) && DateTime.Parse(sr.Key) <= DateTime.Parse(endTime));

				if(energySet != null)
				{
					//エネルギーロスデータ加算
					double energySum = (double)energySet.Sum(dt => dt.Value.EneValue);
					// Sum over nullable values skips nulls and gives 0 for an empty hour, so the
					// cast yields 0 there.
					energySum = DiagnosisUtils.CheckOverFlow(energySum);

					//P値データ加算
					double pvalueSum = (double)energySet.Sum(dt => dt.Value.PValue);
					pvalueSum = DiagnosisUtils.CheckOverFlow(pvalueSum);

					//P値単位当たり電力量を算出
					double result = 0;
					// With no positive P value the ratio is 0 rather than a division by zero.
					if (pvalueSum > 0)
					{
						result = energySum / pvalueSum;
					}


					// Because rateMax starts at 0, an hour with energy but no P value (ratio 0,
					// e.g. 12 energy and 0 P) still becomes the worst hour when no hour has a
					// positive ratio; an hour with neither keeps it null.
					if (rateMax < result || (result == rateMax && energySum > energyMax))
					{
						rateMax = result;
						energyMax = energySum;
						dateTimeMax = dateTimeNow.Hour;

					}
				}
				dateTimeNow = dateTimeNow.AddHours(1);
			}

            // The day-level value uses the stored day power and P-value totals, not the hourly
            // sums above.
            var energylossData1Day = _energylossDateInfo.GetEnergylossData1Day(targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD), lineInfo.Id);
            if (energylossData1Day != null)
            {
                SumPower = energylossData1Day.CalDayPower;
                SumPvalue = energylossData1Day.CalPValue ?? 0;
            }

            if (SumPvalue > 0)
			{
				// Example: day power 250 and P total 1000 give 0.25; rounded to five decimals away
				// from zero.
				evaluationValueSpcon = SumPower / SumPvalue;
                evaluationValueSpcon = Math.Round(evaluationValueSpcon.Value, 5, MidpointRounding.AwayFromZero);
                evaluationValueSpcon = DiagnosisUtils.CheckOverFlow(evaluationValueSpcon.Value);
			}
            else
			{
				// Null when the P total is zero or missing, so the stored value is absent rather
				// than infinite.
				evaluationValueSpcon = null;
			}

			//算出結果をエネルギーロスクラスに登録
			_energylossDateInfo.AddSpconWorstHour(targetDate, lineInfo.Id, dateTimeMax);
			_energylossDateInfo.AddEvaluationValueSpcon(targetDate, lineInfo.Id, evaluationValueSpcon);
		}

		/// <summary>
		/// 日ごとエネルギーロスデータ作成
		/// </summary>
		/// <param name="targetLineInfo">ライン情報</param>
		/// <param name="targetDate">締め日付</param>
        /// <param name="pattern">パターン名</param>
		private bool CreateELDayDataTable(LineInfo targetLineInfo, DateTime targetDate, string pattern)
		{
			//開始時間表示
			Console.WriteLine($"■■■(ｻ) 日ごとエネルギーロスデータ作成 開始| （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）"); 

            // ラインＩＤ
            var lineId = targetLineInfo.Id;
            // 日付
            var dateTime = targetDate.ToString(Constant.TIME_FORMAT_YYYYMMDD);


			//登録済みデータの件数を取得
			var countData = SQLiteDBAccess.DiagnosisInstance.ExecuteQuery(@"SELECT COUNT(1)
                                                    FROM el_day_data
                                                    WHERE line_id=?
                                                    AND date_time=?", new object[] {lineId, dateTime});

			// A null count result is treated as a read failure and stops before any write.
			if (countData == null)
			{
				Console.WriteLine("DB読み込みに失敗");
				return false;
			}

			// Reads the one-day object filled by the earlier calculation calls for this date and
			// line; every field below comes from it.
			var data = _energylossDateInfo.GetEnergylossData1Day(dateTime, lineId);

			//変数定義
			var evaluationValueOnrate = data.evaluation_value_onrate;
			var evaluationValueSpcon = data.evaluation_value_spcon;
			var lineStandbyPower = data.LineStandbyPower;
			var utilStandbyPower = data.UtilStandbyPower;
			var breaktimesumLinePower = data.BreaktimesumLinePower;
			var breaktimesumUtilPower = data.BreaktimesumUtilPower;
			var breaktime1LinePower = data.Breaktime1LinePower;
			var breaktime1UtilPower = data.Breaktime1UtilPower;
			var breaktime2LinePower = data.Breaktime2LinePower;
			var breaktime2UtilPower = data.Breaktime2UtilPower;
			var breaktime3LinePower = data.Breaktime3LinePower;
			var breaktime3UtilPower = data.Breaktime3UtilPower;
			int? calWaitMinutes = data.CalWaitMinutes;
			int? calWorkMinites = data.CalWorkMinutes;
			double? calWorkPawer = data.CalWorkPower;
			double? calPValue = data.CalPValue;
            double? calWaitPower = data.CalWaitPower;
            double? minPower = data.MinPower;
            double? power = data.EneValue;
            double? utilOnPower = data.UtilOnPower;
            double? utilOnTime = data.UtilOnTime;
            double? calUtilWorkPower = data.CalUtilWorkPower;
            double? utilMinPower = data.UtilMinPower;
            double? utilPower = data.UtilValue;
			// Day power is written only for lines with a PId; for other lines specific_power is
			// saved as null.
			double? calDayPower = null;

            // CalDayPower is the value GetCalRange stores through AddCalDayPower.
            if (targetLineInfo.PId != null)
			{
                calDayPower = data.CalDayPower;

            }

            // CleanDataモードの場合は算出データを初期化する
            if (pattern == "C")
			{
				calWaitMinutes = null;
				calWorkMinites = null;
				calWorkPawer = null;
				// In pattern C the calculated fields are cleared to null except the P value, which
				// is set to 0 and written to prdct_num.
				calPValue = 0;
				calWaitPower = null;
				calUtilWorkPower = null;
				calDayPower = null;
            }

			int resultCount = -1;
			// Inserts when no row exists for this line and date, otherwise updates it, keeping at
			// most one row per pair; parameter order must match the column list, 27 values in both
			// statements.
			if (Convert.ToInt32(countData.Rows[0][0]) == 0)
			{
				//エネルギーロスに新規登録
				resultCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"INSERT INTO el_day_data
                                            (
                                                line_id 
                                                ,date_time
                                                ,evaluation_value_onrate
                                                ,evaluation_value_spcon
                                                ,line_standby_power
                                                ,util_standby_power
                                                ,breaktime_line_power_sum
                                                ,breaktime_util_power_sum
                                                ,breaktime_line_power_001
                                                ,breaktime_util_power_001
                                                ,breaktime_line_power_002
                                                ,breaktime_util_power_002
                                                ,breaktime_line_power_003
                                                ,breaktime_util_power_003
                                                ,wait_minutes
                                                ,work_minutes
                                                ,work_power
                                                ,prdct_num
                                                ,wait_power
                                                ,min_power
                                                ,power
                                                ,util_on_power
                                                ,util_on_time
                                                ,util_work_power
                                                ,util_min_power
                                                ,util_power
                                                ,specific_power
                                            )
                                            VALUES
                                            (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
					new object[]
					{
						lineId, dateTime, evaluationValueOnrate, evaluationValueSpcon,
						lineStandbyPower, utilStandbyPower,
						breaktimesumLinePower, breaktimesumUtilPower,
						breaktime1LinePower, breaktime1UtilPower,
						breaktime2LinePower, breaktime2UtilPower,
						breaktime3LinePower, breaktime3UtilPower,
						calWaitMinutes, calWorkMinites, calWorkPawer, calPValue, calWaitPower,
						minPower, power, utilOnPower, utilOnTime, calUtilWorkPower, utilMinPower, utilPower,calDayPower
					});
			}
			else
			{

				//エネルギーロスを上書き保存
				resultCount = SQLiteDBAccess.DiagnosisInstance.ExecuteNonQuery(@"UPDATE el_day_data
                                            SET evaluation_value_onrate=?
                                                ,evaluation_value_spcon=?
                                                ,line_standby_power=?
                                                ,util_standby_power=?
                                                ,breaktime_line_power_sum=?
                                                ,breaktime_util_power_sum=?
                                                ,breaktime_line_power_001=?
                                                ,breaktime_util_power_001=?
                                                ,breaktime_line_power_002=?
                                                ,breaktime_util_power_002=?
                                                ,breaktime_line_power_003=?
                                                ,breaktime_util_power_003=?
                                                ,wait_minutes=?
                                                ,work_minutes=?
                                                ,work_power=?
                                                ,prdct_num=?
                                                ,wait_power=?
                                                ,min_power=?
                                                ,power=?
                                                ,util_on_power=?
                                                ,util_on_time=?
                                                ,util_work_power=?
                                                ,util_min_power=?
                                                ,util_power=?
                                                ,specific_power=?
                                            WHERE line_id=?
                                            AND date_time=?",
					new object[]
					{
						evaluationValueOnrate, evaluationValueSpcon,
						lineStandbyPower, utilStandbyPower,
						breaktimesumLinePower, breaktimesumUtilPower,
						breaktime1LinePower, breaktime1UtilPower,
						breaktime2LinePower, breaktime2UtilPower,
						breaktime3LinePower, breaktime3UtilPower,
						calWaitMinutes, calWorkMinites, calWorkPawer, calPValue, calWaitPower,
						minPower, power, utilOnPower, utilOnTime, calUtilWorkPower, utilMinPower, utilPower,
						calDayPower, lineId, dateTime
					});
			}

			// Fewer than one affected row counts as a failed write.
			if (resultCount < 1)
			{
				Console.WriteLine("日ごとエネルギーロスデータテーブルを書き込みに失敗しました");
				return false;
			}
			//終了表示
			Console.WriteLine($"■■■(ｻ) 日ごとエネルギーロスデータ作成 終了| （{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")}）"); 

			// True only after the row count check passed; the finish time is logged just before.
			return true;
		}
	}
}

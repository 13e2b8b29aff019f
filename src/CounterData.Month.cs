/*
 * Works out the monthly collection window from the configured month start and end days and the
 * counter date, stores it in _collectStart and _collectEnd, then runs the check for the counter
 * type; CounterMonth returns false only when that check fails.
 */
using System;


namespace EdgeApp {
	public partial class CounterData {

		// 月期間制御（月単位の日計型）───────(start)
		bool CounterMonth() {
			CalcCounterTermMonth();						// 月単位の日計型開始・終了年月日算出

            // この時は、チェックできない
            if (_collectStart.CompareTo(_collectEnd) > 0) {
                // Example: start and end day both 31 with a 28-day February gives a start on 1
                // March and an end on 28 February, so the window is empty and no check runs.
                return true;
            }

            // 取得タイプ
            switch (_counterType) {

				// 自動計測
				case CounterDataType.AUTO:				// 自動
				// AUTO, MANUAL and EDIT share one check; types not listed reach the final return
				// true unchecked.
				case CounterDataType.MANUAL:            // 手動
				case CounterDataType.EDIT:				// 編集

					// 対象外ならそのままデータを登録
					if (!CounterMonthPoint()) return false;     // 数値データ月単位判定

					break;

				// 手入力
				case CounterDataType.INPUT:					// 手動入力
					if (!CounterMonthManualPoint()) return false;       // 数値データ月単位判定（手動入力）
					break;

				// タイムゾーン
				case CounterDataType.TIMEZONE:				// タイムゾーン
					if (!CounterMonthTimezonePoint()) return false;		// 数値データ月単位判定（タイムゾーン）
					break;
			}

			return true;
		}

		// 月単位の日計型開始・終了年月日算出
		void CalcCounterTermMonth() {

            // 月切り換え日調整
            int flag = 0;
            // A start day after the end day means the window crosses into the next month, so the
            // end month moves forward one.
            if (SystemSettings.Instance.MonthStart > SystemSettings.Instance.MonthEnd) {
                flag = 1;
            }

            //終了月の導出
            DateTime termMonthEnd = new DateTime(_counterDate.Year, _counterDate.Month, 1).AddMonths(flag);

            // 月単位の日計型計測開始年月日(月の末日を超える場合、存在する日付を指定する)
            if (SystemSettings.Instance.MonthStart <= DateTime.DaysInMonth(_counterDate.Year, _counterDate.Month)) {      // 月の末日を超えない場合
                _collectStart = new DateTime(_counterDate.Year, _counterDate.Month, SystemSettings.Instance.MonthStart, 0, 0, 0);
            } else {                                                                                  // 月の末日を超える場合
                // A start day beyond this month's last day moves the start to the 1st of the next
                // month.
                _collectStart = new DateTime(_counterDate.Year, _counterDate.Month, 1, 0, 0, 0).AddMonths(1);
            }

            // 月単位の日計型計測終了年月日(月の末日を超える場合、存在する日付を指定する)
            if (SystemSettings.Instance.MonthEnd <= DateTime.DaysInMonth(termMonthEnd.Year, termMonthEnd.Month)) { // 月の末日を超えない場合
                _collectEnd = new DateTime(termMonthEnd.Year, termMonthEnd.Month, SystemSettings.Instance.MonthEnd, 0, 0, 0);
            } else {                                                                                    // 月の末日を超える場合
                // An end day beyond the month's length is clamped to its last day, e.g. 31 becomes
                // 30.
                _collectEnd = new DateTime(termMonthEnd.Year, termMonthEnd.Month, DateTime.DaysInMonth(termMonthEnd.Year, termMonthEnd.Month), 0, 0, 0);
            }
        }
		// ───────月期間制御（月単位の日計型）(end)
	}
}

/*
 * Counts numeric output data over a requested range by moving a date cursor forward one day, month
 * or year at a time and running the step for each period. Callers fill the set-only properties
 * before calling Counter. These are span, type, low system ID, start and end dates, point list and
 * point table. Counter normalizes both ends, walks the shared _counterDate field forward and stops
 * at the first period that fails. For each day, CounterDay first works out the pulse, analog and
 * daily-report time windows from _counterDate and the system day start, day end and cycle
 * settings, then picks a per-point routine by counter type.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace EdgeApp
{
    //==========================================================
    //==========================================================
    public partial class CounterData
    {
        // 取り込み方法
        // 日次＝５分/１５分/３０分/６０分ピッチ、日報、計量
        // アナログは出力記号離散

        // 数値データ出力のカウンタ処理
        // プログラム定周期で呼ばれるのでスレッドは作っていない
        // 日次、日報、計量

        #region CounterDataClass

        // 取り込み期限

        private CounterDataSpan _counterSpan;

        /// <summary>
        /// Picks the per-point routine in CounterDay: AUTO, MANUAL and EDIT share one routine,
        /// while INPUT and TIMEZONE each have their own.
        /// </summary>
        private CounterDataType _counterType;

        private DateTime _counterDateStart;

        private DateTime _counterDateEnd;

        /// <summary>
        /// Cursor for the period being counted. Counter sets and advances it, and
        /// CalcCounterTermDay reads only its year, month and day to build every window.
        /// </summary>
        private DateTime _counterDate;

        private int _lowSystemID;

        /// <summary>
        /// Pulse window for the current day. It starts at the day-start hour plus the cycle minutes
        /// and ends at the day-end hour, which moves to the next day when it is not later than the
        /// start hour.
        /// </summary>
        private DateTime _pulseStart;
        private DateTime _pulseEnd;

        private DateTime _analogStart;

        /// <summary>
        /// Daily-report window, built by the same rule as the pulse window.
        /// </summary>
        private DateTime _dmStart;
        private DateTime _dmEnd;

        private DateTime _collectStart;
        private DateTime _collectEnd;

        DataTable _pointData = null;

        #region Get/Set

        /// <summary>
        /// Set-only properties that carry the caller's request into the fields read by Counter and
        /// its helpers.
        /// </summary>
        public CounterDataSpan CounterSpan
        {
            set
            {
                _counterSpan = value;
            }
        }

        public CounterDataType CounterType
        {
            set
            {
                _counterType = value;
            }
        }

        public int LowSystemID
        {
            set
            {
                _lowSystemID = value;
            }
        }

        public DateTime CounterDateStart
        {
            set
            {
                _counterDateStart = value;
            }
        }

        public DateTime CounterDateEnd
        {
            set
            {
                _counterDateEnd = value;
            }
        }

        public List<int> PointList
        {
            set
            {
                _pointList = value;
            }
        }

        public DataTable PointData
        {
            set
            {
                _pointData = value;
            }
        }

        #endregion Get/Set

        //==========================================================
        //==========================================================
        public bool Counter()
        {
            // 時期が前の系統から後の系統まで並んでくる


            if (_counterSpan == CounterDataSpan.SPAN_DAY)
            {
                // The loop below includes the end date, so if both ends normalize to the same day,
                // that day is still counted once.
                DateTime dateStart = ConvertDateTimeDay(_counterDateStart, true);
                DateTime dateEnd = ConvertDateTimeDay(_counterDateEnd, false);

                _counterDate = dateStart;

                while (_counterDate <= dateEnd)
                {
                    // The first failing day ends the walk with false and skips all later days.
                    // This method does not roll back days already counted.
                    if (!(CounterDay()))
                    {
                        return false;
                    }
                    _counterDate = _counterDate.AddDays(1);
                }
            }
            else if (_counterSpan == CounterDataSpan.SPAN_MONTH)
            {
                // Same walk per month. AddMonths moves the cursor, so the library handles months
                // of different lengths.
                DateTime dateStart = ConvertDateTimeMonth(_counterDateStart, true);
                DateTime dateEnd = ConvertDateTimeMonth(_counterDateEnd, false);

                _counterDate = dateStart;

                while (_counterDate <= dateEnd)
                {
                    if (!(CounterMonth()))
                    {
                        return false;
                    }
                    _counterDate = _counterDate.AddMonths(1);
                }
            }
            else if (_counterSpan == CounterDataSpan.SPAN_YEAR)
            {
                // Same walk per year, with AddYears moving the cursor.
                DateTime dateStart = ConvertDateTimeYear(_counterDateStart, true);
                DateTime dateEnd = ConvertDateTimeYear(_counterDateEnd, false);

                _counterDate = dateStart;

                while (_counterDate <= dateEnd)
                {
                    if (!(CounterYear()))
                    {
                        return false;
                    }
                    _counterDate = _counterDate.AddYears(1);
                }
            }

            // Also reached when the span is none of the three handled values. Such a span counts
            // nothing and still reports success.
            return true;        // COUNTER 終了
        }

        //==========================================================
        //==========================================================
        private bool CounterDay()
        {
            // Refreshes every window field for the current _counterDate before a routine is
            // chosen.
            CalcCounterTermDay();

            switch (_counterType)
            {
                case CounterDataType.AUTO:
                case CounterDataType.MANUAL:
                case CounterDataType.EDIT:
                    if (!(CounterDayPoint()))
                    {
                        return false;
                    }
                    break;
                case CounterDataType.INPUT:
                    if (!(CounterDayManualPoint()))
                    {
                        return false;
                    }
                    break;
                case CounterDataType.TIMEZONE:
                    if (!(CounterDayTimezonePoint()))
                    {
                        return false;
                    }
                    break;
            }
            // Counter types not listed in the switch do nothing and still count as success.
            return true;
        }
        #endregion CounterDataClass

        //==========================================================
        // DATE  2020-00-00 00:00:00 カウンタ日付＝集計期間内の１つの時刻
        //==========================================================
        private void CalcCounterTermDay()
        {
            //----------------------------------------------------------
            // パルス取得時期
            //----------------------------------------------------------
            // Add SystemSettings.Instance.Cycle  2022.03.03
            _pulseStart = new DateTime(_counterDate.Year,
                                       _counterDate.Month,
                                       _counterDate.Day,
                                       SystemSettings.Instance.DayStart,
                                       0, 0).AddMinutes(SystemSettings.Instance.GetCycle);

            // Example: DayStart 8, DayEnd 8 and cycle 30 give a pulse window from 08:30 on the
            // counter date to 08:00 the next day. DayStart 0, DayEnd 23 and cycle 30 give 00:30 to
            // 23:00 on the same date.
            _pulseEnd = new DateTime(_counterDate.Year,
                                     _counterDate.Month,
                                     _counterDate.Day,
                                     SystemSettings.Instance.DayEnd,
                                     0, 0);

            // Equal or reversed hours mean the business day crosses midnight, so the end is pushed
            // one day forward.
            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                _pulseEnd = _pulseEnd.AddDays(1);
            }

            //----------------------------------------------------------
            // 離散取得時期
            //----------------------------------------------------------
            _analogStart = new DateTime(_counterDate.Year, _counterDate.Month, _counterDate.Day, SystemSettings.Instance.DayStart, 0, 0);

            //----------------------------------------------------------
            // 日報取得時期
            //----------------------------------------------------------
            // Add SystemSettings.Instance.Cycle 2022.03.03
            _dmStart = new DateTime(_counterDate.Year,
                           _counterDate.Month,
                           _counterDate.Day,
                           SystemSettings.Instance.DayStart,
                           0, 0).AddMinutes(SystemSettings.Instance.GetCycle);
            
            // The end uses the same rule as the pulse end, so for a given day the daily-report
            // window comes out the same as the pulse window.
            _dmEnd = new DateTime(_counterDate.Year,
                                     _counterDate.Month,
                                     _counterDate.Day,
                                     SystemSettings.Instance.DayEnd,
                                     0, 0);
            
            // Same midnight crossing check as the pulse end. Without it, equal start and end hours
            // would give a window that ends before it starts.
            if (SystemSettings.Instance.DayStart >= SystemSettings.Instance.DayEnd)
            {
                _dmEnd = _dmEnd.AddDays(1);
            }
        }
    }
}

/*
 * Sets a yearly collection window from the system settings and the counter's year, then runs the
 * point routine that matches the counter type; the window is computed first so that routine sees
 * current bounds.
 */
using System;

namespace EdgeApp
{
    public partial class CounterData
    {

        /// <summary>
        /// Returns false only when the chosen routine fails; a type outside these cases returns
        /// true.
        /// </summary>
        bool CounterYear()
        {
            CalcCounterTermYear();

            switch (_counterType)
            {
                case CounterDataType.AUTO:
                case CounterDataType.MANUAL:
                case CounterDataType.EDIT:
                    if (!CounterYearPoint())
                        return false;
                    break;
                case CounterDataType.INPUT:
                    if (!CounterYearManualPoint())
                        return false;
                    break;
                case CounterDataType.TIMEZONE:
                    if (!CounterYearTimezonePoint())
                        return false;
                    break;
            }

            return true;
        }

        void CalcCounterTermYear()
        {
            _collectStart = new DateTime(_counterDate.Year, SystemSettings.Instance.YearStart, 1, 0, 0, 0);
            if (SystemSettings.Instance.YearStart <= SystemSettings.Instance.YearEnd)
            {
                _collectEnd = new DateTime(_counterDate.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0);
            }
            else
            {
                // The window wraps past year end, e.g. start 4 and end 3 in 2024 gives 2024-04-01
                // to 2025-03-01.
                _collectEnd = new DateTime(_counterDate.Year, SystemSettings.Instance.YearEnd, 1, 0, 0, 0).AddYears(1);
            }
        }
    }
}

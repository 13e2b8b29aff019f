/*
 * Formats low system IDs as short display codes, either as a custom format provider for
 * String.Format or directly through LowSystemIdToString. Format parses any argument through its
 * string form and falls back to 0 when that text is not an int; GetFormat returns this formatter
 * for every requested type.
 */
using System;
using EdgeApp.Common;

namespace EdgeApp.Models
{
    class LowSystemIDFormatter : IFormatProvider, ICustomFormatter
    {
        private const int LOW_SYSTEM_ID_MANUAL = 1000;
        private const int LOW_SYSTEM_ID_LINE_BASE = 2000;

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format == null)
            {
                format = string.Empty;
            }
            if (arg == null)
            {
                throw new ArgumentNullException();
            }
            if (formatProvider == null)
            {
                throw new ArgumentNullException();
            }

            int num = 0;
            try
            {
                num = Convert.ToInt32(arg.ToString());
            }
            catch (FormatException)
            {
                num = 0;
            }
            catch (OverflowException)
            {
                num = 0;
            }

            return LowSystemIdToString(num);
        }

        public object GetFormat(Type formatType)
        {
            if(formatType == null)
            {
                throw new ArgumentNullException();
            }
            return this;
        }

        /// <summary>
        /// Known enum IDs map to fixed codes; otherwise IDs below 1000 print as digits, line IDs
        /// become D plus a two-digit line number, so 2003 gives D03, and anything else gives an
        /// empty string.
        /// </summary>
        public static string LowSystemIdToString(int lowSystemId)
        {
            switch ((ConstDBData.LowSystemID)lowSystemId)
            {
                case ConstDBData.LowSystemID.MANUAL:
                    return "MAN";
                case ConstDBData.LowSystemID.TIMEZONE:
                    return "TIM";
                case ConstDBData.LowSystemID.OPERATION:
                    return "OPE";
                case ConstDBData.LowSystemID.SPCONS:
                    return "SPC";
                case ConstDBData.LowSystemID.D_OPERATION:
                    return "d_operation_point_info";
                default:
                    if(lowSystemId < LOW_SYSTEM_ID_MANUAL)
                    {
                        return lowSystemId.ToString();
                    }
                    else if(lowSystemId > LOW_SYSTEM_ID_LINE_BASE && lowSystemId <= LOW_SYSTEM_ID_LINE_BASE + SystemSettingsDiagnosis.Instance.MaxLineDiagnosis)
                    {
                        return "D" + String.Format("{0:D2}", (lowSystemId - LOW_SYSTEM_ID_LINE_BASE));
                    }
                    break;
            }

            return "";
        }
    }
}

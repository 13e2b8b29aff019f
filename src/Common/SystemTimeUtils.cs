/*
 * Provides a replaceable clock: Now returns system time until SetDateTime fixes it.
 */
using System;

namespace EdgeApp.Common
{
    public static class SystemTimeUtils
    {
        public static void SetDateTime(DateTime dateTimeNow)
        {
            Now = () => dateTimeNow;
        }

        public static Func<DateTime> Now = () => DateTime.Now;
    }
}

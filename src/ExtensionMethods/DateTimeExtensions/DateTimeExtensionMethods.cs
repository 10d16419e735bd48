/*
 * Converts in both directions between a DateTime and a Double count of seconds since the Unix
 * epoch, built at midnight without a Kind.
 */
using System;

namespace PrideRel.Core.ExtensionMethods.DateTimeExtensions
{
    public static class DateTimeExtensionMethods
    {
        public static Double AsUnixTimeStamp(this DateTime dateTime)
        {
            // Fractional seconds are kept in TotalSeconds, so a time half a second past the epoch
            // gives 0.5.
            TimeSpan span = dateTime - new DateTime(1970, 1, 1, 0, 0, 0);
            return span.TotalSeconds;
        }

        public static DateTime ParseUnixTimeStamp(this Double timeStamp)
        {
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0);
            return time.AddSeconds(timeStamp);
        }
    }
}

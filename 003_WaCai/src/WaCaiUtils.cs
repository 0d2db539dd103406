/*
 * Converts a DateTime to Unix milliseconds, treating Local and Unspecified values as local time.
 */
using System;

namespace WaCai
{
    static class WaCaiUtils
    {
        public static long ToTimestamp(DateTime time)
        {
            var timeOffset = new DateTimeOffset(time);

            return timeOffset.ToUnixTimeMilliseconds();
        }
    }
}

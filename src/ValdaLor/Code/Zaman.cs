/*
 * Reads the current UTC time as Unix seconds and turns Unix seconds back into a DateTime in the
 * machine's local time zone.
 */
using System;

namespace ValdaLor.Code
{
    /// <summary>
    /// Unix time: whole seconds since 1970-01-01 UTC.
    /// </summary>
    public static class Zaman
    {
        public static long GetUnixTime()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
        }
    }
}

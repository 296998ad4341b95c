/*
 * Unix timestamps (seconds since 1970-01-01 00:00 UTC), as the real time clock of a module counts
 * them.
 */
using System;

public class DT_TimeUtils
{
    private static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // local date and time of a Unix timestamp
    public static DateTime GetDateTime(uint unix_timestamp)
    {
        return UNIX_EPOCH.AddSeconds(unix_timestamp).ToLocalTime();
    }

    public static uint GetCurrentUnixTimestamp()
    {
        return (uint)(DateTime.UtcNow - UNIX_EPOCH).TotalSeconds;
    }
}

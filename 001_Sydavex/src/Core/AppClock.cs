namespace Sydavex.Core;

/// <summary>
/// The till's clock: the server's time, read in the restaurant's time zone. A PC clock that is
/// off (a flat CMOS battery, a wrong zone) would otherwise stamp sales with the wrong day, so
/// every heartbeat measures the difference to the server and Now carries it. The difference and
/// the zone are kept in the settings, so an offline start still keeps the server's time.
/// </summary>
public static class AppClock
{
    /// <summary>True once this run has set the clock from the server.</summary>
    public static bool Synced { get; private set; }

    public static DateTimeOffset UtcNow => DateTimeOffset.UtcNow.AddMilliseconds(LocalSettings.Current.ClockTrustedMs);

    /// <summary>The restaurant's wall-clock time.</summary>
    public static DateTime Now => ToRestaurant(UtcNow);

    public static DateTime Today => Now.Date;

    /// <summary>
    /// A moment in the restaurant's time zone: the server's IANA zone when this system knows it,
    /// else the offset the server reported, else this PC's own zone.
    /// </summary>
    public static DateTime ToRestaurant(DateTimeOffset t)
    {
        var s = LocalSettings.Current;
        if (s.TimeZone != "")
        {
            try { return TimeZoneInfo.ConvertTime(t, TimeZoneInfo.FindSystemTimeZoneById(s.TimeZone)).DateTime; }
            catch (Exception e) when (e is TimeZoneNotFoundException or InvalidTimeZoneException) { }
        }
        return s.TimeZoneOffsetSec is int off ? t.ToOffset(TimeSpan.FromSeconds(off)).DateTime : t.LocalDateTime;
    }

    /// <summary>
    /// Takes the server's clock from an answer that took roundTrip to arrive: the server wrote its
    /// time about half of that before now. Only a quick answer (under 5 s) is precise enough to
    /// set the clock by; a slow one still records the skew and the zone.
    /// </summary>
    public static void Sync(ServerClock? clock, TimeSpan roundTrip)
    {
        if (clock is null || clock.ServerMs <= 0) return;
        var s = LocalSettings.Current;
        var local = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var server = clock.ServerMs + (long)(roundTrip.TotalMilliseconds / 2);
        var trusted = roundTrip < TimeSpan.FromSeconds(5) ? server - local : s.ClockTrustedMs;
        var zone = string.IsNullOrEmpty(clock.Timezone) ? s.TimeZone : clock.Timezone;
        // Written to disk only when something moved by more than a second, not on every heartbeat.
        bool changed = Math.Abs(trusted - s.ClockTrustedMs) > 1000 || Math.Abs(local - server - s.ClockSkewMs) > 1000
            || zone != s.TimeZone || s.TimeZoneOffsetSec != clock.UtcOffset;
        s.ClockSkewMs = local - server;
        s.ClockTrustedMs = trusted;
        s.TimeZone = zone;
        s.TimeZoneOffsetSec = clock.UtcOffset;
        if (changed) s.Save();
        Synced = true;
    }
}

using System;

/// <summary>
/// Turns the time-zone fields of the general settings into the radio's local time.
/// </summary>
public sealed class TimeConverter
{
    /// <summary>
    /// The current UTC time moved by the hour and minute offsets: ahead of UTC when gmtStandard
    /// is 1 (the default settings hold 1 with 8 hours, UTC+8), behind it for any other value.
    /// </summary>
    public DateTime LocalNow(int hourOffset, int minuteOffset, int gmtStandard)
    {
        TimeSpan offset = new TimeSpan(hourOffset, minuteOffset, 0);
        if (gmtStandard == 1)
        {
            return DateTime.UtcNow.Add(offset);
        }

        return DateTime.UtcNow.Subtract(offset);
    }
}

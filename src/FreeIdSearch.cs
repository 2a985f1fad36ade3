using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The two searches that the helpers for new records share (DcgHelper, DigitalAlarmHelper,
/// RoamHelper, RxGroupHelper, SiteHelper, PhoneContactHelper and the two-tone and five-tone
/// helpers), as AlarmNameAllocator does them for the analog alarms: the lowest free id and the
/// first free numbered name.
/// </summary>
internal static class FreeIdSearch
{
    /// <summary>
    /// The lowest id below limit that no item has. When every id is in use the result is 0.
    /// </summary>
    internal static int LowestFreeId<T>(IEnumerable<T> items, Func<T, int> idOf, int limit)
    {
        for (int id = 0; id < limit; id++)
        {
            if (!items.Any(item => idOf(item) == id))
            {
                return id;
            }
        }
        return 0;
    }

    /// <summary>
    /// The prefix plus the first number from 1 whose name isTaken finds free, trying limit numbers.
    /// When every candidate is taken, the last one tried is returned.
    /// </summary>
    internal static string FirstFreeName(string prefix, int limit, Func<string, bool> isTaken)
    {
        string name = string.Empty;
        for (int index = 0; index < limit; index++)
        {
            name = prefix + (index + 1).ToString();
            if (!isTaken(name))
            {
                break;
            }
        }
        return name;
    }
}

using DM037_V2.Model;

public sealed partial class ChannelListBuilder
{
    /// <summary>
    /// The zone tests RemoveChannelFromRadio passes to Where: each one matches the zone that
    /// preset N of the general settings names.
    /// </summary>
    private sealed partial class PresetContext
    {
        public bool MatchesPresetZone1(DBT_ZONE zone)
        {
            return zone.ucZoneId == GlobalSettings.ucPresetZone1;
        }

        public bool MatchesPresetZone2(DBT_ZONE zone)
        {
            return zone.ucZoneId == GlobalSettings.ucPresetZone2;
        }

        public bool MatchesPresetZone3(DBT_ZONE zone)
        {
            return zone.ucZoneId == GlobalSettings.ucPresetZone3;
        }

        public bool MatchesPresetZone4(DBT_ZONE zone)
        {
            return zone.ucZoneId == GlobalSettings.ucPresetZone4;
        }
    }
}

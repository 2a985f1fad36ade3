namespace DM037_V2.Model
{
    // The values the radio gives these choices are not visible in the code; each enum holds the
    // members the CPS names, numbered from 0.

    /// <summary>
    /// Channel type byte of a new channel (DBT_CHANNEL.ucChType).
    /// </summary>
    public enum ChannelType
    {
        Digital = 0,
    }

    /// <summary>
    /// Compatibility mode of a digital channel (DBT_CHANNEL_DIGITAL.ueChCompatibleMode, 2 bits);
    /// the general settings' protocol type picks FFTS.
    /// </summary>
    public enum CompatibleMode
    {
        MOTOTRBO = 0,
        FFTS = 1,
    }

    /// <summary>
    /// Channel access of a channel (DBT_CHANNEL.ueChAcess).
    /// </summary>
    public enum CompatibleChanAccess
    {
        AlwaysCarrier = 0,
    }

    /// <summary>
    /// End tone of an analog channel (DBT_CHANNEL_ANALOG.ueEndToneType).
    /// </summary>
    public enum AnalogEndTone
    {
        FFTS = 0,
    }

    /// <summary>
    /// Plosive handling of an analog channel (DBT_CHANNEL_ANALOG.uePlosiveType).
    /// </summary>
    public enum AnalogPlosive
    {
        PlosiveEliminate = 0,
    }

    /// <summary>
    /// Transmit permission of an analog channel (DBT_CHANNEL_ANALOG.ueAnalogAllowMode).
    /// </summary>
    public enum AnalogAllowMode
    {
        AllowAll = 0,
    }
}

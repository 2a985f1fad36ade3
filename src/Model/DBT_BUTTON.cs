namespace DM037_V2.Model
{
    /// <summary>
    /// Key assignments of the radio: press durations, the short and long press
    /// function of each key, and the one-touch calls (5 in the short layout, 17 in the long one).
    /// </summary>
    public class DBT_BUTTON
    {
        public ushort usLongPressDuration;
        public ushort usEmerExitDuration;
        public byte ucDefKeyPadInput;
        public byte ucDefKnobFunction;
        public byte ucF1ShortPress;
        public byte ucF1LongPress;
        public byte ucF2ShortPress;
        public byte ucF2LongPress;
        public byte ucF3ShortPress;
        public byte ucF3LongPress;
        public byte ucF4ShortPress;
        public byte ucF4LongPress;
        public byte ucF5ShortPress;
        public byte ucF5LongPress;
        public byte ucConfirmKeyShortPress;
        public byte ucConfirmKeyLongPress;
        public byte ucBackwardKeyShortPress;
        public byte ucBackwardKeyLongPress;
        public byte ucDialKeyShortPress;
        public byte ucDialKeyLongPress;
        public byte ucHandoffKeyShortPress;
        public byte ucHandoffKeyLongPress;
        public DB_ONE_TOUCH_ACCESS_NUM[] tnOneTouch;
    }

    /// <summary>
    /// One one-touch call of the key assignments: 8 bytes on the radio (contact id, call mode,
    /// call type, preset SMS id, 3 reserved bytes).
    /// </summary>
    public struct DB_ONE_TOUCH_ACCESS_NUM
    {
        public ushort usDstDContackId;
        public byte ucCallMode;
        public byte ucCallType;
        public byte ucPresetSmsId;
        public byte[] ucReserve;
    }
}

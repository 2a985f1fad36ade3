namespace DM037_V2.Model
{
    /// <summary>
    /// Cluster key functions (CPS_DB_ID_CS_BUTTON), one record of Size bytes: the knob lock, a
    /// reserved byte, then the short and long press function of the orange, F1, F2, up arrow,
    /// down arrow, confirm, backward, dial and handoff keys.
    /// </summary>
    public sealed class CS_DBT_BUTTON
    {
        public const int Size = 20;

        public byte ucDefKnobLock;
        public byte ucReserved_2_1;
        public byte ucOrangeKeyShortPress;
        public byte ucOrangeKeyLongPress;
        public byte ucF1ShortPress;
        public byte ucF1LongPress;
        public byte ucF2ShortPress;
        public byte ucF2LongPress;
        public byte ucUpArrowKeyShortPress;
        public byte ucUpArrowKeyLongPress;
        public byte ucDownArrowKeyShortPress;
        public byte ucDownArrowKeyLongPress;
        public byte ucConfirmKeyShortPress;
        public byte ucConfirmKeyLongPress;
        public byte ucBackwardKeyShortPress;
        public byte ucBackwardKeyLongPress;
        public byte ucDialKeyShortPress;
        public byte ucDialKeyLongPress;
        public byte ucHandoffKeyShortPress;
        public byte ucHandoffKeyLongPress;

        public byte[] ToBytes()
        {
            return new byte[]
            {
                ucDefKnobLock, ucReserved_2_1,
                ucOrangeKeyShortPress, ucOrangeKeyLongPress,
                ucF1ShortPress, ucF1LongPress,
                ucF2ShortPress, ucF2LongPress,
                ucUpArrowKeyShortPress, ucUpArrowKeyLongPress,
                ucDownArrowKeyShortPress, ucDownArrowKeyLongPress,
                ucConfirmKeyShortPress, ucConfirmKeyLongPress,
                ucBackwardKeyShortPress, ucBackwardKeyLongPress,
                ucDialKeyShortPress, ucDialKeyLongPress,
                ucHandoffKeyShortPress, ucHandoffKeyLongPress
            };
        }

        /// <summary>
        /// Fills this record from the table data; false when the data is shorter than a record.
        /// </summary>
        public bool ToModel(byte[] data)
        {
            if (data == null || data.Length < Size)
            {
                return false;
            }
            ucDefKnobLock = data[0];
            ucReserved_2_1 = data[1];
            ucOrangeKeyShortPress = data[2];
            ucOrangeKeyLongPress = data[3];
            ucF1ShortPress = data[4];
            ucF1LongPress = data[5];
            ucF2ShortPress = data[6];
            ucF2LongPress = data[7];
            ucUpArrowKeyShortPress = data[8];
            ucUpArrowKeyLongPress = data[9];
            ucDownArrowKeyShortPress = data[10];
            ucDownArrowKeyLongPress = data[11];
            ucConfirmKeyShortPress = data[12];
            ucConfirmKeyLongPress = data[13];
            ucBackwardKeyShortPress = data[14];
            ucBackwardKeyLongPress = data[15];
            ucDialKeyShortPress = data[16];
            ucDialKeyLongPress = data[17];
            ucHandoffKeyShortPress = data[18];
            ucHandoffKeyLongPress = data[19];
            return true;
        }
    }
}

namespace DM037_V2.Model
{
    /// <summary>
    /// Menu visibility of the radio (CPS_DB_ID_MENU): whole-byte group flags and the bit-field
    /// bytes of their items, 32 bytes in the plain layout and 28 in the cluster one.
    /// </summary>
    public struct DBT_MENU
    {
        public byte usMenuHoldTime;
        public byte ucSettingVisible;
        public MenuPart1 menuPart1;
        public MenuPart2 menuPart2;
        /// <summary>
        /// A second MenuPart2 value, separate from menuPart2. Reading a byte into one leaves the
        /// other unchanged.
        /// </summary>
        public MenuPart2 menuPart22;
        public MenuPart3 menuPart3;
        public MenuPart4 menuPart4;
        public MenuPart5 menuPart5;
        /// <summary>
        /// A second MenuPart5 value, separate from menuPart5, with its own copy of every field.
        /// </summary>
        public MenuPart5 menuPart52;
        public byte ucZoneVisible;
        public MenuPart6 menuPart6;
        public MenuPart7 menuPart7;
        public byte ucAccessory;
        public MenuPart8 menuPart8;
        public MenuPart9 menuPart9;
        public MenuPart10 menuPart10;
        public byte ucContactVisible;
        public byte ucFrequentContactVisible;
        public MenuPart11 menuPart11;
        public byte ucContactListVisible;
        public MenuPart12 menuPart12;
        public byte ucContactAddVisible;
        public MenuPart13 menuPart13;
        public MenuPart14 menuPart14;
        public MenuPart15 menuPart15;
        public MenuPart16 menuPart16;
        public byte uc2ToneContactVisible;
        public MenuPart17 menuPart17;
        public byte uc5ToneContactVisible;
        public MenuPart18 menuPart18;
        /// <summary>
        /// A whole byte like the other group flags, whereas ucModeSelectVisible is a bool.
        /// </summary>
        public byte ubEncryptVisible;
        public MenuPart19 menuPart19;
        public MenuPart20 menuPart20;
        public MenuPart21 menuPart21;
        public MenuPart25 menuPart25;
        public bool ucModeSelectVisible;
        public byte ucReserve;
    }
}

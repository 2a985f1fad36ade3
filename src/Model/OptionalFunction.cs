namespace DM037_V2.Model
{
    /// <summary>
    /// The option functions a radio was sold with (GPS, Bluetooth, mPower). CodeNumber is the
    /// option byte of the product info (ucnDeviceInfo[7]); Code is its text, whose first
    /// character RadioProgrammer compares between a file and a radio.
    /// </summary>
    public sealed class OptionalFunction
    {
        public int CodeNumber;
        public string Code;
        public string Description;
        public bool GPSFunction;
        public bool BluetoothFunction;
        public bool MPowerFunction;

        public OptionalFunction(int codeNumber, string description, bool gpsFunction, bool bluetoothFunction, bool mPowerFunction)
        {
            CodeNumber = codeNumber;
            Code = codeNumber.ToString();
            Description = description;
            GPSFunction = gpsFunction;
            BluetoothFunction = bluetoothFunction;
            MPowerFunction = mPowerFunction;
        }
    }
}

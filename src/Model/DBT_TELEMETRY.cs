using System;

namespace DM037_V2.Model
{
    /// <summary>
    /// Telemetry table of the radio: nine fixed entries of 44 bytes.
    /// </summary>
    public class DBT_TELEMETRY
    {
        public DBT_TELEMETRY_ELEMENT[] Telemetrys;
    }

    /// <summary>
    /// One telemetry entry, 44 bytes: feature (1), action (1), description (34, UTF-16), pulse
    /// time (2), digital call (2), target VIO (1), quick text (1), reserved (2).
    /// </summary>
    public class DBT_TELEMETRY_ELEMENT
    {
        public const int Size = 44;
        public const int DescriptionSize = 34;

        public byte ucFeature;
        public byte ucAction;
        public byte[] strDescription;
        public ushort usPulseTime;
        public ushort usDigitalCall;
        public byte ucTargetVio;
        public byte ucQuickText;
        public byte[] ucReserve;

        public byte[] ToByteArray()
        {
            byte[] buff = new byte[Size];
            buff[0] = ucFeature;
            buff[1] = ucAction;
            if (strDescription != null)
            {
                Array.Copy(strDescription, 0, buff, 2, Math.Min(strDescription.Length, DescriptionSize));
            }
            BitConverter.GetBytes(usPulseTime).CopyTo(buff, 36);
            BitConverter.GetBytes(usDigitalCall).CopyTo(buff, 38);
            buff[40] = ucTargetVio;
            buff[41] = ucQuickText;
            if (ucReserve != null)
            {
                Array.Copy(ucReserve, 0, buff, 42, Math.Min(ucReserve.Length, 2));
            }
            return buff;
        }

        /// <summary>
        /// Returns a new entry read from one 44-byte item; this instance is left unchanged, so
        /// one converter can read every entry of the table.
        /// </summary>
        public DBT_TELEMETRY_ELEMENT ToModel(byte[] data)
        {
            DBT_TELEMETRY_ELEMENT element = new DBT_TELEMETRY_ELEMENT();
            element.ucFeature = data[0];
            element.ucAction = data[1];
            element.strDescription = new byte[DescriptionSize];
            Array.Copy(data, 2, element.strDescription, 0, DescriptionSize);
            element.usPulseTime = BitConverter.ToUInt16(data, 36);
            element.usDigitalCall = BitConverter.ToUInt16(data, 38);
            element.ucTargetVio = data[40];
            element.ucQuickText = data[41];
            element.ucReserve = new byte[2];
            Array.Copy(data, 42, element.ucReserve, 0, 2);
            return element;
        }
    }
}

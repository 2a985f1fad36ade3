using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DM037_V2.Model
{
    /// <summary>
    /// One RF parameter table read with CC_IND_RF_PARA_OPER: its id and its 12-byte items.
    /// </summary>
    public class DBT_RF_DATA_DT
    {
        public byte ucTableId;
        public byte ucSubItemCnt;
        public IList<CCP_DB_RF_PARA_DT> lstRMPara;
    }

    /// <summary>
    /// One RF parameter: receive and transmit frequency and the calibrated value.
    /// </summary>
    public class CCP_DB_RF_PARA_DT
    {
        public uint ulRxFreq;
        public uint ulTxFreq;
        public ushort usParaValue;
    }

    /// <summary>
    /// One FM sweep parameter, an 8-byte table item: frequency, value and 2 spare bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
    public struct FM_PARA_T
    {
        public uint ulFreq;
        public ushort usParaValue;
    }

    /// <summary>
    /// Body of CC_IND_RF_TX_CONTROL: the frequency in Hz, the channel id and the transmit state.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RF_TX_CONTROL
    {
        public uint ucFrequency;
        public byte ucID;
        public byte ucState;
    }

    /// <summary>
    /// Parameter of CC_IND_RESTORE_RF_DATA; it has no fields and is sent as 4 zero bytes.
    /// </summary>
    public struct CCP_IND_SAVE_RF_DATA
    {
    }

    /// <summary>
    /// Parameter of CC_IND_RESTORE_FACTORY_DATA; it has no fields and is sent as 4 zero bytes.
    /// </summary>
    public struct CCP_IND_RESTORE_FACTORY_DATA
    {
    }
}

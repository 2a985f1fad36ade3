namespace DM037_V2.Model
{
    /// <summary>
    /// A CPS command frame: prefix 0xA55A, CRC, command, encryption mode, parameter length, then
    /// the parameter block.
    /// </summary>
    public class DBT_COMMCMD
    {
        public ushort usFramePrefix;
        public ushort usCrcResult;
        public byte ucCpsCmd;
        public byte ucEncyptMode;
        public ushort usParaLen;
        public byte[] ucnPara;
    }

    /// <summary>
    /// A table operation (the parameter of CC_IND_DB_OPER): table id, operation, item count, item
    /// size, index of the first item, then the items.
    /// </summary>
    public class DBT_COMMData
    {
        public byte ucTableId;
        public byte ucOptType;
        public ushort usItemTotalNum;
        public ushort usItemSize;
        public ushort usCurItemStartIndex;
        public byte[] ucnData;
    }
}

/// <summary>
/// The numbered constants of the radio link and of the editors: table ids, command codes, work
/// modes and the small selector enums. The table ids follow the numeric switch cases of
/// RadioDataBuilder, which serialises each table under the same number that RadioProgrammer
/// parses it by name.
/// </summary>
public static class RadioEnums
{
    /// <summary>
    /// Table ids of radios without cluster, high version or version 2.50 numbering. Ids 1 to 24
    /// are shared by every numbering except the cluster one; ReadPowerOnFlag reads 5 as the
    /// general settings. Above 24 the tables follow HighModelDataId without the two extra key
    /// tables, so TEL, the last one, is 42, the MaxCPSID of the models that use this numbering.
    /// </summary>
    public enum DataId
    {
        CPS_DB_ID_NONE = 0,
        CPS_DB_ID_PI = 1,
        CPS_DB_ID_II = 2,
        CPS_DB_ID_R_PK = 3,
        CPS_DB_ID_W_PK = 4,
        CPS_DB_ID_GS = 5,
        CPS_DB_ID_UI = 6,
        CPS_DB_ID_BS = 7,
        CPS_DB_ID_MENU = 8,
        CPS_DB_ID_GPS = 9,
        CPS_DB_ID_BLUETOOTH = 10,
        CPS_DB_ID_PS = 11,
        CPS_DB_ID_GPIO = 12,
        CPS_DB_ID_RC = 13,
        CPS_DB_ID_PD = 14,
        CPS_DB_ID_LW = 15,
        CPS_DB_ID_DAL = 16,
        CPS_DB_ID_AAL = 17,
        CPS_DB_ID_SCAN = 18,
        CPS_DB_ID_SL = 19,
        CPS_DB_ID_ROAM = 20,
        CPS_DB_ID_RL = 21,
        CPS_DB_ID_DB = 22,
        CPS_DB_ID_DE = 23,
        CPS_DB_ID_DEL = 24,
        CPS_DB_ID_CG = 25,
        CPS_DB_ID_CL = 26,
        CPS_DB_ID_RXGL = 27,
        CPS_DB_ID_PML = 28,
        CPS_DB_ID_TTS = 29,
        CPS_DB_ID_TTCL = 30,
        CPS_DB_ID_TTF = 31,
        CPS_DB_ID_FTSS = 32,
        CPS_DB_ID_FTCS = 33,
        CPS_DB_ID_FTCM = 34,
        CPS_DB_ID_FTDD = 35,
        CPS_DB_ID_FTAA = 36,
        CPS_DB_ID_FTS = 37,
        CPS_DB_ID_FTCL = 38,
        CPS_DB_ID_FTF = 39,
        CPS_DB_ID_ZL = 40,
        CPS_DB_ID_CHL = 41,
        CPS_DB_ID_TEL = 42
    }

    /// <summary>
    /// Table ids of version 2.50 radios, as RadioDataBuilder.ReadModelData numbers them (1 to 43).
    /// </summary>
    public enum ModelDataId
    {
        CPS_DB_ID_PI = 1,
        CPS_DB_ID_II = 2,
        CPS_DB_ID_R_PK = 3,
        CPS_DB_ID_GS = 5,
        CPS_DB_ID_UI = 6,
        CPS_DB_ID_BS = 7,
        CPS_DB_ID_MENU = 8,
        CPS_DB_ID_GPS = 9,
        CPS_DB_ID_BLUETOOTH = 10,
        CPS_DB_ID_GPIO = 12,
        CPS_DB_ID_RC = 13,
        CPS_DB_ID_LW = 15,
        CPS_DB_ID_DAL = 16,
        CPS_DB_ID_AAL = 17,
        CPS_DB_ID_SCAN = 18,
        CPS_DB_ID_SL = 19,
        CPS_DB_ID_ROAM = 20,
        CPS_DB_ID_RL = 21,
        CPS_DB_ID_DB = 22,
        CPS_DB_ID_DE = 23,
        CPS_DB_ID_DEL = 24,
        CPS_DB_ID_DEL_ALT = 25,
        CPS_DB_ID_DEL_EXT = 26,
        CPS_DB_ID_CG = 27,
        CPS_DB_ID_CL = 28,
        CPS_DB_ID_RXGL = 29,
        CPS_DB_ID_PML = 30,
        CPS_DB_ID_TTS = 31,
        CPS_DB_ID_TTCL = 32,
        CPS_DB_ID_TTF = 33,
        CPS_DB_ID_FTCS = 35,
        CPS_DB_ID_FTCM = 36,
        CPS_DB_ID_FTDD = 37,
        CPS_DB_ID_FTAA = 38,
        CPS_DB_ID_FTS = 39,
        CPS_DB_ID_FTCL = 40,
        CPS_DB_ID_FTF = 41,
        CPS_DB_ID_ZL = 42,
        CPS_DB_ID_CHL = 43
    }

    /// <summary>
    /// Table ids above 24 of high version radios, as RadioDataBuilder.ReadHighDataBlock numbers
    /// them (25 to 46).
    /// </summary>
    public enum HighModelDataId
    {
        CPS_DB_ID_DEL_ALT = 25,
        CPS_DB_ID_DEL_EXT = 26,
        CPS_DB_ID_CG = 27,
        CPS_DB_ID_CL = 28,
        CPS_DB_ID_RXGL = 29,
        CPS_DB_ID_PML = 30,
        CPS_DB_ID_TTS = 31,
        CPS_DB_ID_TTCL = 32,
        CPS_DB_ID_TTF = 33,
        CPS_DB_ID_FTSS = 34,
        CPS_DB_ID_FTCS = 35,
        CPS_DB_ID_FTCM = 36,
        CPS_DB_ID_FTDD = 37,
        CPS_DB_ID_FTAA = 38,
        CPS_DB_ID_FTS = 39,
        CPS_DB_ID_FTCL = 40,
        CPS_DB_ID_FTF = 41,
        CPS_DB_ID_ZL = 42,
        CPS_DB_ID_CHL = 43,
        CPS_DB_ID_TEL = 44,
        CPS_DB_ID_VIRTUAL_CLUSTER = 45,
        CPS_DB_ID_SITE_INFO = 46
    }

    /// <summary>
    /// Table ids of cluster radios, as RadioDataBuilder.ReadExtendedData numbers them (5 to 48);
    /// ids 1 to 4 keep the DataId meaning.
    /// </summary>
    public enum ExtendedDataId
    {
        CPS_DB_ID_GS = 5,
        CPS_DB_ID_UI = 6,
        CPS_DB_ID_WORK_ALONE = 7,
        CPS_DB_ID_GPIO = 8,
        CPS_DB_ID_GPS = 9,
        CPS_DB_ID_BLUETOOTH = 10,
        CPS_DB_ID_NS_GS = 11,
        CPS_DB_ID_CS_VOICE = 12,
        CPS_DB_ID_BUTTON = 13,
        CPS_DB_ID_NS_ONECALL = 14,
        CPS_DB_ID_MENU = 15,
        CPS_DB_ID_DAL = 16,
        CPS_DB_ID_AAL = 17,
        CPS_DB_ID_SCAN = 18,
        CPS_DB_ID_SL = 19,
        CPS_DB_ID_DB = 20,
        CPS_DB_ID_DE = 21,
        CPS_DB_ID_DEL = 22,
        CPS_DB_ID_DEL_ALT = 23,
        CPS_DB_ID_DEL_EXT = 24,
        CPS_DB_ID_CL = 25,
        CPS_DB_ID_RXGL = 26,
        CPS_DB_ID_PML = 27,
        CPS_DB_ID_ZL = 28,
        CPS_DB_ID_CHL = 29,
        CPS_DB_ID_CS_VOICE_EXT = 30,
        CPS_DB_ID_CS_BUTTON = 31,
        CPS_DB_ID_CS_ONECALL = 32,
        CPS_DB_ID_CS_MENU = 33,
        CPS_DB_ID_CS_ALARM = 34,
        CPS_DB_ID_CS_NET = 35,
        CPS_DB_ID_CS_SCAN = 36,
        CPS_DB_ID_CS_FIXED_CH_LIST = 37,
        CPS_DB_ID_CS_FLEX_CH_LIST = 38,
        CPS_DB_ID_CS_DMR_ENCRYPT_KEY = 39,
        CPS_DB_ID_CS_DMR_KEY = 40,
        CPS_DB_ID_CS_DMR_ARC4_KEY = 41,
        CPS_DB_ID_CS_DMR_AES_KEY = 42,
        CPS_DB_ID_CS_GS = 43,
        CPS_DB_ID_CS_DMRCONTACT_LIST = 44,
        CPS_DB_ID_CS_GROUP = 45,
        CPS_DB_ID_CS_GROUP_LIST = 46,
        CPS_DB_ID_CS_SMS = 47,
        CPS_DB_ID_CS_STATUS = 48
    }

    /// <summary>
    /// Command byte of a frame (frame[4]). WriteRfData takes 129 with a zero status as the common
    /// result, so CC_RSP_COMMON is 0x81; it also takes 131 (0x83), the reply to RF_PARA_OPER, which
    /// fits replies being the request code with bit 7 set. The other request numbers are not
    /// shown: they are numbered in a row from 1, below 0x80.
    /// </summary>
    public enum CommandCode
    {
        CC_NONE = 0x00,
        CC_IND_SET_WORK_MODE = 0x01,
        CC_IND_DB_OPER = 0x02,
        CC_IND_RF_PARA_OPER = 0x03,
        CC_IND_UI_INFO_DATA = 0x04,
        CC_IND_SIGNATURE_VERIFY = 0x05,
        CC_IND_RF_TX_CONTROL = 0x06,
        CC_IND_DEVICE_REBOOT = 0x07,
        CC_IND_RESTORE_RF_DATA = 0x08,
        CC_IND_RESTORE_FACTORY_DATA = 0x09,
        CC_IND_READ_FILE = 0x0A,
        CC_IND_READ_FILE_BLOCK = 0x0B,
        CC_IND_WRITE_FILE = 0x0C,
        CC_IND_WRITE_FILE_BLOCK = 0x0D,
        /// <summary>
        /// The number of request codes; RadioProgrammer starts its reply variables with it.
        /// </summary>
        CC_IND_CMD_NUM = 0x0E,
        CC_RSP_COMMON = 0x81,
        CC_RSP_UI_INFO_DATA = 0x84
    }

    /// <summary>
    /// Which function list a key's combo offers. ContactListBuilder tells 0 and 1 apart (each
    /// keeps one of a pair of items, RemoveByMode) and handles 2 and 3 alike: taken as the orange
    /// key's short and long press and the programmable keys' short and long press. The panel keys
    /// take the next number.
    /// </summary>
    public enum KeyFunction
    {
        OrangeKeyShortPress = 0,
        OrangeKeyLongPress = 1,
        ProgrammableKeyShortPress = 2,
        ProgrammableKeyLongPress = 3,
        PanelKey = 4
    }

    /// <summary>
    /// DMR call type of a contact: the type field of an encoded call id, with AllCall the all-call
    /// id 0xFFFFFF. The builders search free numbers among contacts of the type they create: the
    /// group builder among type 2, the private one among type 1, which ContactListControl lists
    /// and adds to. Add and Group (a new default contact) are group contacts. Sort asks for the
    /// individual contacts.
    /// </summary>
    public enum ContactAction
    {
        AllCall = 0,
        PrivateCall = 1,
        GroupCall = 2,
        Sort = 3,
        Call_Type_AllCall = AllCall,
        Call_Type_Group = GroupCall,
        Call_Type_Private = PrivateCall,
        Group = GroupCall,
        Add = GroupCall
    }

    /// <summary>
    /// Cluster call mode (CS_DBT_GS.ucCallMode). Mode 2 numbers calls 328 20..65 200..899, which
    /// is the handset and group scheme of CallSettingsPanel and ContactManager; mode 3 accepts any
    /// number, the modular range 1..14009999.
    /// </summary>
    public enum CallMode
    {
        Handset = 2,
        Modular = 3,
        Call_Type_Group = Handset,
        Call_Type_All = Modular
    }

    /// <summary>
    /// DMR call mode (DBT_DMR_BASIC.ucCallMode: 0 radio only, 1 DMR/RSI, 2 RSI). The numbers are
    /// checked in the digital mode; taken as 1, the first mode with digital contacts.
    /// </summary>
    public enum CallMode2
    {
        Dmr_Contact_Digital = 1
    }

    /// <summary>
    /// Which list ModelCatalog builds (no number shown; chosen in declaration order).
    /// </summary>
    public enum ListKind
    {
        Standard = 0,
        TwoTone = 1
    }

    /// <summary>
    /// The mode byte of CC_IND_SET_WORK_MODE (no number shown; chosen in a row from 0).
    /// </summary>
    public enum WorkMode
    {
        Normal = 0,
        Connect = 1,
        Program = 2,
        Backup = 3,
        Restore = 4,
        ReadFile = 5,
        WriteFile = 6
    }

    /// <summary>
    /// What a scan list editor is doing (no number shown; chosen in a row from 0).
    /// </summary>
    public enum ScanMode
    {
        ADD = 0,
        MODIFY = 1,
        VIEW = 2
    }

    /// <summary>
    /// The mode argument of RadioProgrammer.ProgramDevice, which the method does not read.
    /// </summary>
    public enum ProgramMode
    {
    }

    /// <summary>
    /// Operation of a table query (DBT_COMMData.ucOptType). The radio answers a clear with
    /// operation 2 and a count with operation 3 (RadioProgrammer.ClearTable, ReadItemCount).
    /// </summary>
    public enum OptionType
    {
        Clear = 2,
        QueryCount = 3
    }

    /// <summary>
    /// Which key table ChannelListBuilder lists: the entries, the alternates or the extras, as the
    /// key types 0, 1 and 2 of CallSettingsPanel.
    /// </summary>
    public enum EncryptionMode
    {
        all = 0,
        csm = 1,
        cai = 2
    }

    /// <summary>
    /// Channel type stored in DBT_CHANNEL.ucChType. MainForm3 passes 0 where MainForm2 passes New.
    /// </summary>
    public enum ChannelType
    {
        New = 0
    }

    /// <summary>
    /// Fixed or flex cluster channel list (no number shown; chosen in declaration order).
    /// </summary>
    public enum ChannelKind
    {
        Fixed = 0,
        Flex = 1,
        FIXED = Fixed
    }

    /// <summary>
    /// What ContactImportForm imports. MainForm2 and MainForm3 name the same imports differently
    /// (RxGroup and RxGroupList, ZoneChannel and Channel); no number is shown.
    /// </summary>
    public enum ImportMode
    {
        DmrContact = 0,
        RxGroup = 1,
        Channel = 2,
        RxGroupList = RxGroup,
        ZoneChannel = Channel
    }
}

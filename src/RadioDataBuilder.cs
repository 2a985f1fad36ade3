/*
 * Turns the radio configuration held in a RadioDataStore into byte buffers, one table at a time
 * and, for list tables, one item at a time, and builds the command frames that carry them. The
 * Build*Command methods fill a DBT_COMMData header with the table id, operation type, item count,
 * item size, start index and payload, and pass it to RadioConfigSerializer.CommDataBytes.
 * ReadDataByTableId picks one of four table-id schemes from the radio model's flags (IsVer250
 * first, then HasCluster, then an id above 24 combined with HightVer) and delegates to
 * ReadModelData, ReadExtendedData, ReadHighDataBlock, ReadPresetData or its own switch. List
 * tables write the list length into the ref count argument and serialize only the item at index,
 * while single-record tables leave count untouched. Two helpers build id/name pair lists from the
 * channels and digital contacts.
 */
using DM037_V2.Model;
using System.Collections.Generic;

/// <summary>
/// Holds no per-radio state of its own: every read takes the RadioDataStore as an argument, so one
/// builder can serve any store, and results depend only on the store and the arguments passed in.
/// </summary>
public sealed class RadioDataBuilder
{
    /// <summary>
    /// Consulted for the IsDxeDxdOrDxfModel flag passed to MenuBytes and for StripInvalidChars when
    /// contact names are listed.
    /// </summary>
    private ModelCatalog modelCatalog = new ModelCatalog();
    /// <summary>
    /// Rebuilds the preset SMS list (CollectPresets) and the cluster SMS list (CollectSmsList) from
    /// the store on every read of those tables, so each call re-collects the whole list even though
    /// only one item is serialized.
    /// </summary>
    private SmsDataHelper smsDataHelper = new SmsDataHelper();
    /// <summary>
    /// Does every byte-level encoding here; this class only decides which serializer method and
    /// which layout flags to use for a given table id and radio model.
    /// </summary>
    private RadioConfigSerializer serializer = new RadioConfigSerializer();

    /// <summary>
    /// Builds a header-only request: item count, item size and start index are all zero, and the
    /// operation type is the enum value narrowed to a byte, so an enum value of 256 or more would
    /// lose its high bits.
    /// </summary>
    public byte[] BuildQueryCommand(byte tableId, RadioEnums.OptionType optionType)
    {
        DBT_COMMData commData = new DBT_COMMData {
            ucTableId = tableId,
            ucOptType = (byte) optionType,
            usItemTotalNum = 0,
            usItemSize = 0,
            usCurItemStartIndex = 0
        };
        // A fresh 4-byte array is attached as the payload; C# initializes it to zero, so the frame
        // always carries four zero bytes after the header fields.
        byte[] data = new byte[4];
        commData.ucnData = data;
        // The serializer turns the filled header, payload included, into the bytes returned to the
        // caller.
        return this.serializer.CommDataBytes(commData);
    }

    /// <summary>
    /// Chooses the operation type from the radio generation and the table, then narrows the counts
    /// to ushort. Ver250 radios use the legacy-table test; all others use IsTableSupported with
    /// highVersion and isR7F. A table that passes its test gets type 1, any other gets type 3. For
    /// example, on a Ver250 radio a table for which IsLegacyTable returns false is sent as type 3,
    /// whatever highVersion and isR7F say. Returns null when data is null, so callers must check
    /// before sending.
    /// </summary>
    public byte[] BuildWriteCommand(byte tableId, int totalNum, int startIndex, int itemSize, byte[] data, bool highVersion, bool isR7F, bool isVer250)
    {
        byte[] buffer = null;
        DBT_COMMData commData = new DBT_COMMData {
            ucTableId = tableId
        };
        // A new RadioProgrammer is created on each call only to ask whether the table is legacy or
        // supported; no state from it is kept.
        RadioProgrammer programmer = new RadioProgrammer();
        // The Ver250 test comes first, so highVersion and isR7F have no effect on the operation
        // type when isVer250 is true.
        if (isVer250)
        {
            // The byte table id is cast to ModelDataId without validation; an id with no matching
            // enum member is still passed through as its raw number.
            if (programmer.IsLegacyTable((RadioEnums.ModelDataId) tableId))
            {
                commData.ucOptType = 1;
            }
            else
            {
                commData.ucOptType = 3;
            }
        }
        else if (programmer.IsTableSupported(tableId, highVersion, isR7F))
        {
            commData.ucOptType = 1;
        }
        else
        {
            commData.ucOptType = 3;
        }
        // The int arguments are narrowed with unchecked casts, so values outside 0 to 65535 wrap:
        // a totalNum of 70000 is sent as 4464 (70000 minus 65536) and a negative start index of -1
        // becomes 65535.
        commData.usItemTotalNum = (ushort) totalNum;
        commData.usItemSize = (ushort) itemSize;
        commData.usCurItemStartIndex = (ushort) startIndex;
        // The frame is serialized only when a payload exists; with a null payload buffer stays
        // null and that is what the method returns.
        if (data != null)
        {
            commData.ucnData = data;
            buffer = this.serializer.CommDataBytes(commData);
        }
        else
        {
            commData.ucnData = data;
        }
        // Either the serialized frame or null when no payload was given.
        return buffer;
    }

    /// <summary>
    /// Always uses operation type 4 and skips the table-support checks done in BuildWriteCommand;
    /// the same unchecked ushort narrowing applies to totalNum, itemSize and startIndex, and data
    /// is attached exactly as given.
    /// </summary>
    public byte[] BuildProgramWriteCommand(byte tableId, int totalNum, int startIndex, int itemSize, byte[] data)
    {
        DBT_COMMData commData = new DBT_COMMData {
            ucTableId = tableId,
            ucOptType = 4,
            usItemTotalNum = (ushort) totalNum,
            usItemSize = (ushort) itemSize,
            usCurItemStartIndex = (ushort) startIndex,
            ucnData = data
        };
        // Unlike BuildWriteCommand there is no null test on data here; whatever CommDataBytes
        // produces for the header is returned directly.
        return this.serializer.CommDataBytes(commData);
    }

    /// <summary>
    /// Entry point for reading one table, or one item of a list table, out of the store. The order
    /// of tests decides which numbering scheme applies: Ver250 radios go to ReadModelData
    /// regardless of the other flags; cluster radios serve ids 1, 2 and 4 here and send every other
    /// id to ReadExtendedData; other radios with an id above 24 go to ReadHighDataBlock when
    /// HightVer is set and to ReadPresetData otherwise; ids up to 24 use the DataId switch below.
    /// For list tables count receives the list length.
    /// </summary>
    public byte[] ReadDataByTableId(byte tableId, RadioDataStore dataStore, int index, ref int count)
    {
        byte[] buffer = null;
        // This branch sits outside the try block, but ReadModelData catches its own exceptions, so
        // both paths return null instead of throwing on a failed read.
        if (dataStore.GetRadioModel().IsVer250)
        {
            return this.ReadModelData((RadioEnums.ModelDataId) tableId, dataStore, index, ref count);
        }
        try
        {
            // On cluster radios the identity table uses the extended identity layout, unlike the
            // non-cluster path that calls IdentityInfoBytes; id 3 and every id outside 1, 2 and 4
            // fall into ReadExtendedData, which has its own numbering.
            if (dataStore.GetRadioModel().HasCluster)
            {
                switch (tableId)
                {
                    case 1:
                        return this.serializer.ProductInfoBytes(dataStore.GetProductInfo());

                    case 2:
                        return this.serializer.IdentityInfoExtendedBytes(dataStore.GetIdentityInfo());

                    case 4:
                        // The program key is returned as the same array held in the store's
                        // program key record, not through the serializer, so a caller that writes
                        // into the returned buffer changes that record's array.
                        return dataStore.GetProgramKey().ucnProgramKey;

                    default:
                        return this.ReadExtendedData((RadioEnums.ExtendedDataId) tableId, dataStore, index, ref count);
                }
            }
            // Ids above 24 name different tables depending on HightVer: for example id 27 on a
            // HightVer radio reaches ReadHighDataBlock, where it serializes the DCG list, while on
            // other radios it is cast to DataId and looked up in ReadPresetData.
            if (tableId > 24)
            {
                if (dataStore.GetRadioModel().HightVer)
                {
                    return this.ReadHighDataBlock((RadioEnums.HighModelDataId) tableId, dataStore, index, ref count);
                }
                return this.ReadPresetData((RadioEnums.DataId) tableId, dataStore, index, ref count);
            }
            // Ids from 0 to 24 on non-Ver250, non-cluster radios are read through the DataId enum;
            // single-record tables set only buffer, list tables also set count.
            switch ((RadioEnums.DataId) tableId)
            {
                case RadioEnums.DataId.CPS_DB_ID_PI:
                    buffer = this.serializer.ProductInfoBytes(dataStore.GetProductInfo());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_II:
                    buffer = this.serializer.IdentityInfoBytes(dataStore.GetIdentityInfo());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_W_PK:
                    buffer = dataStore.GetProgramKey().ucnProgramKey;
                    break;

                case RadioEnums.DataId.CPS_DB_ID_GS:
                    // The general-settings layout is selected by the model function's DataAdv flag
                    // rather than by the radio version flags.
                    buffer = this.serializer.GsSettingsBytesSelect(dataStore.GetGeneralSettings(), dataStore.GetRadioModel().ModelFunction.GeneralSetting.DataAdv);
                    break;

                case RadioEnums.DataId.CPS_DB_ID_UI:
                    // The UI prompt profile layout is used when either HightVer or IsR7F is set;
                    // only when both are false is the plain layout produced.
                    buffer = this.serializer.UiPromptBytesWithProfile(dataStore.GetUiPrompts(), dataStore.GetRadioModel().HightVer || dataStore.GetRadioModel().IsR7F);
                    break;

                case RadioEnums.DataId.CPS_DB_ID_BS:
                    buffer = this.serializer.ButtonBytesSelect(dataStore.GetButtonSettings(), dataStore.GetRadioModel().HightVer);
                    break;

                case RadioEnums.DataId.CPS_DB_ID_MENU:
                    // The menu layout depends on four model traits at once, including the catalog
                    // test on the model code, so adding a model variant may require updating
                    // ModelCatalog as well as this call.
                    buffer = this.serializer.MenuBytes(dataStore.GetMenuSettings(), dataStore.GetRadioModel().HightVer, dataStore.GetRadioModel().IsR7F, dataStore.GetRadioModel().IsVer250, this.modelCatalog.IsDxeDxdOrDxfModel(dataStore.GetRadioModel().ModelCode));
                    break;

                case RadioEnums.DataId.CPS_DB_ID_GPS:
                    // HightVer radios get the compact GPS layout and other radios reaching this
                    // switch get the full GPS layout; the two differ in the serializer method
                    // called, not just in a flag.
                    if (dataStore.GetRadioModel().HightVer || dataStore.GetRadioModel().IsVer250)
                    {
                        buffer = this.serializer.GpsCompactBytes(dataStore.GetGpsSettings());
                    }
                    else
                    {
                        buffer = this.serializer.GpsBytes(dataStore.GetGpsSettings());
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_BLUETOOTH:
                    // The same table id carries different data by version: Bluetooth settings on
                    // HightVer radios, the patrol-system record on older ones, encoded exactly as
                    // the CPS_DB_ID_PS case encodes it.
                    if (dataStore.GetRadioModel().HightVer)
                    {
                        buffer = this.serializer.BluetoothBytes(dataStore.GetBluetoothSettings());
                    }
                    else
                    {
                        buffer = this.serializer.PatrolSysBytes(dataStore.GetPatrolSystem());
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_PS:
                    buffer = this.serializer.PatrolSysBytes(dataStore.GetPatrolSystem());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_GPIO:
                    buffer = this.serializer.GpioBytes(dataStore.GetGpioSettings());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_RC:
                    buffer = this.serializer.TelemetryBytes(dataStore.GetTelemetry());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_LW:
                    buffer = this.serializer.WorkAloneBytes(dataStore.GetWorkAlone());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_DAL:
                    // List-table pattern used throughout: count is written first, then the item at
                    // index is serialized only when the list is non-empty. With an empty list
                    // count becomes 0 and the buffer stays null; if the item read throws, the
                    // catch below returns null while count still holds the length already written.
                    count = dataStore.GetDigitalAlarms().Count;
                    if (dataStore.GetDigitalAlarms().Count > 0)
                    {
                        // index is not range-checked here; it must be between 0 and count minus 1
                        // for a buffer to come back.
                        buffer = this.serializer.DataAlarmBytes(dataStore.GetDigitalAlarms()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_AAL:
                    count = dataStore.GetAnalogAlarms().Count;
                    if (dataStore.GetAnalogAlarms().Count > 0)
                    {
                        buffer = this.serializer.AnalogAlarmBytes(dataStore.GetAnalogAlarms()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_SCAN:
                    buffer = this.serializer.ScanBasicBytes(dataStore.GetScanBasic());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_SL:
                    count = dataStore.GetScans().Count;
                    if (dataStore.GetScans().Count > 0)
                    {
                        buffer = this.serializer.ScanBytes(dataStore.GetScans()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_ROAM:
                    buffer = this.serializer.RoamBasicBytes(dataStore.GetRoamBasic());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_RL:
                    count = dataStore.GetRoams().Count;
                    if (dataStore.GetRoams().Count > 0)
                    {
                        buffer = this.serializer.RoamBytes(dataStore.GetRoams()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_DB:
                    buffer = this.serializer.DmrBasicBytes(dataStore.GetDmrBasic());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_DE:
                    buffer = this.serializer.DmrEncryptKeyBytes(dataStore.GetDmrEncryptKey());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_DEL:
                    count = dataStore.GetDmrEncryptKeyEntries().Count;
                    if (count > 0)
                    {
                        // Encryption key entries encode themselves, with the layout chosen by
                        // HightVer; since ids up to 24 only reach this switch when the radio is
                        // not Ver250, the flag reflects the non-Ver250 high-version layout.
                        buffer = dataStore.GetDmrEncryptKeyEntries()[index].ToByteArray(dataStore.GetRadioModel().HightVer);
                    }
                    break;

                // These ids, and any id without a case, leave buffer null and count unchanged, so
                // a caller sees the same result as for a table with no data.
                case RadioEnums.DataId.CPS_DB_ID_R_PK:
                case RadioEnums.DataId.CPS_DB_ID_PD:
                default:
                    break;
            }
        }
        catch
        {
        }
        // Null when no case matched, the list was empty, or an exception was caught; otherwise the
        // serialized bytes for the table or the indexed item.
        return buffer;
    }

    /// <summary>
    /// Serves ids above 24 for radios that are neither Ver250, cluster nor HightVer when called
    /// from ReadDataByTableId, using the DataId enum. Every layout flag it passes is the
    /// low-version one: RX group lists and zones are serialized without the high-version layout,
    /// and channels without the high-version or R7F layout. Ids with no case return null and leave
    /// count unchanged.
    /// </summary>
    public byte[] ReadPresetData(RadioEnums.DataId tableId, RadioDataStore dataStore, int index, ref int count)
    {
        byte[] buffer = null;
        try
        {
            switch (tableId)
            {
                case RadioEnums.DataId.CPS_DB_ID_CG:
                    count = dataStore.GetDcgs().Count;
                    if (dataStore.GetDcgs().Count > 0)
                    {
                        buffer = this.serializer.DcgBytes(dataStore.GetDcgs()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_CL:
                    count = dataStore.GetDigitalContacts().Count;
                    if (dataStore.GetDigitalContacts().Count > 0)
                    {
                        buffer = this.serializer.DContactBytes(dataStore.GetDigitalContacts()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_RXGL:
                    count = dataStore.GetRxGroupLists().Count;
                    if (dataStore.GetRxGroupLists().Count > 0)
                    {
                        // Both layout flags are false here, unlike ReadHighDataBlock which passes
                        // true and the radio's IsR7F flag for the same list.
                        buffer = this.serializer.RxGroupListBytesSelect(dataStore.GetRxGroupLists()[index], false, false);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_PML:
                {
                    // The preset SMS list is assembled by the helper rather than read straight
                    // from the store, so its count can differ from any single stored collection,
                    // and it is rebuilt on every call.
                    IList<DBT_PRESET_SMS> presets = this.smsDataHelper.CollectPresets(dataStore);
                    count = presets.Count;
                    if (presets.Count > 0)
                    {
                        buffer = this.serializer.PresetSmsBytes(presets[index]);
                    }
                    break;
                }

                case RadioEnums.DataId.CPS_DB_ID_TTS:
                    count = dataStore.GetTwoToneSystems().Count;
                    if (dataStore.GetTwoToneSystems().Count > 0)
                    {
                        buffer = this.serializer.TwoToneSysBytes(dataStore.GetTwoToneSystems()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_TTCL:
                    count = dataStore.GetTwoToneContacts().Count;
                    if (dataStore.GetTwoToneContacts().Count > 0)
                    {
                        buffer = this.serializer.TwoToneContactBytes(dataStore.GetTwoToneContacts()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_TTF:
                    count = dataStore.GetTwoToneProperties().Count;
                    if (dataStore.GetTwoToneProperties().Count > 0)
                    {
                        buffer = this.serializer.TwoTonePropertyBytes(dataStore.GetTwoToneProperties()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTSS:
                    // The five-tone signal configuration is a single record, so count is left as
                    // the caller passed it.
                    buffer = this.serializer.FiveToneSignalConfigBytes(dataStore.GetFiveToneSignalConfig());
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTCS:
                    count = dataStore.GetFiveToneCodeSequences().Count;
                    if (dataStore.GetFiveToneCodeSequences().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeSeqBytes(dataStore.GetFiveToneCodeSequences()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTCM:
                    count = dataStore.GetFiveToneCodeTelegrams().Count;
                    if (dataStore.GetFiveToneCodeTelegrams().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeTelegramBytes(dataStore.GetFiveToneCodeTelegrams()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTDD:
                    count = dataStore.GetFiveToneDecodeDefs().Count;
                    if (dataStore.GetFiveToneDecodeDefs().Count > 0)
                    {
                        buffer = this.serializer.FiveToneDecodeDefBytes(dataStore.GetFiveToneDecodeDefs()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTAA:
                    count = dataStore.GetFiveToneAutoAcks().Count;
                    if (dataStore.GetFiveToneAutoAcks().Count > 0)
                    {
                        buffer = this.serializer.FiveToneAutoAckBytes(dataStore.GetFiveToneAutoAcks()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTS:
                    count = dataStore.GetFiveToneSystems().Count;
                    if (dataStore.GetFiveToneSystems().Count > 0)
                    {
                        buffer = this.serializer.FiveToneSysBytes(dataStore.GetFiveToneSystems()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTCL:
                    count = dataStore.GetFiveToneContacts().Count;
                    if (dataStore.GetFiveToneContacts().Count > 0)
                    {
                        buffer = this.serializer.FiveToneContactBytes(dataStore.GetFiveToneContacts()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_FTF:
                    count = dataStore.GetFiveToneProperties().Count;
                    if (dataStore.GetFiveToneProperties().Count > 0)
                    {
                        buffer = this.serializer.FiveTonePropertyBytes(dataStore.GetFiveToneProperties()[index]);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_ZL:
                    count = dataStore.GetZones().Count;
                    if (dataStore.GetZones().Count > 0)
                    {
                        // Zones use the low-version layout here; ReadHighDataBlock, ReadModelData
                        // and ReadExtendedData all pass true for the same serializer call.
                        buffer = this.serializer.ZoneBytesSelect(dataStore.GetZones()[index], false);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_CHL:
                    count = dataStore.GetChannels().Count;
                    if (dataStore.GetChannels().Count > 0)
                    {
                        // Channels are encoded with high-version and R7F off, while the SVT flag
                        // comes from the model function and the Ver250 flag from the model itself.
                        buffer = this.serializer.ChannelBytes(dataStore.GetChannels()[index], false, false, dataStore.GetRadioModel().ModelFunction.DigitCh.IsSVT, dataStore.GetRadioModel().IsVer250);
                    }
                    break;

                case RadioEnums.DataId.CPS_DB_ID_TEL:
                    count = dataStore.GetPersonalContacts().Count;
                    // The personal contacts list is tested through count, which was just set from
                    // the same list, so the behavior matches the other list cases.
                    if (count > 0)
                    {
                        buffer = this.serializer.PContactBytes(dataStore.GetPersonalContacts()[index]);
                    }
                    break;
            }
        }
        catch
        {
        }
        // Same contract as ReadDataByTableId: null for unmatched ids, empty lists or caught
        // exceptions.
        return buffer;
    }

    /// <summary>
    /// Serves ids 25 to 46 for HightVer radios, switching on the raw number rather than enum
    /// members. Ids 25 to 43 hold the same tables in the same order as ReadModelData, with two
    /// differences: the RX group list passes the radio's IsR7F flag instead of false, and ids 44 to
    /// 46 (personal contacts, virtual cluster, site infos) exist only here. Any other id returns
    /// null.
    /// </summary>
    public byte[] ReadHighDataBlock(RadioEnums.HighModelDataId tableId, RadioDataStore dataStore, int index, ref int count)
    {
        byte[] buffer = null;
        try
        {
            switch ((int) tableId)
            {
                case 25:
                    count = dataStore.GetDmrEncryptKeyAlternates().Count;
                    if (count > 0)
                    {
                        // Alternate and extra key entries are always encoded with the true layout
                        // flag, whatever the radio's own version flags are.
                        buffer = dataStore.GetDmrEncryptKeyAlternates()[index].ToByteArray(true);
                    }
                    break;

                case 26:
                    count = dataStore.GetDmrEncryptKeyExtras().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetDmrEncryptKeyExtras()[index].ToByteArray(true);
                    }
                    break;

                case 27:
                    count = dataStore.GetDcgs().Count;
                    if (dataStore.GetDcgs().Count > 0)
                    {
                        buffer = this.serializer.DcgBytes(dataStore.GetDcgs()[index]);
                    }
                    break;

                case 28:
                    count = dataStore.GetDigitalContacts().Count;
                    if (dataStore.GetDigitalContacts().Count > 0)
                    {
                        buffer = this.serializer.DContactBytes(dataStore.GetDigitalContacts()[index]);
                    }
                    break;

                case 29:
                    count = dataStore.GetRxGroupLists().Count;
                    if (dataStore.GetRxGroupLists().Count > 0)
                    {
                        // The high-version RX group list layout is combined with the radio's R7F
                        // flag, so R7F and non-R7F high-version radios get different bytes for the
                        // same list.
                        buffer = this.serializer.RxGroupListBytesSelect(dataStore.GetRxGroupLists()[index], true, dataStore.GetRadioModel().IsR7F);
                    }
                    break;

                case 30:
                {
                    IList<DBT_PRESET_SMS> presets = this.smsDataHelper.CollectPresets(dataStore);
                    count = presets.Count;
                    if (presets.Count > 0)
                    {
                        buffer = this.serializer.PresetSmsBytes(presets[index]);
                    }
                    break;
                }

                case 31:
                    count = dataStore.GetTwoToneSystems().Count;
                    if (dataStore.GetTwoToneSystems().Count > 0)
                    {
                        buffer = this.serializer.TwoToneSysBytes(dataStore.GetTwoToneSystems()[index]);
                    }
                    break;

                case 32:
                    count = dataStore.GetTwoToneContacts().Count;
                    if (dataStore.GetTwoToneContacts().Count > 0)
                    {
                        buffer = this.serializer.TwoToneContactBytes(dataStore.GetTwoToneContacts()[index]);
                    }
                    break;

                case 33:
                    count = dataStore.GetTwoToneProperties().Count;
                    if (dataStore.GetTwoToneProperties().Count > 0)
                    {
                        buffer = this.serializer.TwoTonePropertyBytes(dataStore.GetTwoToneProperties()[index]);
                    }
                    break;

                case 34:
                    buffer = this.serializer.FiveToneSignalConfigBytes(dataStore.GetFiveToneSignalConfig());
                    break;

                case 35:
                    count = dataStore.GetFiveToneCodeSequences().Count;
                    if (dataStore.GetFiveToneCodeSequences().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeSeqBytes(dataStore.GetFiveToneCodeSequences()[index]);
                    }
                    break;

                case 36:
                    count = dataStore.GetFiveToneCodeTelegrams().Count;
                    if (dataStore.GetFiveToneCodeTelegrams().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeTelegramBytes(dataStore.GetFiveToneCodeTelegrams()[index]);
                    }
                    break;

                case 37:
                    count = dataStore.GetFiveToneDecodeDefs().Count;
                    if (dataStore.GetFiveToneDecodeDefs().Count > 0)
                    {
                        buffer = this.serializer.FiveToneDecodeDefBytes(dataStore.GetFiveToneDecodeDefs()[index]);
                    }
                    break;

                case 38:
                    count = dataStore.GetFiveToneAutoAcks().Count;
                    if (dataStore.GetFiveToneAutoAcks().Count > 0)
                    {
                        buffer = this.serializer.FiveToneAutoAckBytes(dataStore.GetFiveToneAutoAcks()[index]);
                    }
                    break;

                case 39:
                    count = dataStore.GetFiveToneSystems().Count;
                    if (dataStore.GetFiveToneSystems().Count > 0)
                    {
                        buffer = this.serializer.FiveToneSysBytes(dataStore.GetFiveToneSystems()[index]);
                    }
                    break;

                case 40:
                    count = dataStore.GetFiveToneContacts().Count;
                    if (dataStore.GetFiveToneContacts().Count > 0)
                    {
                        buffer = this.serializer.FiveToneContactBytes(dataStore.GetFiveToneContacts()[index]);
                    }
                    break;

                case 41:
                    count = dataStore.GetFiveToneProperties().Count;
                    if (dataStore.GetFiveToneProperties().Count > 0)
                    {
                        buffer = this.serializer.FiveTonePropertyBytes(dataStore.GetFiveToneProperties()[index]);
                    }
                    break;

                case 42:
                    count = dataStore.GetZones().Count;
                    if (dataStore.GetZones().Count > 0)
                    {
                        buffer = this.serializer.ZoneBytesSelect(dataStore.GetZones()[index], true);
                    }
                    break;

                case 43:
                    count = dataStore.GetChannels().Count;
                    if (dataStore.GetChannels().Count > 0)
                    {
                        // Channels on high-version radios pass true for the high-version layout
                        // plus the model's R7F, SVT and Ver250 flags, so four model traits affect
                        // each channel's bytes.
                        buffer = this.serializer.ChannelBytes(dataStore.GetChannels()[index], true, dataStore.GetRadioModel().IsR7F, dataStore.GetRadioModel().ModelFunction.DigitCh.IsSVT, dataStore.GetRadioModel().IsVer250);
                    }
                    break;

                case 44:
                    count = dataStore.GetPersonalContacts().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.PContactBytes(dataStore.GetPersonalContacts()[index]);
                    }
                    break;

                case 45:
                    // The virtual cluster table is a single record and leaves count unchanged.
                    buffer = this.serializer.VirtualClusterBytes(dataStore.GetVirtualCluster());
                    break;

                case 46:
                    // Site infos are read through a property on the store rather than a getter
                    // method; the list pattern is otherwise the same as the other list tables.
                    count = dataStore.SiteInfos.Count;
                    if (dataStore.SiteInfos.Count > 0)
                    {
                        buffer = this.serializer.SiteInfoBytes(dataStore.SiteInfos[index]);
                    }
                    break;
            }
        }
        catch
        {
        }
        return buffer;
    }

    /// <summary>
    /// Numbering used for Ver250 radios, switching on the raw id from 1 to 43. Ids 1 to 24 cover
    /// the same records as the DataId switch in ReadDataByTableId, but GPS is always compact and id
    /// 10 is always Bluetooth, with no patrol-system fallback. Ids 25 to 43 match ReadHighDataBlock
    /// except that the RX group list passes false for R7F. Ids 3, 11, 14 and anything above 43 have
    /// no case and return null.
    /// </summary>
    public byte[] ReadModelData(RadioEnums.ModelDataId tableId, RadioDataStore dataStore, int index, ref int count)
    {
        byte[] buffer = null;
        try
        {
            switch ((int) tableId)
            {
                case 1:
                    buffer = this.serializer.ProductInfoBytes(dataStore.GetProductInfo());
                    break;

                case 2:
                    buffer = this.serializer.IdentityInfoBytes(dataStore.GetIdentityInfo());
                    break;

                case 4:
                    // As in the other schemes, the program key bytes are the store's own array
                    // rather than a serialized copy.
                    buffer = dataStore.GetProgramKey().ucnProgramKey;
                    break;

                case 5:
                    // Same DataAdv-based general-settings selection as the non-Ver250 path, so a
                    // general-settings change must keep both call sites in step.
                    buffer = this.serializer.GsSettingsBytesSelect(dataStore.GetGeneralSettings(), dataStore.GetRadioModel().ModelFunction.GeneralSetting.DataAdv);
                    break;

                case 6:
                    buffer = this.serializer.UiPromptBytesWithProfile(dataStore.GetUiPrompts(), dataStore.GetRadioModel().HightVer || dataStore.GetRadioModel().IsR7F);
                    break;

                case 7:
                    buffer = this.serializer.ButtonBytesSelect(dataStore.GetButtonSettings(), dataStore.GetRadioModel().HightVer);
                    break;

                case 8:
                    buffer = this.serializer.MenuBytes(dataStore.GetMenuSettings(), dataStore.GetRadioModel().HightVer, dataStore.GetRadioModel().IsR7F, dataStore.GetRadioModel().IsVer250, this.modelCatalog.IsDxeDxdOrDxfModel(dataStore.GetRadioModel().ModelCode));
                    break;

                case 9:
                    // GPS is always compact for this numbering; there is no HightVer test as in
                    // ReadDataByTableId.
                    buffer = this.serializer.GpsCompactBytes(dataStore.GetGpsSettings());
                    break;

                case 10:
                    // Bluetooth is read unconditionally for id 10 here, while the non-Ver250 path
                    // returns patrol-system data under that id on older radios.
                    buffer = this.serializer.BluetoothBytes(dataStore.GetBluetoothSettings());
                    break;

                case 12:
                    buffer = this.serializer.GpioBytes(dataStore.GetGpioSettings());
                    break;

                case 13:
                    buffer = this.serializer.TelemetryBytes(dataStore.GetTelemetry());
                    break;

                case 15:
                    buffer = this.serializer.WorkAloneBytes(dataStore.GetWorkAlone());
                    break;

                case 16:
                    count = dataStore.GetDigitalAlarms().Count;
                    if (dataStore.GetDigitalAlarms().Count > 0)
                    {
                        buffer = this.serializer.DataAlarmBytes(dataStore.GetDigitalAlarms()[index]);
                    }
                    break;

                case 17:
                    count = dataStore.GetAnalogAlarms().Count;
                    if (dataStore.GetAnalogAlarms().Count > 0)
                    {
                        buffer = this.serializer.AnalogAlarmBytes(dataStore.GetAnalogAlarms()[index]);
                    }
                    break;

                case 18:
                    buffer = this.serializer.ScanBasicBytes(dataStore.GetScanBasic());
                    break;

                case 19:
                    count = dataStore.GetScans().Count;
                    if (dataStore.GetScans().Count > 0)
                    {
                        buffer = this.serializer.ScanBytes(dataStore.GetScans()[index]);
                    }
                    break;

                case 20:
                    buffer = this.serializer.RoamBasicBytes(dataStore.GetRoamBasic());
                    break;

                case 21:
                    count = dataStore.GetRoams().Count;
                    if (dataStore.GetRoams().Count > 0)
                    {
                        buffer = this.serializer.RoamBytes(dataStore.GetRoams()[index]);
                    }
                    break;

                case 22:
                    buffer = this.serializer.DmrBasicBytes(dataStore.GetDmrBasic());
                    break;

                case 23:
                    buffer = this.serializer.DmrEncryptKeyBytes(dataStore.GetDmrEncryptKey());
                    break;

                case 24:
                    count = dataStore.GetDmrEncryptKeyEntries().Count;
                    if (count > 0)
                    {
                        // The key entry layout still follows HightVer even on a Ver250 radio,
                        // unlike ids 25 and 26 which always pass true.
                        buffer = dataStore.GetDmrEncryptKeyEntries()[index].ToByteArray(dataStore.GetRadioModel().HightVer);
                    }
                    break;

                case 25:
                    count = dataStore.GetDmrEncryptKeyAlternates().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetDmrEncryptKeyAlternates()[index].ToByteArray(true);
                    }
                    break;

                case 26:
                    count = dataStore.GetDmrEncryptKeyExtras().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetDmrEncryptKeyExtras()[index].ToByteArray(true);
                    }
                    break;

                case 27:
                    count = dataStore.GetDcgs().Count;
                    if (dataStore.GetDcgs().Count > 0)
                    {
                        buffer = this.serializer.DcgBytes(dataStore.GetDcgs()[index]);
                    }
                    break;

                case 28:
                    count = dataStore.GetDigitalContacts().Count;
                    if (dataStore.GetDigitalContacts().Count > 0)
                    {
                        buffer = this.serializer.DContactBytes(dataStore.GetDigitalContacts()[index]);
                    }
                    break;

                case 29:
                    count = dataStore.GetRxGroupLists().Count;
                    if (dataStore.GetRxGroupLists().Count > 0)
                    {
                        // The R7F flag is fixed at false for the RX group list in this scheme,
                        // while the channel case further down passes the radio's real IsR7F value.
                        buffer = this.serializer.RxGroupListBytesSelect(dataStore.GetRxGroupLists()[index], true, false);
                    }
                    break;

                case 30:
                {
                    IList<DBT_PRESET_SMS> presets = this.smsDataHelper.CollectPresets(dataStore);
                    count = presets.Count;
                    if (presets.Count > 0)
                    {
                        buffer = this.serializer.PresetSmsBytes(presets[index]);
                    }
                    break;
                }

                case 31:
                    count = dataStore.GetTwoToneSystems().Count;
                    if (dataStore.GetTwoToneSystems().Count > 0)
                    {
                        buffer = this.serializer.TwoToneSysBytes(dataStore.GetTwoToneSystems()[index]);
                    }
                    break;

                case 32:
                    count = dataStore.GetTwoToneContacts().Count;
                    if (dataStore.GetTwoToneContacts().Count > 0)
                    {
                        buffer = this.serializer.TwoToneContactBytes(dataStore.GetTwoToneContacts()[index]);
                    }
                    break;

                case 33:
                    count = dataStore.GetTwoToneProperties().Count;
                    if (dataStore.GetTwoToneProperties().Count > 0)
                    {
                        buffer = this.serializer.TwoTonePropertyBytes(dataStore.GetTwoToneProperties()[index]);
                    }
                    break;

                case 34:
                    buffer = this.serializer.FiveToneSignalConfigBytes(dataStore.GetFiveToneSignalConfig());
                    break;

                case 35:
                    count = dataStore.GetFiveToneCodeSequences().Count;
                    if (dataStore.GetFiveToneCodeSequences().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeSeqBytes(dataStore.GetFiveToneCodeSequences()[index]);
                    }
                    break;

                case 36:
                    count = dataStore.GetFiveToneCodeTelegrams().Count;
                    if (dataStore.GetFiveToneCodeTelegrams().Count > 0)
                    {
                        buffer = this.serializer.FiveToneCodeTelegramBytes(dataStore.GetFiveToneCodeTelegrams()[index]);
                    }
                    break;

                case 37:
                    count = dataStore.GetFiveToneDecodeDefs().Count;
                    if (dataStore.GetFiveToneDecodeDefs().Count > 0)
                    {
                        buffer = this.serializer.FiveToneDecodeDefBytes(dataStore.GetFiveToneDecodeDefs()[index]);
                    }
                    break;

                case 38:
                    count = dataStore.GetFiveToneAutoAcks().Count;
                    if (dataStore.GetFiveToneAutoAcks().Count > 0)
                    {
                        buffer = this.serializer.FiveToneAutoAckBytes(dataStore.GetFiveToneAutoAcks()[index]);
                    }
                    break;

                case 39:
                    count = dataStore.GetFiveToneSystems().Count;
                    if (dataStore.GetFiveToneSystems().Count > 0)
                    {
                        buffer = this.serializer.FiveToneSysBytes(dataStore.GetFiveToneSystems()[index]);
                    }
                    break;

                case 40:
                    count = dataStore.GetFiveToneContacts().Count;
                    if (dataStore.GetFiveToneContacts().Count > 0)
                    {
                        buffer = this.serializer.FiveToneContactBytes(dataStore.GetFiveToneContacts()[index]);
                    }
                    break;

                case 41:
                    count = dataStore.GetFiveToneProperties().Count;
                    if (dataStore.GetFiveToneProperties().Count > 0)
                    {
                        buffer = this.serializer.FiveTonePropertyBytes(dataStore.GetFiveToneProperties()[index]);
                    }
                    break;

                case 42:
                    count = dataStore.GetZones().Count;
                    if (dataStore.GetZones().Count > 0)
                    {
                        // Zones use the high-version layout on Ver250 radios.
                        buffer = this.serializer.ZoneBytesSelect(dataStore.GetZones()[index], true);
                    }
                    break;

                case 43:
                    count = dataStore.GetChannels().Count;
                    if (dataStore.GetChannels().Count > 0)
                    {
                        // Channels pass true for the high-version layout and also hand the
                        // serializer the Ver250 flag, which is always set on this path when it is
                        // reached through ReadDataByTableId.
                        buffer = this.serializer.ChannelBytes(dataStore.GetChannels()[index], true, dataStore.GetRadioModel().IsR7F, dataStore.GetRadioModel().ModelFunction.DigitCh.IsSVT, dataStore.GetRadioModel().IsVer250);
                    }
                    break;
            }
        }
        catch
        {
        }
        return buffer;
    }

    /// <summary>
    /// Numbering used for cluster radios, switching on the raw id from 5 to 48. The same number
    /// often means a different table than in the other schemes: for example id 7 is the work-alone
    /// record here but button settings in ReadModelData, and many records use compact or alternate
    /// layouts. Ids 1, 2 and 4 are handled before this method is reached, so id 3 and anything
    /// above 48 return null. Case order in the switch has no effect, which is why id 43 can sit
    /// between 38 and 39.
    /// </summary>
    public byte[] ReadExtendedData(RadioEnums.ExtendedDataId tableId, RadioDataStore dataStore, int index, ref int count)
    {
        byte[] buffer = null;
        try
        {
            switch ((int) tableId)
            {
                case 5:
                    // The extended general-settings layout is used for cluster radios, with no
                    // DataAdv test as in the other schemes.
                    buffer = this.serializer.GsSettingsExtendedBytes(dataStore.GetGeneralSettings());
                    break;

                case 6:
                    buffer = this.serializer.UiPromptCompactBytes(dataStore.GetUiPrompts());
                    break;

                case 7:
                    buffer = this.serializer.WorkAloneBytes(dataStore.GetWorkAlone());
                    break;

                case 8:
                    buffer = this.serializer.GpioBytes(dataStore.GetGpioSettings());
                    break;

                case 9:
                    buffer = this.serializer.GpsMinimalBytes(dataStore.GetGpsSettings());
                    break;

                case 10:
                    buffer = this.serializer.BluetoothBytes(dataStore.GetBluetoothSettings());
                    break;

                case 11:
                    // Reads the secondary general-settings record from the store, not the primary
                    // one used by id 5.
                    buffer = this.serializer.GsSettingsPresetBytes(dataStore.GetSecondaryGeneralSettings());
                    break;

                case 12:
                    buffer = this.serializer.CsVoiceBytes(dataStore.GetCsVoice());
                    break;

                case 13:
                    // Only the button function layout is produced for cluster radios, with no
                    // version-based selection.
                    buffer = this.serializer.ButtonFunctionBytes(dataStore.GetButtonSettings());
                    break;

                case 14:
                    // The NS one-call list follows the usual list pattern: count is always
                    // written, and the item is serialized only when the list has entries.
                    count = dataStore.GetNsOneCalls().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.NsOneCallBytes(dataStore.GetNsOneCalls()[index]);
                    }
                    break;

                case 15:
                    buffer = this.serializer.MenuCompactBytes(dataStore.GetMenuSettings());
                    break;

                case 16:
                    count = dataStore.GetDigitalAlarms().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.DataAlarmBytes(dataStore.GetDigitalAlarms()[index]);
                    }
                    break;

                case 17:
                    count = dataStore.GetAnalogAlarms().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.AnalogAlarmBytes(dataStore.GetAnalogAlarms()[index]);
                    }
                    break;

                case 18:
                    // Scan basics and scan list items use the compact and without-reserve layouts
                    // for cluster radios rather than the layouts in the other schemes.
                    buffer = this.serializer.ScanBasicCompactBytes(dataStore.GetScanBasic());
                    break;

                case 19:
                    count = dataStore.GetScans().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.ScanWithoutReserveBytes(dataStore.GetScans()[index]);
                    }
                    break;

                case 20:
                    buffer = this.serializer.DmrBasicAltBytes(dataStore.GetDmrBasic());
                    break;

                case 21:
                    buffer = this.serializer.DmrEncryptKeyAltBytes(dataStore.GetDmrEncryptKey());
                    break;

                case 22:
                    count = dataStore.GetDmrEncryptKeyEntries().Count;
                    if (count > 0)
                    {
                        // The three key entry lists use differing layout flags: entries and extras
                        // pass true, alternates pass false.
                        buffer = dataStore.GetDmrEncryptKeyEntries()[index].ToByteArray(true);
                    }
                    break;

                case 23:
                    count = dataStore.GetDmrEncryptKeyAlternates().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetDmrEncryptKeyAlternates()[index].ToByteArray(false);
                    }
                    break;

                case 24:
                    count = dataStore.GetDmrEncryptKeyExtras().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetDmrEncryptKeyExtras()[index].ToByteArray(true);
                    }
                    break;

                case 25:
                    count = dataStore.GetDigitalContacts().Count;
                    if (dataStore.GetDigitalContacts().Count > 0)
                    {
                        buffer = this.serializer.DContactBytes(dataStore.GetDigitalContacts()[index]);
                    }
                    break;

                case 26:
                    count = dataStore.GetRxGroupLists().Count;
                    if (dataStore.GetRxGroupLists().Count > 0)
                    {
                        // RX group lists use a dedicated compact layout here instead of
                        // RxGroupListBytesSelect.
                        buffer = this.serializer.RxGroupListCompactBytes(dataStore.GetRxGroupLists()[index]);
                    }
                    break;

                case 27:
                {
                    IList<DBT_PRESET_SMS> presets = this.smsDataHelper.CollectPresets(dataStore);
                    count = presets.Count;
                    if (presets.Count > 0)
                    {
                        // The preset list comes from the same helper as in the other schemes, but
                        // each item is encoded with the alternate preset layout.
                        buffer = this.serializer.PresetSmsAltBytes(presets[index]);
                    }
                    break;
                }

                case 28:
                    count = dataStore.GetZones().Count;
                    if (dataStore.GetZones().Count > 0)
                    {
                        // Zones use the same high-version layout as in ReadHighDataBlock and
                        // ReadModelData.
                        buffer = this.serializer.ZoneBytesSelect(dataStore.GetZones()[index], true);
                    }
                    break;

                case 29:
                    count = dataStore.GetChannels().Count;
                    if (dataStore.GetChannels().Count > 0)
                    {
                        // Channels use the compact layout; when reached through ReadDataByTableId
                        // the Ver250 flag passed here is false, since Ver250 radios return before
                        // the cluster branch.
                        buffer = this.serializer.ChannelCompactBytes(dataStore.GetChannels()[index], dataStore.GetRadioModel().IsVer250);
                    }
                    break;

                case 30:
                    // Reads the secondary CS voice record, distinct from the one read for id 12.
                    buffer = this.serializer.CsVoiceAltBytes(dataStore.GetCsVoiceSecondary());
                    break;

                case 31:
                    buffer = this.serializer.CsButtonBytes(dataStore.GetCsButtons());
                    break;

                case 32:
                    count = dataStore.GetCsOneCalls().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsOneCallBytes(dataStore.GetCsOneCalls()[index]);
                    }
                    break;

                case 33:
                    // The CS menu layout flag is fixed at true for every cluster radio.
                    buffer = this.serializer.CsMenuBytes(dataStore.GetCsMenu(), true);
                    break;

                case 34:
                    // The alarm bytes depend on two records and the model's contact version, so a
                    // change to the CS general settings can change this table's bytes too.
                    buffer = this.serializer.CsAlarmBytes(dataStore.GetCsAlarms(), dataStore.GetCsGeneralSettings(), dataStore.GetRadioModel().ContactVer);
                    break;

                case 35:
                    buffer = this.serializer.CsNetBytes(dataStore.GetCsNet());
                    break;

                case 36:
                    buffer = this.serializer.CsScanBytes(dataStore.GetCsScan());
                    break;

                case 37:
                    count = dataStore.GetCsFixedChannelLists().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsFixedChannelListBytes(dataStore.GetCsFixedChannelLists()[index]);
                    }
                    break;

                case 38:
                    count = dataStore.GetCsFlexChannelLists().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsFlexChannelListBytes(dataStore.GetCsFlexChannelLists()[index]);
                    }
                    break;

                case 43:
                    // The serializer receives the whole store as well as the CS general settings,
                    // so this table's bytes may draw on other records beyond that one.
                    buffer = this.serializer.CsGsBytes(dataStore.GetCsGeneralSettings(), dataStore);
                    break;

                case 39:
                    buffer = this.serializer.CsDmrEncryptKeyBytes(dataStore.GetCsDmrEncryptKey());
                    break;

                case 40:
                    count = dataStore.GetCsDmrEncryptKeyEntries().Count;
                    if (count > 0)
                    {
                        // CS key entries, ARC4 keys and AES keys encode themselves through ToBytes
                        // instead of going through the serializer, following the same
                        // count-then-index pattern.
                        buffer = dataStore.GetCsDmrEncryptKeyEntries()[index].ToBytes();
                    }
                    break;

                case 41:
                    count = dataStore.GetCsDmrArc4Keys().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetCsDmrArc4Keys()[index].ToBytes();
                    }
                    break;

                case 42:
                    count = dataStore.GetCsDmrAesKeys().Count;
                    if (count > 0)
                    {
                        buffer = dataStore.GetCsDmrAesKeys()[index].ToBytes();
                    }
                    break;

                case 44:
                    count = dataStore.GetCsDmrContactLists().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsDmrContactListBytes(dataStore.GetCsDmrContactLists()[index]);
                    }
                    break;

                case 45:
                    count = dataStore.GetCsGroups().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsGroupBytes(dataStore.GetCsGroups()[index]);
                    }
                    break;

                case 46:
                    buffer = this.serializer.CsGroupListBytes(dataStore.GetCsGroupList());
                    break;

                case 47:
                {
                    // The cluster SMS list is collected by the helper on each call, so count
                    // reflects the combined list it builds rather than a single stored collection.
                    IList<CS_DBT_SMS> smsList = this.smsDataHelper.CollectSmsList(dataStore);
                    count = smsList.Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsSmsBytes(smsList[index]);
                    }
                    break;
                }

                case 48:
                    count = dataStore.GetCsStatuses().Count;
                    if (count > 0)
                    {
                        buffer = this.serializer.CsStatusBytes(dataStore.GetCsStatuses()[index]);
                    }
                    break;
            }
        }
        catch
        {
        }
        // Same contract as the other readers: null for unmatched ids, empty lists or caught
        // exceptions.
        return buffer;
    }

    /// <summary>
    /// Builds key/name pairs for virtual-cluster channels, in the order GetChannels returns them,
    /// headed by a fixed entry. Only channels whose ucChType is 0 and whose digital part has the
    /// virtual-cluster flag set are included; every other channel is skipped. The result always has
    /// at least the fixed entry, even when the store has no channels.
    /// </summary>
    public List<KeyValuePair<int, string>> GetClusterChannelList(RadioDataStore dataStore)
    {
        List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
        // The fixed first entry uses key 0xFFFE (65534) and text taken from the localized string
        // table, so a real channel with that id would share the key.
        list.Add(new KeyValuePair<int, string>(0xfffe, ModelCatalog.LocalizedStrings[StringLookup.fix(778262304)]));
        foreach (DBT_CHANNEL channel in dataStore.GetChannels())
        {
            // Channels of any other type are skipped before their digital part is read.
            if (channel.ucChType != 0)
            {
                continue;
            }
            if (channel.tDigital.ueVirtualCluster)
            {
                // The ushort channel id widens to int without loss, so keys range from 0 to 65535.
                list.Add(new KeyValuePair<int, string>(channel.usChId, channel.strChName));
            }
        }
        return list;
    }

    /// <summary>
    /// Lists digital contacts whose caller id decodes to call type 1, keyed by contact id with
    /// invalid characters stripped from the name. Decoding depends on the model's ContactVer and
    /// the DMR basic call mode, so the same contacts can produce a different list after either
    /// setting changes. Order follows the store's contact list.
    /// </summary>
    public List<KeyValuePair<ushort, string>> GetContactEntries(RadioDataStore dataStore)
    {
        ContactManager contactManager = new ContactManager();
        List<KeyValuePair<ushort, string>> list = new List<KeyValuePair<ushort, string>>();
        // These locals are shared across loop iterations and filled by DecodeCallId through ref;
        // only callType is used for the filter.
        int callType = 0;
        int callId = 0;
        foreach (DBT_DCONTACT contact in dataStore.GetDigitalContacts())
        {
            // The call mode is read from the DMR basic record on every iteration, so that record
            // must be present in the store whenever contacts exist.
            contactManager.DecodeCallId(contact.ulCallerId, ref callType, ref callId, dataStore.GetRadioModel().ContactVer, dataStore.GetDmrBasic().ucCallMode);
            if (callType == 1)
            {
                // The name is passed through ModelCatalog.StripInvalidChars before being stored,
                // so the listed text can differ from the stored contact name.
                list.Add(new KeyValuePair<ushort, string>(contact.usContactId, this.modelCatalog.StripInvalidChars(contact.strName)));
            }
        }
        return list;
    }

    public byte[] BuildDisabledCommand(RadioEnums.DataId tableId, int totalNum, int startIndex, int itemSize, byte[] data)
    {
        return null;
    }
}

/*
 * Converts fixed-layout byte records for a radio's configuration tables into model objects. The
 * tables cover product and identity data, general settings, UI prompts, buttons, menus, GPS,
 * alarms, scans, roaming, DMR, tone signalling, zones, channels and protocol frames. Most methods
 * walk a local offset from zero, copy multi-byte fields through small buffers into BitConverter
 * (which reads in host byte order), and hand packed flag bytes to the part types' toModel methods.
 * Some record kinds have layout variants, and dispatchers such as ParseGeneralSettings,
 * ParseButtonsDispatch, ParseRxGroupList, ParseZoneFlagged and ParseChannel pick one from caller
 * flags. The only instance state is the catalog, used to decode names, format phone ids and check
 * firmware compatibility. Methods for the CS_ types and a few others call the model's own ToModel
 * and return null when it fails, and where a length read from the data sizes an array,
 * CheckedLength validates it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;

/// <summary>
/// 串口专用的命令解析对象
/// </summary>
public sealed class ModelParser
{
    /// <summary>
    /// The parsing methods use this for three conversions: DecodeUnicodeString turns 34-byte name
    /// fields into strings, BytesToTrimmedHex formats phone-id bytes, and IsVersionCompatible
    /// decides whether a product record's resource bytes form a version revision. It is created
    /// with the parser and, being readonly, is never replaced.
    /// </summary>
    private readonly ModelCatalog catalog = new ModelCatalog();

    /// <summary>
    /// Reads at least 16 bytes: 8 device-info bytes, two 16-bit frequency bounds at offsets 8 and
    /// 10, the firmware byte at 12, the modified-version byte at 13, the UI byte at 14 and the
    /// database byte at 15. The firmware parts then build FirmwareVersion, with or without a fourth
    /// revision part depending on the catalog check.
    /// </summary>
    public DBT_PRODUCT_INFO ParseProductInfo(byte[] data)
    {
        int offset;
        byte[] buffer;
        int resourceIndex;
        DBT_PRODUCT_INFO result;

        result = new DBT_PRODUCT_INFO();
        offset = 0;
        result.ucnDeviceInfo = new byte[8];
        Array.Copy(data, offset, result.ucnDeviceInfo, 0, result.ucnDeviceInfo.Length);

        offset += 8;
        // One 2-byte buffer serves both frequency bounds; each Array.Copy overwrites it
        // completely, and ToUInt16 has copied the first value out before the second copy.
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRfFreqLow = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRfFreqHigh = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // FwVer.toModel unpacks the single firmware byte; its usFwMainVer and usFwSubVer become
        // the major and minor parts of FirmwareVersion below.
        result.fwVer = new FwVer().toModel(data[offset]);
        offset += 1;
        result.usFwModifiedVer = data[offset];

        offset += 1;
        //读取资源区信息
        resourceIndex = offset;
        // resourceIndex keeps offset 14, so the UI byte and the database byte after it can be read
        // again below as one 16-bit value after each has been stored on its own.
        result.uiVer = new UIVer().toModel(data[offset]);
        offset += 1;
        result.usDataBaseVer = data[offset];
        // ResourceVer is only reset to empty here; the resource bytes reach the caller through
        // uiVer, usDataBaseVer and, when compatible, the revision part of FirmwareVersion.
        result.ResourceVer = string.Empty;

        // The compatibility check receives the device-info bytes and a three-part version of main,
        // sub and modified numbers; its answer alone decides whether bytes 14 and 15 become a
        // revision.
        if (this.catalog.IsVersionCompatible(result.ucnDeviceInfo, new Version(result.fwVer.usFwMainVer, result.fwVer.usFwSubVer, result.usFwModifiedVer)))
        {
            // The revision is assembled by hand with the low byte at 14 and the high byte at 15,
            // independent of host byte order. For example bytes 0x34 and 0x12 give 0x1234, that is
            // 4660, so firmware 2.1.5 becomes 2.1.5.4660.
            result.FirmwareVersion = new Version(result.fwVer.usFwMainVer, result.fwVer.usFwSubVer, result.usFwModifiedVer, ((data[resourceIndex + 1] << 8) + data[resourceIndex]));//固件版本号
        }
        else
        {
            // Without compatibility the version has three parts, and System.Version then reports
            // Revision as -1.
            result.FirmwareVersion = new Version(result.fwVer.usFwMainVer, result.fwVer.usFwSubVer, result.usFwModifiedVer);//固件版本号
        }
        return result;
    }

    /// <summary>
    /// 将byte[]数据转为NLINK身份序列
    /// </summary>
    public DBT_IDENTITY_INFO ParseIdentityInfo(byte[] data)
    {
        // Reads a 160-byte layout: a 16-byte serial number at 0, a 16-byte zone cipher text at 16
        // and a 128-byte zone signature at 32. Each field is copied into its own new array, so the
        // result shares no storage with data; input shorter than 160 bytes makes Array.Copy throw
        // ArgumentException.
        DBT_IDENTITY_INFO result;

        result = new DBT_IDENTITY_INFO();
        int offset = 0;
        var serialNumber = new byte[16];
        // The do/while(false) block runs exactly once; it only groups the copy steps.
        do {
            result.ucnSerialNumber = serialNumber;
            Array.Copy(data, offset, result.ucnSerialNumber, 0, result.ucnSerialNumber.Length);
            offset += 16;
            //Zone信息
            result.ucnZoneCipherText = new byte[16];
            Array.Copy(data, offset, result.ucnZoneCipherText, 0, result.ucnZoneCipherText.Length);
            offset += 16;
            result.ucnZoneSignature = new byte[128];
            Array.Copy(data, offset, result.ucnZoneSignature, 0, result.ucnZoneSignature.Length);
        }while (false);
        return result;
    }
    /// <summary>
    /// 将byte[]数据转为NLINK身份序列
    /// </summary>
    public DBT_IDENTITY_INFO ParseIdentityInfoWithSen(byte[] data)
    {
        // Same first 160 bytes as ParseIdentityInfo, followed by a 16-byte sen field at offset
        // 160, so at least 176 bytes are needed.
        DBT_IDENTITY_INFO result;

        result = new DBT_IDENTITY_INFO();
        int offset = 0;
        var serialNumber = new byte[16];
        do
        {
            result.ucnSerialNumber = serialNumber;
            Array.Copy(data, offset, result.ucnSerialNumber, 0, result.ucnSerialNumber.Length);
            offset += 16;
            //Zone信息
            result.ucnZoneCipherText = new byte[16];
            Array.Copy(data, offset, result.ucnZoneCipherText, 0, result.ucnZoneCipherText.Length);
            offset += 16;
            result.ucnZoneSignature = new byte[128];
            Array.Copy(data, offset, result.ucnZoneSignature, 0, result.ucnZoneSignature.Length);
            // Unlike ParseIdentityInfo, the offset moves past the signature here so that the sen
            // field can be read from 160.
            offset += 128;

            result.sen = new byte[16];
            Array.Copy(data, offset, result.sen, 0, result.sen.Length);
        } while (false);
        return result;
    }

    /// <summary>
    /// 固件下装版本
    /// </summary>
    /// <param name="data">通讯接收byte[]数组</param>
    /// <param name="isNewFormat">是否为新格式</param>
    /// <returns>DM850_NEW的GS区,解析出来的数据</returns>
    public DBT_GS ParseGeneralSettings(byte[] data, bool isNewFormat)
    {
        // isNewFormat picks the layout: V2 stops after the GsPart2 byte at offset 66, while V1
        // goes on to a reserved byte, the device clock and the time-zone bytes up to offset 78.
        if (isNewFormat)
        {
            return ParseGeneralSettingsV2(data);
        }
        else
        {
            return ParseGeneralSettingsV1(data);
        }
    }

    /// <summary>
    /// 旧版 DM850_NEW 解析GS配置参数
    /// </summary>
    public DBT_GS ParseGeneralSettingsV1(byte[] data)
    {
        // Reads 79 bytes: a 34-byte device name, a 7-byte power-on password, five single-byte
        // settings at 41 to 45, two 16-bit times at 46 and 48, four 4-byte preset slots at 50 to
        // 65, GsPart2 at 66, a reserved byte at 67, the clock at 68 to 74 and four time-zone bytes
        // at 75 to 78. Shorter input throws from Array.Copy or the indexer.
        DBT_GS result;
        result = new DBT_GS();
        int offset = 0;

        // The name is kept as the raw 34 bytes in strDeviceName; unlike zone and channel names it
        // is not decoded through the catalog.
        byte[] buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //主机名称34位
        result.strDeviceName = buffer;

        offset += 34;
        // A new array is needed because strDeviceName now holds the previous buffer; copying the
        // password into it would overwrite the stored name.
        buffer = new byte[7];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //开机密码7
        result.ucPowerOnPwd = buffer;

        offset += 7;
        // Offset 41 here; the single-byte fields from here to offset 45 are read in order, each
        // followed by a one-byte step.
        result.ucPowerOnPwdErrCntThr = data[offset];
        offset++;
        result.GsPart1 = new GSPart1().toModel(data[offset]);
        offset++;
        result.ucPowerSaveDelayTime = data[offset];
        offset++;
        result.ueLanguageType = data[offset];
        offset++;
        result.ucVoxLevel = data[offset];
        offset++;
        // A fresh 2-byte buffer both limits the copy to two bytes and leaves the 7-byte array
        // stored in ucPowerOnPwd untouched.
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usVoxDelayTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        // Reusing the 2-byte buffer is harmless: ToUInt16 has already copied the delay value out.
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLowBatteryTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        // Four preset slots follow, each 4 bytes laid out as zone byte, reserved byte and 16-bit
        // channel. Slot 1 is at 50 with its channel at 52; slot 4 is at 62 with its channel at 64.
        result.ucPresetZone1 = data[offset];
        offset++;
        result.ucReserve2 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel1 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone2 = data[offset];
        offset++;
        result.ucReserve3 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel2 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone3 = data[offset];
        offset++;
        result.ucReserve4 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel3 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone4 = data[offset];
        offset++;
        result.ucReserve5 = data[offset];
        // Here the buffer is reallocated before the offset step, unlike the other slots; the order
        // has no effect because only offset selects the source bytes.
        buffer = new byte[2];
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel4 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        // GsPart2 sits at offset 66, directly after the fourth preset channel.
        result.GsPart2 = new GSPart2().toModel(data[offset]);
        offset++;
        result.ucReserve6 = data[offset];

        offset++;
        //设备日期和时间
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        // The year is 16-bit at 68, and ucTimeMonth, ucTimeDate, ucTimeClock, ucTimeMinute and
        // ucTimeSecond follow one byte each at 70 to 74; the 2-byte buffer is reused since its
        // last value was already converted.
        result.ucTimeYear = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucTimeMonth = data[offset];
        offset++;
        result.ucTimeDate = data[offset];
        offset++;
        result.ucTimeClock = data[offset];
        offset++;
        result.ucTimeMinute = data[offset];
        offset++;
        result.ucTimeSecond = data[offset];
        offset++;

        // The four time-zone bytes sit at 75 to 78, so the final offset of 79 is the minimum
        // record length.
        result.ucGMTStandard = data[offset];
        offset++;
        result.ucClockDiffenrence = data[offset];
        offset++;
        result.ucMinuteDiffenrence = data[offset];
        offset++;
        result.ucTimeZoneID = data[offset];
        offset++;

        return result;
    }

    /// <summary>
    /// Same field order and offsets as ParseGeneralSettingsV1 up to GsPart2 at offset 66, so 67
    /// bytes are needed. The reserved byte, clock and time-zone fields are not read and keep
    /// whatever DBT_GS's construction gives them.
    /// </summary>
    public DBT_GS ParseGeneralSettingsV2(byte[] data)
    {
        DBT_GS result;
        result = new DBT_GS();
        int offset = 0;

        byte[] buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //主机名称34位
        result.strDeviceName = buffer;

        offset += 34;
        buffer = new byte[7];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //开机密码7
        result.ucPowerOnPwd = buffer;

        offset += 7;
        result.ucPowerOnPwdErrCntThr = data[offset];
        offset++;
        result.GsPart1 = new GSPart1().toModel(data[offset]);
        offset++;
        result.ucPowerSaveDelayTime = data[offset];
        offset++;
        result.ueLanguageType = data[offset];
        offset++;
        result.ucVoxLevel = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usVoxDelayTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLowBatteryTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone1 = data[offset];
        offset++;
        result.ucReserve2 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel1 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone2 = data[offset];
        offset++;
        result.ucReserve3 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel2 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone3 = data[offset];
        offset++;
        result.ucReserve4 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel3 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone4 = data[offset];
        offset++;
        result.ucReserve5 = data[offset];
        buffer = new byte[2];
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel4 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.GsPart2 = new GSPart2().toModel(data[offset]);
        offset++;

        return result;
    }

    /// <summary>
    /// Reads 28 bytes: UiPrompt1 and UiPrompt2 at 0 and 1, eighteen single-byte settings at 2 to
    /// 19, UiPrompt3 and UiPrompt4 at 20 and 21, the covert mode at 22, UiPrompt5 at 23, the
    /// key-lock pair at 24 and 25, UiPrompt6 at 26 and UiPrompt7 at 27. isR1 only changes how byte
    /// 26 is unpacked.
    /// </summary>
    public DBT_UI_PROMPT ParseUiPrompt(byte[] data, bool isR1)
    {
        DBT_UI_PROMPT result = new DBT_UI_PROMPT();
        int offset = 0;

        //UI提示配置
        result.UiPrompt1 = new UIPrompt1().toModel(data[offset]);
        offset += 1;
        result.UiPrompt2 = new UIPrompt2().toModel(data[offset]);
        offset += 1;
        // Bytes 2 to 19 are plain values copied as they are, with no range checks.
        result.ucCallAlertCnt = data[offset];//呼叫提示次数
        offset += 1;
        result.ucSelectSpeaker = data[offset];//选择共享喇叭
        offset += 1;
        result.ucCallOutVol = data[offset];//呼叫讯道忙音
        offset += 1;
        result.ucVoiceEndVol = data[offset];//讯道通话结束音
        offset += 1;
        result.ucPrivateCallVol = data[offset];//对讲通话
        offset += 1;
        result.ucGroupCallVol = data[offset];//群组通话
        offset += 1;
        result.ucCallEndVol = data[offset];//通话结束音
        offset += 1;
        result.ucSmsVol = data[offset];//短信提示音
        offset += 1;
        result.ucCallAlerVol = data[offset];//呼叫提示
        offset += 1;
        result.ucPriorChannelVol = data[offset];//优先扫描讯道
        offset += 1;
        result.ucSignalingSideVol = data[offset];//信令侧谒
        offset += 1;
        result.ucButtonVol = data[offset];//按键提示音
        offset += 1;
        result.ucAlarmVol = data[offset];//报警提示音
        offset += 1;
        result.ucLowBatteryVol = data[offset];//低电池告警
        offset += 1;
        result.ucPowerOnOffVol = data[offset];//开关机提示音
        offset += 1;
        result.ucSYSVoiceInd = data[offset];//系统联调优先
        offset += 1;
        result.ucSpeedLevel = data[offset];//菜单滚动速度
        offset += 1;
        result.ucBacklightTime = data[offset];//屏幕背光点亮时间
        offset += 1;

        // Offset 20 here; UiPrompt3 and UiPrompt4 are packed bytes unpacked by their own toModel
        // methods.
        result.UiPrompt3 = new UIPrompt3().toModel(data[offset]);
        offset += 1;
        result.UiPrompt4 = new UIPrompt4().toModel(data[offset]);
        offset += 1;
        result.ucCovertMode = data[offset];
        offset++;
        result.UiPrompt5 = new UIPrompt5().toModel(data[offset]);
        offset += 1;
        result.ucAutoKeyLock = data[offset];
        offset += 1;
        result.ucAutoKeyLockDelayTime = data[offset];
        offset += 1;
        // Byte 26 is unpacked with toModelR when isR1 is set and with toModel otherwise; nothing
        // in the data itself selects the method, so the caller's flag must match the device.
        if (isR1)
        {
            result.UiPrompt6 = new UIPrompt6().toModelR(data[offset]);
        }
        else
        {
            result.UiPrompt6 = new UIPrompt6().toModel(data[offset]);
        }
        offset += 1;
        // UiPrompt7 is the last byte, at 27; the offset is not advanced afterwards since nothing
        // follows.
        result.UiPrompt7 = new UIPrompt7().toModel(data[offset]);

        return result;
    }
    /// <summary>
    /// 按键配置
    /// </summary>
    public DBT_BUTTON ParseButtonsWithOneTouch(byte[] data)
    {
        // Reads 60 bytes: a 16-bit long-press duration at 0, eighteen key-action bytes at 2 to 19
        // in the order F1 to F5, confirm, backward, dial and handoff (short before long), then
        // five 8-byte one-touch entries from offset 20. The array has 17 slots but only slots 0 to
        // 4 are filled here; ParseButtonsByLength fills the rest when it calls this method.
        int offset;
        byte[] buffer, chunk;
        int i;
        DBT_BUTTON result;
        result = new DBT_BUTTON();
        offset = 0;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucF1ShortPress = data[offset];

        offset += 1;
        result.ucF1LongPress = data[offset];

        offset += 1;
        result.ucF2ShortPress = data[offset];

        offset += 1;
        result.ucF2LongPress = data[offset];

        offset += 1;
        result.ucF3ShortPress = data[offset];

        offset += 1;
        result.ucF3LongPress = data[offset];

        offset += 1;
        result.ucF4ShortPress = data[offset];

        offset += 1;
        result.ucF4LongPress = data[offset];

        offset += 1;
        result.ucF5ShortPress = data[offset];

        offset += 1;
        result.ucF5LongPress = data[offset];

        offset += 1;
        result.ucConfirmKeyShortPress = data[offset];

        offset += 1;
        result.ucConfirmKeyLongPress = data[offset];

        offset += 1;
        result.ucBackwardKeyShortPress = data[offset];

        offset += 1;
        result.ucBackwardKeyLongPress = data[offset];

        offset += 1;
        result.ucDialKeyShortPress = data[offset];

        offset += 1;
        result.ucDialKeyLongPress = data[offset];

        offset += 1;
        result.ucHandoffKeyShortPress = data[offset];

        offset += 1;
        result.ucHandoffKeyLongPress = data[offset];

        offset += 1;
        DB_ONE_TOUCH_ACCESS_NUM entry;
        entry = new DB_ONE_TOUCH_ACCESS_NUM();
        // Seventeen slots match the extended layout, so this method and ParseButtonsExtended
        // return arrays of the same length.
        result.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[17];
        buffer = new byte[2];

        // Each entry is 8 bytes: a 16-bit destination contact id, then call mode, call type and
        // preset SMS id bytes, and 3 reserved bytes at 5 to 7. Entry i starts at 20 + 8 * i, so
        // entry 4 occupies 52 to 59.
        for (i = 0; i < 5; i++)
        {
            // The 8-byte chunk is copied out first, so every entry field is read at a fixed
            // position 0 to 7 whatever the entry's place in data.
            chunk = new byte[8];
            Array.Copy(data, offset, chunk, 0, chunk.Length);

            buffer = new byte[2];
            entry = new DB_ONE_TOUCH_ACCESS_NUM();
            Array.Copy(chunk, 0, buffer, 0, buffer.Length);
            entry.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            entry.ucCallMode = chunk[2];
            entry.ucCallType = chunk[3];
            entry.ucPresetSmsId = chunk[4];
            entry.ucReserve = new byte[3];
            Array.Copy(chunk, 5, entry.ucReserve, 0, entry.ucReserve.Length);
            result.tnOneTouch[i] = entry;
            offset += 8;
        }

        return result;
    }
    public DBT_BUTTON ParseButtonsDispatch(byte[] data, bool isExtended)
    {
        // isExtended selects the 160-byte layout with 17 read entries; otherwise
        // ParseButtonsByLength decides from the array's length.
        if (isExtended)
        {
            return ParseButtonsExtended(data);
        }
        else
        {
            return ParseButtonsByLength(data);
        }
    }
    /// <summary>
    /// A 64- or 65-byte record is read with ParseButtonsWithOneTouch, and its slots 5 to 16 are
    /// padded with an entry whose fields are all 0xFF apart from a zeroed reserve. Any other length
    /// is read in place with the same 60-byte field order but a 5-slot array, so input shorter than
    /// 60 bytes throws.
    /// </summary>
    public DBT_BUTTON ParseButtonsByLength(byte[] data)
    {
        byte[] buffer;

        DBT_BUTTON result = new DBT_BUTTON();
        // Only lengths 64 and 65 take this branch; 60 or 80 bytes, for example, go to the 5-slot
        // path below even though the field layout is the same.
        if(data.Length==(64)|| data.Length == 65)
        {
            result = ParseButtonsWithOneTouch(data);
            // One entry with contact id 0xFFFF and 0xFF call fields is built and stored in every
            // slot from 5 to 16, giving the caller 17 slots where the record holds five.
            DB_ONE_TOUCH_ACCESS_NUM emptyEntry = new DB_ONE_TOUCH_ACCESS_NUM();
            emptyEntry.usDstDContackId = 0xFFFF;
            emptyEntry.ucCallMode = 0xFF;
            emptyEntry.ucCallType = 0xFF;
            emptyEntry.ucPresetSmsId = 0xFF;
            emptyEntry.ucReserve = new byte[3];
            for (int i = 5; i < 17; i++)
            {
                result.tnOneTouch[i] =emptyEntry;
            }
            return result;
        }
        // The fallback repeats ParseButtonsWithOneTouch's layout: a 16-bit duration at 0, key
        // bytes at 2 to 19 and five 8-byte entries from 20.
        int offset = 0;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucF1ShortPress = data[offset];

        offset += 1;
        result.ucF1LongPress = data[offset];

        offset += 1;
        result.ucF2ShortPress = data[offset];

        offset += 1;
        result.ucF2LongPress = data[offset];

        offset += 1;
        result.ucF3ShortPress = data[offset];

        offset += 1;
        result.ucF3LongPress = data[offset];

        offset += 1;
        result.ucF4ShortPress = data[offset];

        offset += 1;
        result.ucF4LongPress = data[offset];

        offset += 1;
        result.ucF5ShortPress = data[offset];

        offset += 1;
        result.ucF5LongPress = data[offset];

        offset += 1;
        result.ucConfirmKeyShortPress = data[offset];

        offset += 1;
        result.ucConfirmKeyLongPress = data[offset];

        offset += 1;
        result.ucBackwardKeyShortPress = data[offset];

        offset += 1;
        result.ucBackwardKeyLongPress = data[offset];

        offset += 1;
        result.ucDialKeyShortPress = data[offset];

        offset += 1;
        result.ucDialKeyLongPress = data[offset];

        offset += 1;
        result.ucHandoffKeyShortPress = data[offset];

        offset += 1;
        result.ucHandoffKeyLongPress = data[offset];

        offset += 1;
        DB_ONE_TOUCH_ACCESS_NUM entry = new DB_ONE_TOUCH_ACCESS_NUM();
        // Only 5 slots here, unlike the 17 of the padded branch; code that indexes past slot 4
        // must know which branch produced the result.
        result.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[5];

        buffer = new byte[2];
        // Entry i is read from 20 + 8 * i, the same as in ParseButtonsWithOneTouch.
        for (int i = 0; i < 5; i++)
        {
            byte[] chunk = new byte[8];
            Array.Copy(data, offset, chunk, 0, chunk.Length);

            buffer = new byte[2];
            entry = new DB_ONE_TOUCH_ACCESS_NUM();
            Array.Copy(chunk, 0, buffer, 0, buffer.Length);
            entry.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            entry.ucCallMode = chunk[2];
            entry.ucCallType = chunk[3];
            entry.ucPresetSmsId = chunk[4];
            entry.ucReserve = new byte[3];
            Array.Copy(chunk, 5, entry.ucReserve, 0, entry.ucReserve.Length);
            result.tnOneTouch[i] = entry;
            offset += 8;
        }

        return result;
    }
    /// <summary>
    /// Reads 160 bytes: long-press duration at 0, emergency-exit duration at 2, default keypad
    /// input at 4, default knob function at 5, eighteen key-action bytes at 6 to 23, then seventeen
    /// 8-byte one-touch entries from 24 to 159.
    /// </summary>
    public DBT_BUTTON ParseButtonsExtended(byte[] data)
    {
        int offset;
        byte[] buffer, chunk;
        int i;
        DBT_BUTTON result;
        result = new DBT_BUTTON();
        offset = 0;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // The 2-byte buffer is reused since ToUInt16 has already copied the long-press value out.
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usEmerExitDuration = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // These two bytes shift every key byte by two compared with ParseButtonsWithOneTouch, so
        // F1 short press is at 6 here rather than 2.
        result.ucDefKeyPadInput = data[offset];

        offset += 1;
        result.ucDefKnobFunction = data[offset];

        offset += 1;
        result.ucF1ShortPress = data[offset];

        offset += 1;
        result.ucF1LongPress = data[offset];

        offset += 1;
        result.ucF2ShortPress = data[offset];

        offset += 1;
        result.ucF2LongPress = data[offset];

        offset += 1;
        result.ucF3ShortPress = data[offset];

        offset += 1;
        result.ucF3LongPress = data[offset];

        offset += 1;
        result.ucF4ShortPress = data[offset];

        offset += 1;
        result.ucF4LongPress = data[offset];

        offset += 1;
        result.ucF5ShortPress = data[offset];

        offset += 1;
        result.ucF5LongPress = data[offset];

        offset += 1;
        result.ucConfirmKeyShortPress = data[offset];

        offset += 1;
        result.ucConfirmKeyLongPress = data[offset];

        offset += 1;
        result.ucBackwardKeyShortPress = data[offset];

        offset += 1;
        result.ucBackwardKeyLongPress = data[offset];

        offset += 1;
        result.ucDialKeyShortPress = data[offset];

        offset += 1;
        result.ucDialKeyLongPress = data[offset];

        offset += 1;
        result.ucHandoffKeyShortPress = data[offset];

        offset += 1;
        result.ucHandoffKeyLongPress = data[offset];

        offset += 1;
        DB_ONE_TOUCH_ACCESS_NUM entry;
        entry = new DB_ONE_TOUCH_ACCESS_NUM();
        result.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[17];
        buffer = new byte[2];
        // All 17 entries are read; entry i starts at 24 + 8 * i, so entry 16 occupies 152 to 159.
        for (i = 0; i < 17; i++)
        {
            chunk = new byte[8];
            Array.Copy(data, offset, chunk, 0, chunk.Length);

            buffer = new byte[2];
            entry = new DB_ONE_TOUCH_ACCESS_NUM();
            Array.Copy(chunk, 0, buffer, 0, buffer.Length);
            entry.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            entry.ucCallMode = chunk[2];
            entry.ucCallType = chunk[3];
            entry.ucPresetSmsId = chunk[4];
            entry.ucReserve = new byte[3];
            Array.Copy(chunk, 5, entry.ucReserve, 0, entry.ucReserve.Length);
            result.tnOneTouch[i] = entry;
            offset += 8;
        }

        return result;
    }

    /// <summary>
    /// 解析菜单
    /// </summary>
    /// <param name="isR1">他是否有R1级别</param>
    /// <param name="hasSignalBars">是否有场强条数设置</param>
    /// <param name="isV2">是否为V2菜单</param>
    /// <param name="usePart20">是否使用MenuPart20</param>
    public DBT_MENU ParseMenu(byte[] data,bool isR1,bool hasSignalBars,bool isV2,bool usePart20)
    {
        //菜单配置
        DBT_MENU result =new DBT_MENU { };
        // Reads 32 bytes, one field per byte: hold time and setting visibility at 0 and 1,
        // menuPart1 to menuPart4 at 2 to 5, menuPart5 at 6, then alternating visibility bytes and
        // part bytes up to menuPart19 at 29. Byte 30 goes to menuPart20 or menuPart21 and byte 31
        // to menuPart21 or ucReserve, chosen by the flags.
        int offset = 0;

        // The hold time is a single byte in this layout, read straight into usMenuHoldTime.
        result.usMenuHoldTime = data[offset];
        offset++;
        result.ucSettingVisible = data[offset];
        offset++;
        result.menuPart1 = new MenuPart1().toModel(data[offset]);
        offset++;
        result.menuPart2 = new MenuPart2().toModel(data[offset]);
        offset++;
        result.menuPart3 = new MenuPart3().toModel(data[offset]);
        offset++;
        result.menuPart4 = new MenuPart4().toModel(data[offset]);
        offset++;
        // Byte 6 uses toModelR when any one of isR1, hasSignalBars or isV2 is set, and toModel
        // only when all three are false.
        if (isR1|| hasSignalBars || isV2)
        {
            result.menuPart5 = new MenuPart5().toModelR(data[offset]);
        }
        else
        {
            result.menuPart5 = new MenuPart5().toModel(data[offset]);//低r1设置
        }
        offset++;
        result.ucZoneVisible = data[offset];
        offset++;
        result.menuPart6 = new MenuPart6().toModel(data[offset]);
        offset++;
        result.menuPart7 = new MenuPart7().toModel(data[offset]);
        offset++;
        result.ucAccessory = data[offset];
        offset++;
        result.menuPart8 = new MenuPart8().toModel(data[offset]);
        offset++;
        result.menuPart9 = new MenuPart9().toModel(data[offset]);
        offset++;
        result.menuPart10 = new MenuPart10().toModel(data[offset]);
        offset++;
        result.ucContactVisible = data[offset];
        offset++;
        result.ucFrequentContactVisible = data[offset];
        offset++;
        result.menuPart11 = new MenuPart11().toModel(data[offset]);
        offset++;

        result.ucContactListVisible = data[offset];
        offset++;
        result.menuPart12 = new MenuPart12().toModel(data[offset]);
        offset++;

        result.ucContactAddVisible = data[offset];
        offset++;
        result.menuPart13 = new MenuPart13().toModel(data[offset]);
        offset++;

        // Byte 21 is the only place where isV2 alone changes the decoding: toModelV2 for V2 menus,
        // toModel otherwise.
        if (isV2)
        {
            result.menuPart14 = new MenuPart14().toModelV2(data[offset]);
        }
        else
        {
            result.menuPart14 = new MenuPart14().toModel(data[offset]);
        }
        
        offset++;
        result.menuPart15 = new MenuPart15().toModel(data[offset]);
        offset++;
        result.menuPart16 = new MenuPart16().toModel(data[offset]);
        offset++;

        result.uc2ToneContactVisible = data[offset];
        offset++;
        result.menuPart17 = new MenuPart17().toModel(data[offset]);
        offset++;
        result.uc5ToneContactVisible = data[offset];
        offset++;
        result.menuPart18 = new MenuPart18().toModel(data[offset]);
        offset++;

        result.ubEncryptVisible = data[offset];
        offset++;
        result.menuPart19 = new MenuPart19().toModel(data[offset]);
        offset++;

        // Byte 30 is decided in priority order: usePart20 first, then isV2 or isR1, then the
        // default. For example usePart20 false with isR1 true reads menuPart21, while usePart20
        // true reads menuPart20 whatever the other flags are.
        if (usePart20)
        {
            result.menuPart20 = new MenuPart20().toModel(data[offset]);
        }
        else if (isV2 || isR1)
        {
            result.menuPart21 = new MenuPart21().toModel(data[offset]);
        }
        else
        {
            result.menuPart20 = new MenuPart20().toModel(data[offset]);
        }
        // Offset is now 31, the last byte of the record.
        offset++;
        //场强条数计算
        if (hasSignalBars)
        {
            result.menuPart21 = new MenuPart21().toModel(data[offset]);
        }
        else
        {
            // Without signal-bar support byte 31 is kept raw in ucReserve rather than decoded.
            result.ucReserve = data[offset];
        }
        return result;
    }

    /// <summary>
    /// 解析菜单
    /// </summary>
    /// <param name="isR1">他是否有R1级别</param>
    /// <param name="hasSignalBars">是否有场强条数设置</param>
    /// <param name="isV2">是否为V2菜单</param>
    public DBT_MENU ParseMenuWithFlags(byte[] data, bool isR1, bool hasSignalBars, bool isV2)
    {
        //菜单配置
        DBT_MENU result = new DBT_MENU { };
        // Uses the same 32-byte field order as ParseMenu, but byte 6 is always unpacked with
        // toModelR and byte 21 always with toModel. Byte 30 goes to menuPart20 when hasSignalBars
        // is set, to menuPart21 when only isR1 is set, and to menuPart20 otherwise; byte 31
        // follows the same rule as in ParseMenu.
        int offset = 0;

        result.usMenuHoldTime = data[offset];
        offset++;
        result.ucSettingVisible = data[offset];
        offset++;
        result.menuPart1 = new MenuPart1().toModel(data[offset]);
        offset++;
        result.menuPart2 = new MenuPart2().toModel(data[offset]);
        offset++;
        result.menuPart3 = new MenuPart3().toModel(data[offset]);
        offset++;
        result.menuPart4 = new MenuPart4().toModel(data[offset]);
        offset++;
        // No flag test here, unlike ParseMenu: every caller of this variant gets the toModelR
        // decoding of byte 6.
        result.menuPart5 = new MenuPart5().toModelR(data[offset]);
        offset++;
        result.ucZoneVisible = data[offset];
        offset++;
        result.menuPart6 = new MenuPart6().toModel(data[offset]);
        offset++;
        result.menuPart7 = new MenuPart7().toModel(data[offset]);
        offset++;
        result.ucAccessory = data[offset];
        offset++;
        result.menuPart8 = new MenuPart8().toModel(data[offset]);
        offset++;
        result.menuPart9 = new MenuPart9().toModel(data[offset]);
        offset++;
        result.menuPart10 = new MenuPart10().toModel(data[offset]);
        offset++;
        result.ucContactVisible = data[offset];
        offset++;
        result.ucFrequentContactVisible = data[offset];
        offset++;
        result.menuPart11 = new MenuPart11().toModel(data[offset]);
        offset++;
        result.ucContactListVisible = data[offset];
        offset++;
        result.menuPart12 = new MenuPart12().toModel(data[offset]);
        offset++;
        result.ucContactAddVisible = data[offset];
        offset++;
        result.menuPart13 = new MenuPart13().toModel(data[offset]);
        offset++;
        result.menuPart14 = new MenuPart14().toModel(data[offset]);
        offset++;
        result.menuPart15 = new MenuPart15().toModel(data[offset]);
        offset++;
        result.menuPart16 = new MenuPart16().toModel(data[offset]);
        offset++;
        result.uc2ToneContactVisible = data[offset];
        offset++;
        result.menuPart17 = new MenuPart17().toModel(data[offset]);
        offset++;
        result.uc5ToneContactVisible = data[offset];
        offset++;
        result.menuPart18 = new MenuPart18().toModel(data[offset]);
        offset++;
        result.ubEncryptVisible = data[offset];
        offset++;
        result.menuPart19 = new MenuPart19().toModel(data[offset]);
        offset++;
        // hasSignalBars wins over isR1, so with both set byte 30 is read as menuPart20 and byte 31
        // as menuPart21.
        if (hasSignalBars)
        {
            result.menuPart20 = new MenuPart20().toModel(data[offset]);
        }
        else if (isR1)
        {
            result.menuPart21 = new MenuPart21().toModel(data[offset]);
        }
        else
        {
            result.menuPart20 = new MenuPart20().toModel(data[offset]);
        }
        offset++;
        //场强条数计算
        if (hasSignalBars)
        {
            result.menuPart21 = new MenuPart21().toModel(data[offset]);
        }
        else
        {
            result.ucReserve = data[offset];
        }
        return result;
    }


    /// <summary>
    /// GPS配置参数
    /// </summary>
    public DBT_GPS ParseGpsBasic(byte[] data)
    {
        // Reads 44 bytes: mode, navigation, time-zone setting, speed unit, update duration,
        // gpsPart1, PTT count and link count at 0 to 7, a 16-bit distance gap at 8, day, hour,
        // minute and second gaps at 10 to 13, a 25-byte check command at 14 to 38, the condense
        // flag at 39 and a 32-bit control-centre id at 40 to 43.
        DBT_GPS result;
        result = new DBT_GPS();
        int offset = 0;

        result.ucGpsMode = data[offset];
        offset++;
        result.ucNavigation = data[offset];
        // Navigation values 0 to 2 are kept and any larger value is reset to 0; for example a
        // stored 5 comes back as 0.
        if (result.ucNavigation > 2)
        {
            result.ucNavigation = 0;
        }
        offset++;
        result.ucTimeZoneSet = data[offset];
        offset++;
        result.ucSpeedUnit = data[offset];
        offset++;
        result.ucGpsUpdateDuration = data[offset];
        offset++;
        result.gpsPart1 = new GPSPart1().toModel(data[offset]);
        offset++;
        result.ucPttCnt = data[offset];
        offset++;
        result.ucLinkCnt = data[offset];
        offset++;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucDistanceGap = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucDayGap = data[offset];

        offset += 1;
        result.ucHourGap = data[offset];

        offset += 1;
        result.ucMinGap = data[offset];

        offset += 1;
        result.ucSecondGap = data[offset];

        offset += 1;
        result.ucnCheckCmd = new byte[25];
        Array.Copy(data, offset, result.ucnCheckCmd, 0, result.ucnCheckCmd.Length);

        offset += 25;
        result.ubDataCondense = data[offset];
        offset++;
        // A new 4-byte buffer is needed for the 32-bit id; with the 2-byte one, Array.Copy would
        // take only two bytes and ToUInt32 would throw ArgumentException.
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulCtlCenterId = BitConverter.ToUInt32(buffer, 0);

        return result;
    }
    /// <summary>
    /// GPS配置参数
    /// </summary>
    public DBT_GPS ParseGpsExtended(byte[] data)
    {
        // Reads 46 bytes. Compared with ParseGpsBasic, byte 0 packs mode and baud, byte 1 holds a
        // time-zone id instead of navigation, and navigation moves to 44 with the info format at
        // 45, after the control-centre id. Bytes 2 to 43 keep the offsets of ParseGpsBasic.
        DBT_GPS result;
        result = new DBT_GPS();
        int offset = 0;

        // The low nibble of byte 0 is the mode and the high nibble the baud setting; for example
        // 0x32 gives mode 2 and baud 3.
        result.ucGpsMode = (byte)(data[offset] & 0x0F);
        result.ucGpsBaud = (byte)(((data[offset] & 0xF0) >> 4) & 0x0F);
        offset++;
        result.ucTimeZoneId = data[offset];
        offset++;
        result.ucTimeZoneSet = data[offset];
        offset++;
        result.ucSpeedUnit = data[offset];
        offset++;
        result.ucGpsUpdateDuration = data[offset];
        offset++;
        result.gpsPart1 = new GPSPart1().toModel(data[offset]);
        offset++;
        result.ucPttCnt = data[offset];
        offset++;
        result.ucLinkCnt = data[offset];
        offset++;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucDistanceGap = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucDayGap = data[offset];

        offset += 1;
        result.ucHourGap = data[offset];

        offset += 1;
        result.ucMinGap = data[offset];

        offset += 1;
        result.ucSecondGap = data[offset];

        offset += 1;
        result.ucnCheckCmd = new byte[25];
        Array.Copy(data, offset, result.ucnCheckCmd, 0, result.ucnCheckCmd.Length);

        offset += 25;
        result.ubDataCondense = data[offset];
        offset++;
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulCtlCenterId = BitConverter.ToUInt32(buffer, 0);
        offset += 4;
        // Same clamp as in ParseGpsBasic: any value above 2 becomes 0.
        result.ucNavigation = data[offset];
        if (result.ucNavigation > 2)
        {
            result.ucNavigation = 0;
        }
        offset++;
        result.ucInfoFormat = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 巡更更新配置
    /// </summary>
    public DBT_PATROL_UPDATE ParsePatrolUpdate(byte[] data)
    {
        // No parsing: the caller's array itself becomes ucReversed, so any length is accepted and
        // later changes to data are visible through the result.
        DBT_PATROL_UPDATE result = new DBT_PATROL_UPDATE()
        {
            ucReversed = data
        };

        return result;
    }

    /// <summary>
    /// 录音
    /// </summary>
    public DBT_VOICE_RECORDING ParseVoiceRecording(byte[] data)
    {
        // Layout: a 32-bit recording id at 0, a 32-bit content length at 4, and content from 8 to
        // the end of data. Input shorter than 8 bytes makes Array.Copy throw.
        DBT_VOICE_RECORDING result;
        result = new DBT_VOICE_RECORDING();
        int offset = 0;
        var buffer = new byte[4];
        do
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ulVoiceRecId = BitConverter.ToUInt32(buffer, 0);

            offset += 4;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ulContentLen = BitConverter.ToUInt32(buffer, 0);
            offset += 4;

            // The content array is sized from data.Length, not from ulContentLen; a 20-byte record
            // yields 12 content bytes whatever the length field says.
            result.pulContent = new byte[data.Length - offset];
            Array.Copy(data, offset, result.pulContent, 0, result.pulContent.Length);
        } while (false);
        return result;
    }

    /// <summary>
    /// GPIO配置
    /// </summary>
    public DBT_GPIO ParseGpio(byte[] data)
    {
        // Reads three single bytes, Busy, PTT and BackToBack, at 0 to 2.
        DBT_GPIO result;
        result = new DBT_GPIO();
        int offset = 0;

        result.Busy = data[offset];
        offset++;
        result.PTT = data[offset];
        offset++;
        result.BackToBack = data[offset];
        offset++;

        return result;
    }

    /// <summary>
    /// 遥测
    /// </summary>
    public DBT_TELEMETRY ParseTelemetry(byte[] data)
    {
        // Reads nine consecutive 44-byte telemetry slots, 396 bytes in all; slot i starts at 44 *
        // i, so slot 3 starts at 132. Each slice is handed to ToModel of one shared
        // DBT_TELEMETRY_ELEMENT, and whatever that call returns is stored in the slot.
        byte[] buffer;
        int i, offset;
        DBT_TELEMETRY result;
        result = new DBT_TELEMETRY();
        DBT_TELEMETRY_ELEMENT[] elements = new DBT_TELEMETRY_ELEMENT[9];
        result.Telemetrys = elements;
        offset = 0;
        buffer = new byte[44];
        DBT_TELEMETRY_ELEMENT item = new DBT_TELEMETRY_ELEMENT();

        for (i = 0; i < 9; i++)
        {
            // A new 44-byte buffer per slot gives each ToModel call its own array, so if ToModel
            // keeps a reference to the slice, the next iteration does not overwrite it.
            buffer = new byte[44];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.Telemetrys[i] = item.ToModel(buffer);
            offset += 44;
        }
        return result;
    }

    /// <summary>
    /// 单人值守
    /// </summary>
    public DBT_WORK_ALONE ParseWorkAlone(byte[] data)
    {
        // Reads four single bytes at 0 to 3: the enable flag, response time, reminder time and
        // response operation.
        DBT_WORK_ALONE result;

        result = new DBT_WORK_ALONE();
        int offset = 0;

        result.ucWorkAlone = data[offset];
        offset++;
        result.ucWorkAloneResponseTime = data[offset];
        offset++;
        result.ucWorkAloneReminderTime = data[offset];
        offset++;
        result.ucWorkAloneResponseOper = data[offset];

        return result;
    }

    /// <summary>
    /// 数字报警
    /// </summary>
    public DBT_DALARM ParseDigitalAlarm(byte[] data)
    {
        // Reads 52 bytes: ten single-byte settings at 0 to 9 ending with the local-beep flag, 2
        // reserved bytes at 10, a 16-bit revert channel id at 12, a 34-byte name at 14, the
        // priority-call flag at 48 and 3 reserved bytes at 49 to 51.
        DBT_DALARM result;
        result = new DBT_DALARM();
        int offset = 0;

        result.ucDAlarmId = data[offset];
        offset++;
        result.ucAlarmType = data[offset];
        offset++;
        result.ucAlarmMode = data[offset];
        offset++;
        result.ucAutoCallEnable = data[offset];
        offset++;
        result.ucAlarmCallCount = data[offset];
        offset++;
        result.ucHotRecvDuration = data[offset];
        offset++;
        result.ucHotMicDuration = data[offset];
        offset++;
        result.ucImpoliteTryNum = data[offset];
        offset++;
        result.ucPoliteTryNum = data[offset];
        offset++;
        result.ucLocalBeep = data[offset];
        offset++;
        // Reserved bytes are copied into their own arrays, so the result keeps them exactly as
        // read.
        result.ucReserve = new byte[2];
        Array.Copy(data, offset, result.ucReserve, 0, result.ucReserve.Length);
        offset += 2;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        // The name stays as raw bytes here; it is not decoded through the catalog.
        result.strName = new byte[34];
        Array.Copy(data, offset,result.strName, 0, result.strName.Length);

        offset += 34;
        result.bPriorityAlarmCall = data[offset];
        offset++;
        result.ucReserve1 = new byte[3];
        Array.Copy(data, offset, result.ucReserve1, 0, result.ucReserve1.Length);

        return result;
    }

    /// <summary>
    /// 模拟报警
    /// </summary>
    public DBT_AALARM ParseAnalogAlarm(byte[] data)
    {
        // Reads 56 bytes: nine single-byte settings at 0 to 8, 3 reserved bytes at 9 to 11, a
        // 16-bit revert channel id at 12, a 34-byte name at 14, seven signalling bytes at 48 to 54
        // and one reserved byte at 55. There is no local-beep byte as in ParseDigitalAlarm, so the
        // reserved block is one byte longer and the name still starts at 14.
        DBT_AALARM result;
        result = new DBT_AALARM();
        int offset = 0;

        result.ucAAlarmId = data[offset];
        offset++;
        result.ucAlarmType = data[offset];
        offset++;
        result.ucAlarmMode = data[offset];
        offset++;
        result.ucAutoCallEnable = data[offset];
        offset++;
        result.ucAlarmCallCount = data[offset];
        offset++;
        result.ucHotRecvDuration = data[offset];
        offset++;
        result.ucHotMicDuration = data[offset];
        offset++;
        result.ucImpoliteTryNum = data[offset];
        offset++;
        result.ucPoliteTryNum = data[offset];
        offset++;
        result.ucReversed = new byte[3];
        Array.Copy(data, offset, result.ucReversed, 0, result.ucReversed.Length);
        offset += 3;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 34;
        // Offset 48 here; signal type, telegram, duration, count, local alarm, squelch mode and
        // background tone follow at 48 to 54.
        result.ucAlarmSignalType = data[offset];
        offset++;
        result.ucAlarmTelegram = data[offset];
        offset++;
        result.ucAlarmDuration = data[offset];
        offset++;
        result.ucAlarmCount = data[offset];
        offset++;
        result.ucLocalAlarmEnable = data[offset];
        offset++;
        result.ucAlarmSqMode = data[offset];
        offset++;
        result.ucBgToneEnable = data[offset];
        offset++;
        result.ucReserve1 = data[offset];

        return result;
    }

    /// <summary>
    /// 解析扫描
    /// </summary>
    public DBT_SCAN_BASIC ParseScanBasic(byte[] data)
    {
        // Reads two 16-bit values, the hold time at 0 and the sample time at 2, so 4 bytes are
        // needed.
        DBT_SCAN_BASIC result;

        result = new DBT_SCAN_BASIC();
        int offset = 0;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usScanHoldTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        ushort sampleTime = BitConverter.ToUInt16(buffer, 0);
        // Sample times below 200 are raised to 200 and larger values kept; for example 150 becomes
        // 200 while 350 stays 350. ParseScanSampleTime reads the same field without this floor.
        if (sampleTime < 200)
        {
            sampleTime = 200;
        }
        result.usScanSampleTime = sampleTime;
        return result;
    }

    /// <summary>
    /// 解析扫描
    /// </summary>
    public DBT_SCAN ParseScan(byte[] data)
    {
        // Reads 80 bytes: scan id at 0, acknowledge flag at 1, four 16-bit values at 2, 4, 6 and 8
        // (hold time, two priority channels, transmit channel), sixteen 16-bit channel ids at 10
        // to 41, a 34-byte name at 42, the channel count at 76 and 3 reserved bytes at 77 to 79.
        int offset;
        byte[] buffer;
        int i;
        DBT_SCAN result;
        result = new DBT_SCAN();
        offset = 0;

        result.ucScanId = data[offset];
        offset++;
        result.ucBeAck = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usScanHoldTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usFirstPriChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usSecondPriChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTxChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.usnChArray = new ushort[16];
        // All sixteen slots are read whatever ucChNum says; the count is stored separately after
        // the name and does not trim the array.
        for (i = 0; i < 16; i++)
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnChArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        // 0x22 is 34, the name length, so the channel count lands at 76.
        offset += 0x22;
        result.ucChNum = data[offset];
        offset++;
        result.ucReserve = new byte[3];
        Array.Copy(data, offset, result.ucReserve, 0, result.ucReserve.Length);
        return result;
    }

    /// <summary>
    /// 解析漫游基本配置
    /// </summary>
    public DBT_ROAM_BASIC ParseRoamBasic(byte[] data)
    {
        // Reads 8 bytes: five single-byte roaming settings at 0 to 4 and 3 reserved bytes at 5 to
        // 7.
        DBT_ROAM_BASIC result;
        result = new DBT_ROAM_BASIC();
        int offset = 0;

        result.ucActiveSiteSearch = data[offset];
        offset++;
        result.ucSiteSearchTime = data[offset];
        offset++;
        result.ucRssiCheckTime = data[offset];
        offset++;
        result.ucAutoRoamSearchTime = data[offset];
        offset++;
        result.ucAutoRoamSleepTime = data[offset];
        offset++;
        result.ucReserve = new byte[3];
        Array.Copy(data, offset, result.ucReserve, 0, result.ucReserve.Length);
        return result;
    }

    /// <summary>
    /// 解析漫游
    /// </summary>
    public DBT_ROAM ParseRoam(byte[] data)
    {
        // Reads 72 bytes: roam id, RSSI threshold, channel count and a reserved byte at 0 to 3,
        // sixteen 16-bit channel ids at 4 to 35, a 34-byte name at 36 and 2 reserved bytes at 70
        // and 71. All sixteen slots are read regardless of ucChNum.
        DBT_ROAM result;
        result = new DBT_ROAM();
        int offset = 0;

        result.ucRoamId = data[offset];
        offset++;
        result.ucRssiThreshold = data[offset];
        offset++;
        result.ucChNum = data[offset];
        offset++;
        result.ucReserve = data[offset];
        offset++;
        result.usnChArray = new ushort[16];
        byte[] chunk = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            chunk = new byte[2];
            Array.Copy(data, offset, chunk, 0, chunk.Length);
            result.usnChArray[i] = BitConverter.ToUInt16(chunk, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset,result.strName, 0, result.strName.Length);

        // 22 + 12 is 34, the name length, so the second reserved field starts at 70.
        offset += 22 + 12;
        result.ucReserve2 = new byte[2];
        Array.Copy(data, offset, result.ucReserve2, 0, result.ucReserve2.Length);

        return result;
    }

    /// <summary>
    /// 解析DMR基本配置
    /// </summary>
    public DBT_DMR_BASIC ParseDmrBasic(byte[] data)
    {
        // Reads 40 bytes: a 32-bit radio id at 0 and repeater id at 4, three 16-bit times at 8, 10
        // and 12, single bytes at 14 to 20 (remote monitor, Part1, priority level, call mode,
        // group queue, Part3, Part2), then the 16-byte authentication key at 24.
        int offset = 0;

        DBT_DMR_BASIC result;
        result = new DBT_DMR_BASIC();

        byte[] buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulRadioId = BitConverter.ToUInt32(buffer, 0);

        offset += 4;
        byte[] repeaterBytes = new byte[4];
        Array.Copy(data, offset, repeaterBytes, 0, repeaterBytes.Length);
        result.ulRepeatorId = BitConverter.ToUInt32(repeaterBytes, 0);

        offset += 4;
        // The 4-byte buffer is reused for the 16-bit fields: Array.Copy takes four bytes, ToUInt16
        // uses only the first two, and offset moves by two, so each value still comes from its own
        // position. The two extra bytes always fall inside a record long enough to hold the key.
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTxPreambleDuration = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTAGroupCallHangTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTAPrivateCallHangTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucRemoteMonitorDuration = data[offset];

        offset++;
        result.DMR_BASICPart1 = new DMR_BASICPart1().toModel(data[offset]);
        offset++;
        result.ucCallPriorLevel = data[offset];
        offset++;
        result.ucCallMode = data[offset];
        offset++;
        result.ucGroupQueue = data[offset];
        offset++;
        // Part3 comes before Part2 in this layout: Part3 at 19, Part2 at 20.
        result.DMR_BASICPart3 = new DMR_BASICPart3().toModel(data[offset]);
        offset++;
        result.DMR_BASICPart2 = new DMR_BASICPart2().toModel(data[offset]);

        // This skips the Part2 byte and three more bytes before the 16-byte key, so the key starts
        // at offset 24.
        offset += 1 + 3;
        result.ucAuthenticationKey = new byte[16];
        Array.Copy(data, offset, result.ucAuthenticationKey, 0, result.ucAuthenticationKey.Length);

        return result;
    }

    /// <summary>
    /// 解析DMR加密密钥
    /// </summary>
    public DBT_DMR_ENCRYPT_KEY ParseDmrEncryptKey(byte[] data)
    {
        // Only byte 0, the enable flag, is read; ucReserve is a new three-byte array of zeros, not
        // a copy of bytes 1 to 3.
        DBT_DMR_ENCRYPT_KEY result;
        result = new DBT_DMR_ENCRYPT_KEY();
        int offset = 0;

        result.ubEncryptEnable = data[offset];
        offset++;
        result.ucReserve= new byte[3];
        offset += 3 ;
        return result;
    }
    /// <summary>
    /// DMR群组联系人名单
    /// </summary>
    public DBT_DCG ParseDcg(byte[] data)
    {
        // The group id and a reserved byte come first, then the raw 34-byte name at offset 2, kept
        // undecoded.
        DBT_DCG result;
        result = new DBT_DCG();
        int offset = 0;

        result.ucDcgId = data[offset];
        offset++;
        result.ucReserve = data[offset];
        offset++;
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 34;
        // Limits.DcgContactSlots two-byte contact ids follow the 36-byte header.
        result.usnContactArray = new ushort[Limits.DcgContactSlots];
        byte[] chunk = new byte[2];
        // Contact i is read from 36 + 2 * i, so data must reach 36 + 2 * Limits.DcgContactSlots
        // bytes or the last copies throw ArgumentException.
        for (int i = 0; i < Limits.DcgContactSlots; i++)
        {
            chunk = new byte[2];
            Array.Copy(data, offset, chunk, 0, chunk.Length);
            result.usnContactArray[i] = BitConverter.ToUInt16(chunk, 0);
            offset += 2;
        }
        return result;
    }

    /// <summary>
    /// DMR联系人
    /// </summary>
    public DBT_DCONTACT ParseDcontact(byte[] data)
    {
        // Reads 44 bytes: a 16-bit contact id at 0 and sort id at 2, a 32-bit caller id at 4, a
        // 34-byte name at 8, the in-use byte at 42 and a JSON flag byte at 43.
        DBT_DCONTACT result;
        result = new DBT_DCONTACT();
        int offset = 0;
        byte[] buffer;
        do
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usContactId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usSortId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            // A new 4-byte buffer is needed for the 32-bit caller id; the 2-byte buffer used above
            // is too short for ToUInt32.
            buffer = new byte[4];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ulCallerId = BitConverter.ToUInt32(buffer, 0);

            offset += 4;
            result.strName = new byte[34];
            Array.Copy(data, offset, result.strName, 0, result.strName.Length);

            offset += 34;
            result.ubInUse = data[offset];
            offset++;
            // ubJson is true only for the exact value 1; 0, 2 or 0xFF all give false.
            result.ubJson = (data[offset] == 1);
        } while (false);
        return result;
    }

    /// <summary>
    /// 返回接收群组记录数组
    /// </summary>
    /// <param name="data">传入的群组数据</param>
    /// <returns>返回所有的接受信息</returns>
    public DBT_RX_GROUP_LIST ParseRxGroupList(byte[] data, bool isNewFormat, bool forceV1)
    {
        // forceV1 overrides isNewFormat: V2 is used only when forceV1 is false and isNewFormat is
        // true, and every other combination reads the V1 layout.
        if (forceV1)
        {
            return ParseRxGroupListV1(data);
        }
        else if (isNewFormat)
        {
            return ParseRxGroupListV2(data);
        }
        else
        {
            return ParseRxGroupListV1(data);
        }
    }

    /// <summary>
    /// 旧版固件解析m_acRxGroupBuf[128][98]
    /// </summary>
    public DBT_RX_GROUP_LIST ParseRxGroupListV1(byte[] data)
    {
        // V1 layout of 72 bytes: a 16-bit list id at 0, 3 skipped bytes at 2 to 4, the group count
        // at 5, sixteen 16-bit group ids at 6 to 37 and a raw 34-byte name at 38.
        DBT_RX_GROUP_LIST result;
        int offset = 0;
        byte[] buffer;

        result = new DBT_RX_GROUP_LIST();
        buffer = new byte[2];

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucRglId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        offset += 3;

        result.ucGroupNum = data[offset];
        offset++;
        result.usnGroupArray = new ushort[16];
        buffer = new byte[2];
        // All sixteen group ids are read regardless of ucGroupNum; group i comes from 6 + 2 * i.
        for (int i = 0; i < 16; i++)
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnGroupArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        return result;
    }
    /// <summary>
    /// 解析m_acRxGroupBuf[128][98]
    /// </summary>
    public DBT_RX_GROUP_LIST ParseRxGroupListV2(byte[] data)
    {
        // V2 layout of 68 bytes: the list id shrinks to one byte at 0 and the skipped bytes are
        // gone, so the count is at 1, group i at 2 + 2 * i and the name at 34.
        DBT_RX_GROUP_LIST result;
        int offset = 0;
        byte[] buffer;

        result = new DBT_RX_GROUP_LIST();
        buffer = new byte[2];

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucRglId = data[offset];
        offset ++;

        result.ucGroupNum = data[offset];
        offset++;
        result.usnGroupArray = new ushort[16];
        buffer = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnGroupArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        return result;
    }
    /// <summary>
    /// DMR预设短信
    /// </summary>
    public DBT_PRESET_SMS ParsePresetSms(byte[] data)
    {
        // Reads the SMS id at 0, a reserved byte at 1, a 16-bit content length at 2, then (length
        // + 1) * 2 content bytes from offset 4.
        DBT_PRESET_SMS result;
        result = new DBT_PRESET_SMS();
        int offset = 0;

        result.ucSmsId = data[offset];
        offset++;
        result.ucReserve = data[offset];
        offset++;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usContentLen = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // For example a length of 5 gives 12 content bytes at 4 to 15, so data must be at least 16
        // bytes or CheckedLength throws ArgumentException. The largest length, 65535, gives
        // 131072, which fits in int.
        int length = CheckedLength(data, offset, (result.usContentLen + 1) * 2);

        result.strContent = new byte[length];
        Array.Copy(data, offset, result.strContent, 0, length);
        return result;
    }
    /// <summary>
    /// DMR预设短信
    /// </summary>
    public DBT_PRESET_SMS ParsePresetSmsV2(byte[] data)
    {
        // Same as ParsePresetSms except that two more bytes at 4 and 5 are skipped after the
        // length, so content starts at 6; a length of 5 needs 12 content bytes and at least 18
        // bytes of data.
        DBT_PRESET_SMS result;
        result = new DBT_PRESET_SMS();
        int offset = 0;

        result.ucSmsId = data[offset];
        offset++;
        result.ucReserve = data[offset];
        offset++;

        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usContentLen = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        offset += 2;
        int length = CheckedLength(data, offset, (result.usContentLen + 1) * 2);

        result.strContent = new byte[length];
        Array.Copy(data, offset, result.strContent, 0, length);
        return result;
    }

    /// <summary>
    /// 双音系统参数
    /// </summary>
    public DBT_2TONE_SYS Parse2ToneSystem(byte[] data)
    {
        // Reads 72 bytes: id and reserved byte at 0 and 1, five 16-bit tone timings at 2 to 11, a
        // 34-byte name at 12, a 16-bit polite wait at 46, idle-acknowledge and reserved bytes at
        // 48 and 49, four 16-bit tone frequencies at 50 to 57, three 4-byte raw fields at 58, 62
        // and 66, and 2 reserved bytes at 70.
        DBT_2TONE_SYS result;
        result = new DBT_2TONE_SYS();
        int offset = 0;
        byte[] buffer;

        result.ucParaId = data[offset];
        offset++;
        result.ucReversed1 = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPreCarrierDuration = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucFirstToneHoldTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucSecondToneHoldTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucLongToneHoldTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucSpaceToneInterval = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 34;
        // The 2-byte buffer from the timings still has the right size for the 16-bit fields after
        // the name.
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPoliteWaitTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucIdleAckEnable = data[offset];
        offset++;
        result.ucReversed2 = data[offset];
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usToneAFre = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usToneBFre = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usToneCFre = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usToneDFre = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // The decode-type, call-type and reply fields are kept as raw 4-byte arrays and not
        // converted to numbers.
        result.ulDecodeType = new byte[4];
        Array.Copy(data, offset, result.ulDecodeType, 0, result.ulDecodeType.Length);

        offset += 4;
        result.ulCallType = new byte[4];
        Array.Copy(data, offset, result.ulCallType, 0, result.ulCallType.Length);

        offset += 4;
        result.ulReply = new byte[4];
        Array.Copy(data, offset, result.ulReply, 0, result.ulReply.Length);

        offset += 4;
        result.ucReversed3 = new byte[2];
        Array.Copy(data, offset, result.ucReversed3, 0, result.ucReversed3.Length);

        return result;
    }

    /// <summary>
    /// 双音联系人
    /// </summary>
    public DBT_2TONE_CONTACT Parse2ToneContact(byte[] data)
    {
        // Reads 44 bytes: four single bytes at 0 to 3 (id, sort id, transit type, two-tone system
        // id), two 16-bit tone frequencies at 4 and 6, a 34-byte name at 8 and 2 reserved bytes at
        // 42.
        DBT_2TONE_CONTACT result;
        result = new DBT_2TONE_CONTACT();
        int offset = 0;
        byte[] buffer;

        result.ucParaId = data[offset];
        offset++;
        result.ucSortId = data[offset];
        offset++;
        result.ucTransitType = data[offset];
        offset++;
        result.uc2ToneSysId = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usFirstToneFre = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usSecondToneFre = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 0x22;
        result.ucReversed = new byte[2];
        Array.Copy(data, offset, result.ucReversed, 0, result.ucReversed.Length);
        return result;
    }

    /// <summary>
    /// 双音属性
    /// </summary>
    public DBT_2TONE_PROPERTY Parse2ToneProperty(byte[] data)
    {
        // Reads 16 bytes: id at 0, 3 reserved bytes, a 5-byte signalling-type array at 4, a 5-byte
        // call list at 9 and 2 reserved bytes at 14; all multi-byte fields are raw copies.
        DBT_2TONE_PROPERTY result;
        result = new DBT_2TONE_PROPERTY();
        int offset = 0;

        result.ucParaId = data[offset];
        offset++;
        result.ucReversed1 = new byte[3];
        Array.Copy(data, offset, result.ucReversed1, 0, result.ucReversed1.Length);
        offset += 3;

        result.ucSignalingType = new byte[5];
        Array.Copy(data, offset, result.ucSignalingType, 0, result.ucSignalingType.Length);
        offset += 5;
        result.ucCallList = new byte[5];
        Array.Copy(data, offset, result.ucCallList, 0, result.ucCallList.Length);

        offset += 5;
        result.ucReversed2 = new byte[2];
        Array.Copy(data, offset, result.ucReversed2, 0, result.ucReversed2.Length);
        return result;
    }

    /// <summary>
    /// 五音编码序列
    /// </summary>
    public DBT_5TONE_CODE_SEQ Parse5ToneCodeSeq(byte[] data)
    {
        // Reads 16 bytes: id and reserved byte at 0 and 1, a 16-bit pre-carrier duration at 2 and
        // first-tone extension at 4, an 8-byte code sequence at 6 and 2 reserved bytes at 14.
        DBT_5TONE_CODE_SEQ result;
        result = new DBT_5TONE_CODE_SEQ();
        int offset = 0;
        byte[] buffer;

        result.ucParaId = data[offset];
        offset++;
        result.ucReversed1 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usPreCarrierDuration = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usFirstToneExt = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucCodeSeq = new byte[8];
        Array.Copy(data, offset, result.ucCodeSeq, 0, result.ucCodeSeq.Length);

        offset += 8;
        result.ucReversed2 = new byte[2];
        Array.Copy(data, offset, result.ucReversed2, 0, result.ucReversed2.Length);

        return result;
    }
    /// <summary>
    /// 五音信令配置
    /// </summary>
    public DBT_5TONE_SIGNAL_CONFIG Parse5ToneSignalConfig(byte[] data)
    {
        // Reads 8 bytes: a 16-bit sequence timeout at 0, wait-acknowledge time at 2, retry count
        // at 3, a 16-bit carrier-detect time at 4 and 2 reserved bytes at 6. The do/while(false)
        // body runs once.
        DBT_5TONE_SIGNAL_CONFIG result;
        result = new DBT_5TONE_SIGNAL_CONFIG();
        int offset = 0;
        byte[] buffer = new byte[2];
        do
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucSeqOverTime = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
            result.ucWaitAckTime = data[offset];
            offset++;
            result.ucRetryCount = data[offset];
            offset++;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucCarrierDetectTime = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
            result.ucReversed = new byte[2];
            Array.Copy(data, offset, result.ucReversed, 0, result.ucReversed.Length);
        } while (false);
        return result;
    }

    /// <summary>
    /// 五音编码电报
    /// </summary>
    public DBT_5TONE_CODE_TELEGRAM Parse5ToneCodeTelegram(byte[] data)
    {
        // Reads 12 bytes: six single bytes at 0 to 5 (id, system id, three sequence ids,
        // reserved), a 16-bit carrier hold time at 6, acknowledge and retry flags at 8 and 9, and
        // 2 reserved bytes at 10.
        DBT_5TONE_CODE_TELEGRAM result;
        result = new DBT_5TONE_CODE_TELEGRAM();
        int offset = 0;
        byte[] buffer;

        result.ucParaId = data[offset];
        offset++;
        result.uc5toneSysId = data[offset];
        offset++;
        result.ucFirstSeq = data[offset];
        offset++;
        result.ucSecondSeq = data[offset];
        offset++;
        result.ucThirdSeq = data[offset];
        offset++;
        result.ucReserve1 = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usCarrierHoldTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucAckExpectedEnable = data[offset];
        offset++;
        result.ucRetryEnable = data[offset];
        offset++;
        result.ucReserve2 = new byte[2];
        Array.Copy(data, offset, result.ucReserve2, 0, result.ucReserve2.Length);

        return result;
    }

    /// <summary>
    /// 五音解码定义
    /// </summary>
    public DBT_5TONE_DECODE_DEF Parse5ToneDecodeDef(byte[] data)
    {
        // Reads 44 bytes: five single-byte settings at 0 to 4 and 3 reserved bytes, then three
        // 12-byte sequence blocks at 8, 20 and 32. Each block holds a type byte, a group byte, an
        // 8-byte decode sequence and 2 reserved bytes.
        DBT_5TONE_DECODE_DEF result;
        result = new DBT_5TONE_DECODE_DEF();
        int offset = 0;

        result.ucParaId = data[offset];
        offset++;
        result.ucDecodeType = data[offset];
        offset++;
        result.ucAutoAckId = data[offset];
        offset++;
        result.ucAutoResetEnable = data[offset];
        offset++;
        result.ucCallAckEnable = data[offset];
        offset++;
        result.ucReversed0 = new byte[3];
        Array.Copy(data, offset, result.ucReversed0, 0, result.ucReversed0.Length);

        offset += 3;
        result.ucSeqOneType = data[offset];
        offset++;
        result.ucGroupSeqOne = data[offset];
        offset++;
        result.ucDecodeSeqOne = new byte[8];
        Array.Copy(data, offset, result.ucDecodeSeqOne, 0, result.ucDecodeSeqOne.Length);

        offset += 8;
        result.ucReversed1 = new byte[2];
        Array.Copy(data, offset, result.ucReversed1, 0, result.ucReversed1.Length);

        offset += 2;
        // The second block starts at 20, twelve bytes after the first; the third follows at 32.
        result.ucSeqTwoType = data[offset];
        offset++;
        result.ucGroupSeqTwo = data[offset];
        offset++;
        result.ucDecodeSeqTwo = new byte[8];
        Array.Copy(data, offset, result.ucDecodeSeqTwo, 0, result.ucDecodeSeqTwo.Length);

        offset += 8;
        result.ucReversed2 = new byte[2];
        Array.Copy(data, offset, result.ucReversed2, 0, result.ucReversed2.Length);

        offset += 2;
        result.ucSeqThreeType = data[offset];
        offset++;
        result.ucGroupSeqThree = data[offset];
        offset++;
        result.ucDecodeSeqThree = new byte[8];
        Array.Copy(data, offset, result.ucDecodeSeqThree, 0, result.ucDecodeSeqThree.Length);

        offset += 8;
        result.ucReversed3 = new byte[2];
        Array.Copy(data, offset, result.ucReversed3, 0, result.ucReversed3.Length);
        return result;
    }

    /// <summary>
    /// 五音自动应答
    /// </summary>
    public DBT_5TONE_AUTO_ACK Parse5ToneAutoAck(byte[] data)
    {
        // Reads 8 bytes: id and acknowledge-telegram id at 0 and 1, a 16-bit delay at 2, the
        // channel-idle flag at 4 and 3 reserved bytes at 5 to 7.
        DBT_5TONE_AUTO_ACK result;
        result = new DBT_5TONE_AUTO_ACK();
        int offset = 0;

        result.ucParaId = data[offset];
        offset++;
        result.ucAckTelegramId = data[offset];
        offset++;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usAckDelayTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucChannelIdleEnable = data[offset];
        offset++;
        result.ucReserve = new byte[3];
        Array.Copy(data, offset, result.ucReserve, 0, result.ucReserve.Length);

        return result;
    }

    /// <summary>
    /// 五音系统
    /// </summary>
    public DBT_5TONE_SYS Parse5ToneSystem(byte[] data)
    {
        // Reads 40 bytes: four single bytes at 0 to 3, a 16-bit single-tone interval at 4, the
        // tone duration at 6, a reserved byte at 7 and sixteen 16-bit frequency codes at 8 to 39;
        // code i comes from 8 + 2 * i.
        DBT_5TONE_SYS result;
        result = new DBT_5TONE_SYS();
        int offset = 0;
        byte[] buffer;

        result.ucParaId = data[offset];
        offset++;
        result.ucNormalType = data[offset];
        offset++;
        result.ucRepeatCode = data[offset];
        offset++;
        result.ucGroupCallCode = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usSingleToneInterval = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucSingleToneDuration = data[offset];
        offset++;
        result.ucReversed = data[offset];
        offset++;
        result.usNormalFreCodeTable = new ushort[16];
        for (int i = 0; i < 16; i++)
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usNormalFreCodeTable[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        return result;
    }

    /// <summary>
    /// 五音联系人
    /// </summary>
    public DBT_5TONE_CONTACT Parse5ToneContact(byte[] data)
    {
        // Reads 44 bytes: id and sort id at 0 and 1, an 8-byte address code at 2 and a raw 34-byte
        // name at 10.
        DBT_5TONE_CONTACT result;
        result = new DBT_5TONE_CONTACT();
        int offset = 0;

        result.ucParaId = data[offset];
        offset++;
        result.ucSortId = data[offset];
        offset++;
        result.ucnAddrCode = new byte[8];
        Array.Copy(data, offset, result.ucnAddrCode, 0, result.ucnAddrCode.Length);

        offset += 8;
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        return result;
    }

    /// <summary>
    /// 五音属性
    /// </summary>
    public DBT_5TONE_PROPERTY Parse5ToneProperty(byte[] data)
    {
        // Reads 24 bytes: four single bytes at 0 to 3, three 5-byte arrays at 4, 9 and 14, a
        // reserved byte at 19, a 2-byte decode definition at 20 and 2 reserved bytes at 22. The
        // decode definition stays a raw byte pair rather than a 16-bit number.
        DBT_5TONE_PROPERTY result;
        result = new DBT_5TONE_PROPERTY();
        int offset = 0;

        result.ucParaId = data[offset];
        offset++;
        result.ucOnlineCodeMode = data[offset];
        offset++;
        result.ucOnlineCodeTelegram = data[offset];
        offset++;
        result.ucOfflineCodeTelegram = data[offset];
        offset++;
        result.ucSignalType = new byte[5];
        Array.Copy(data, offset, result.ucSignalType, 0, result.ucSignalType.Length);

        offset += 5;
        result.ucCallList = new byte[5];
        Array.Copy(data, offset, result.ucCallList,0, result.ucCallList.Length);

        offset += 5;
        result.ucServiceType = new byte[5];
        Array.Copy(data, offset, result.ucServiceType, 0, result.ucServiceType.Length);

        offset += 5;
        result.ucReversed1 = data[offset];
        offset++;
        result.usDecodeDefinition = new byte[2];
        Array.Copy(data, offset, result.usDecodeDefinition, 0, result.usDecodeDefinition.Length);

        offset += 2;
        result.ucReversed2 = new byte[2];
        Array.Copy(data, offset, result.ucReversed2, 0, result.ucReversed2.Length);
        return result;
    }

    /// <summary>
    /// 解析zone记录的信息
    /// </summary>
    public DBT_ZONE ParseZoneFlagged(RadioDataStore store, byte[] data, bool withChannels)
    {
        // withChannels selects ParseZoneWithChannels, which consults the store's existing zones;
        // the other path reads the shorter low-capacity layout.
        if (withChannels)
        {
            return ParseZoneWithChannels(store, data);
        }
        return ParseZoneV1(store, data);
    }

    public DBT_ZONE ParseZoneV1(RadioDataStore store, byte[] data)
    {
        // Reads the zone id at 0, the channel count at 1, then Limits.LowZoneChannelSlots channel
        // ids and a 34-byte name that is decoded to a string.
        int offset, i;
        byte[] buffer, nameBytes;
        DBT_ZONE result;
        result = new DBT_ZONE();
        offset = 0;

        result.ucZoneId = data[offset];
        offset++;
        result.ucChNum = data[offset];
        offset++;//zone下的信道数量
        // All slots are read whatever ucChNum says; the count is stored but does not trim the
        // array.
        result.usnChArray = new ushort[Limits.LowZoneChannelSlots];
        // Limits.LowZoneChannelSlots two-byte channel ids are read, so the name starts at 2 + 2 *
        // Limits.LowZoneChannelSlots.
        for (i = 0; i < Limits.LowZoneChannelSlots; i++)
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnChArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        //去除名字后面的空格
        nameBytes = new byte[34];
        Array.Copy(data, offset, nameBytes, 0, nameBytes.Length);
        // Only the decoded string is kept; the raw name bytes are not stored on the result.
        result.strZoneName = catalog.DecodeUnicodeString(nameBytes);
        return result;
    }

    /// <summary>
    /// 解析带信道列表的zone
    /// </summary>
    public DBT_ZONE ParseZoneWithChannels(RadioDataStore store, byte[] data)
    {
        // Reads a zone whose channel ids follow the id and count bytes, but first checks whether
        // any zone already in store has a channel id of 0. A zero id is kept as 0 only for the
        // first zero seen across the store and this record, and every later zero becomes 0xFFFF.
        // The name is read from its fixed place after 64 slots and decoded through the catalog.
        DBT_ZONE result;
        int offset = 0, i;
        byte[] buffer;
        byte[] nameBytes;
        bool hasEmptySlot = false;
        // The scan only sets a flag; foreach over a stored zone's usnChArray throws
        // NullReferenceException if that zone has no channel array.
        foreach (DM037_V2.Model.DBT_ZONE item in store.GetZones())
        {
            DM037_V2.Model.DBT_ZONE zone = item;
            foreach(ushort channelId in zone.usnChArray)
            {
                if(channelId==0)
                {
                    hasEmptySlot = true;
                }
            }
        }
        
        result = new DBT_ZONE();
        //新格式，高位不足时，用0补齐
        offset = 0;
        result.ucZoneId = data[offset];
        offset++;
        result.ucChNum = data[offset];
        offset++;
        result.usnChArray = Enumerable.Repeat<ushort>(0xFFFF, Limits.MAX_CHANNEL_NUM_PERZONE).ToArray();
        // The loop count must not exceed 64: the skip below is 2 * (64 -
        // Limits.MAX_CHANNEL_NUM_PERZONE), which would turn negative and move the name read back
        // into the channel slots.
        for (i = 0; i < Limits.MAX_CHANNEL_NUM_PERZONE; i++)//zone下的信道数量
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            ushort channelId = BitConverter.ToUInt16(buffer, 0);
            // Worked example with no zero ids in the store: slots 0, 0, 5 become 0, 0xFFFF, 5. If
            // the store already holds a zero id, both zeros become 0xFFFF.
            if(channelId==0)
            {
                if(hasEmptySlot)
                {
                    channelId = 0xFFFF;
                }
                // Setting the flag after the first zero is what turns every later zero in this
                // record into 0xFFFF.
                hasEmptySlot = true;
            }
            result.usnChArray[i] = channelId;
            offset += 2;
        }
        // The record reserves 64 two-byte slots but only Limits.MAX_CHANNEL_NUM_PERZONE are read.
        // The unused slots are skipped so the name is read from its fixed position, 2 + 128 bytes
        // in.
        offset += 2*( 64- Limits.MAX_CHANNEL_NUM_PERZONE);

        //去除名字后面的空格
        nameBytes = new byte[34];
        Array.Copy(data, offset, nameBytes, 0, nameBytes.Length);
        result.strZoneName = catalog.DecodeUnicodeString(nameBytes);
        return result;
    }
    
    /// <summary>
    /// 获取信道数据
    /// </summary>
    /// <param name="isVirtualCluster">是否带虚拟集群参数</param>
    /// <param name="isMultiHop">是否带多跳参数</param>
    /// <param name="isFixed">是否是固定频点</param>
    /// <param name="hasSite">是否带站点参数</param>
    public DBT_CHANNEL ParseChannel(byte[] data, bool isFixed, bool isVirtualCluster, bool hasSite, bool isMultiHop)
    {
        // Reads a 56-byte header, then a digital block of 12 or 16 bytes and a 28-byte analog
        // block. Header: 16-bit id at 0, type and analog hang time at 2 and 3, 32-bit receive and
        // transmit frequencies at 4 and 8, scan/roam flag and id at 12 and 13, a 34-byte name at
        // 14, channelPart1 at 48, alarm id, power and access at 49 to 51, a 16-bit time-out at 52,
        // rekey delay and default transmit type at 54 and 55.
        int offset;
        byte[] buffer;
        int digitalSize;
        DBT_CHANNEL result;
        result = new DBT_CHANNEL();
        offset = 0;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucChType = data[offset];
        offset++;
        result.ucAnalogCallHangTime = data[offset];
        offset++;
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulRxFre = BitConverter.ToUInt32(buffer, 0);
        offset += 4;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulTxFre = BitConverter.ToUInt32(buffer, 0);

        offset += 4;
        // uloffSet is the transmit frequency minus the receive frequency, cast to int; for example
        // receive 400000000 and transmit 410000000 give 10000000.
        result.uloffSet = (int)(result.ulTxFre - result.ulRxFre);
        result.ucIsScanOrRoam = data[offset];
        offset++;
        result.ucScanOrRoamId = data[offset];
        offset++;

        buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        // The name is decoded through the catalog, so strChName holds a string rather than raw
        // bytes.
        result.strChName = catalog.DecodeUnicodeString(buffer);
        offset += 34;
        result.channelPart1 = new ChannelPart1().toModel(data[offset]);
        offset++;

        result.ucAlarmId = data[offset];
        offset++;
        result.ueTxPowerLevel = data[offset];
        offset++;
        result.ueChAcess = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTotTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucTotRekeyDelayTime = data[offset];
        offset++;
        result.ucDefTxChType = data[offset];
        offset++;

        // The digital block is 16 bytes for the virtual cluster layout with a site and 12 bytes
        // for every other layout. Multi-hop takes priority over cluster, and cluster over fixed,
        // both here and in the parser choice below. The two chains must stay in the same order.
        digitalSize = 0;
        if (isMultiHop)
        {
            digitalSize = 12;
        }
        else if (isVirtualCluster)
        {
            digitalSize = hasSite ? 16 : 12;//带virtualcluster的大小
        }
        else if(isFixed)
        {
            digitalSize = 12;
        }
        else
        {
            digitalSize = 12;
        }

        // The digital block is copied into its own buffer, so each digital parser reads from
        // offset 0 of a block of exactly its size.
        buffer = new byte[digitalSize];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        if (isMultiHop)
        {
            result.tDigital = ParseDigitalChannelMultiHop(buffer);
        }
        else if (isVirtualCluster)
        {
            result.tDigital = ParseDigitalChannelCluster(buffer,hasSite);
        }
        else if (isFixed)
        {
            result.tDigital = ParseDigitalChannelFixed(buffer);
        }
        else
        {
            result.tDigital = ParseDigitalChannel(buffer);
        }
        // After the block the analog part starts at 68 for a 12-byte block and at 72 for a 16-byte
        // one, so records are 96 or 100 bytes long.
        offset += digitalSize;

        buffer = new byte[28];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.tAnalog = ParseAnalogChannel(buffer);
        return result;
    }

    /// <summary>
    /// Same 56-byte header and 28-byte analog tail as ParseChannel, but the digital block is always
    /// 12 bytes: ParseDigitalChannelMultiHop when isMultiHop is set, ParseDigitalChannelFixed
    /// otherwise. Records are 96 bytes.
    /// </summary>
    public DBT_CHANNEL ParseChannelBasic(byte[] data,bool isMultiHop)
    {
        int offset;
        byte[] buffer;
        DBT_CHANNEL result;
        result = new DBT_CHANNEL();
        offset = 0;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucChType = data[offset];
        offset++;
        result.ucAnalogCallHangTime = data[offset];
        offset++;
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulRxFre = BitConverter.ToUInt32(buffer, 0);
        offset += 4;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulTxFre = BitConverter.ToUInt32(buffer, 0);

        offset += 4;
        result.uloffSet = (int)(result.ulTxFre - result.ulRxFre);
        result.ucIsScanOrRoam = data[offset];
        offset++;
        result.ucScanOrRoamId = data[offset];
        offset++;

        buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.strChName = catalog.DecodeUnicodeString(buffer);
        offset += 34;
        result.channelPart1 = new ChannelPart1().toModel(data[offset]);
        offset++;

        result.ucAlarmId = data[offset];
        offset++;
        result.ueTxPowerLevel = data[offset];
        offset++;
        result.ueChAcess = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTotTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucTotRekeyDelayTime = data[offset];
        offset++;
        result.ucDefTxChType = data[offset];
        offset++;
        buffer = new byte[12];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        if (isMultiHop)
        {
            result.tDigital = ParseDigitalChannelMultiHop(buffer);
        }
        else
        {
            result.tDigital = ParseDigitalChannelFixed(buffer);//固定频点
        }
        offset += 12;
        buffer = new byte[28];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.tAnalog = ParseAnalogChannel(buffer);
        return result;
    }

    /// <summary>
    /// 解析模拟信道配置类
    /// </summary>
    /// <param name="data">模拟信道配置类字节数组</param>
    private DBT_CHANNEL_ANALOG ParseAnalogChannel(byte[] data)
    {
        // Reads a 28-byte analog block: signal type, property list, bandwidth and analogPart1 at 0
        // to 3, a 16-bit scramble frequency at 4, three single bytes at 6 to 8, the subtone type
        // and signal bytes at 9 to 11, four 16-bit subtone codes at 12 to 19, and seven
        // single-byte squelch, reset, tone and mode fields at 20 to 26.
        DBT_CHANNEL_ANALOG result;
        int offset = 0;
        byte[] buffer;

        result = new DBT_CHANNEL_ANALOG();
        result.ucSignalType = data[offset];
        offset++;
        result.ucPropertyList = data[offset];
        offset++;
        result.ucChannelBand = data[offset];//添加的带宽
        offset++;
        result.analogPart1 = new AnalogPart1().toModel(data[offset]);

        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usScrambleFre = BitConverter.ToUInt16(buffer, 0);//加密频点

        offset += 2;
        result.ucSqLevel = data[offset];//静噪门限
        offset++;
        result.ucAutoResetTime = data[offset];//自动发射复位时间
        offset++;
        result.ucCallRespondTime = data[offset];//呼叫应答间隔

        offset++;
        result.ucRecvSubtoneType = data[offset];
        offset++;
        result.ucSendSubtoneType = data[offset];
        offset++;
        result.ucRecvSignalSys = data[offset];

        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        // The four subtone codes at 12, 14, 16 and 18 share the 2-byte buffer, each converted
        // before the next copy.
        result.ucRecvAnalogSubtoneCode = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucRecvDigtalSubtoneCode = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucSendAnalogSubtoneCode = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucSendDigtalSubtoneCode = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucSqRecvMode = data[offset];
        offset++;
        result.ucSqMonitorMode = data[offset];
        offset++;
        result.ucSqSwitch = data[offset];//静噪开关

        offset++;
        result.ucAutoResetMode = data[offset];
        offset++;
        result.ueEndToneType = data[offset];
        offset++;
        result.uePlosiveType = data[offset];
        offset++;
        result.ueAnalogAllowMode = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 解析数字信道配置类
    /// </summary>
    /// <param name="data">数字信道配置类字节数组</param>
    private DBT_CHANNEL_DIGITAL ParseDigitalChannel(byte[] data)
    {
        // Reads a 12-byte digital block: a 16-bit usDefContactId at 0, ucCcId, ucSelectSlot,
        // ucDefaultSlot and ucCallTransAccess at 2 to 5, a 16-bit receive group list id at 6, a
        // flag byte at 8, an encryption flag byte at 9, the key id at 10 and the call priority at
        // 11.
        int offset;
        DBT_CHANNEL_DIGITAL result;
        byte[] buffer;
        BitArray bits;
        BitArray slotBits,typeBits;
        byte[] modeByte, slotByte;
        byte[] encryptByte;

        offset = 0;
        buffer = new byte[2];
        result = new DBT_CHANNEL_DIGITAL();
        //将比特转换为单独的byte
        modeByte = new byte[1];
        slotByte = new byte[1];
        encryptByte = new byte[1];
        do
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
            result.ucCcId = data[offset];
            offset++;
            result.ucSelectSlot = data[offset];
            offset++;
            result.ucDefaultSlot = data[offset];
            offset++;
            result.ucCallTransAccess = data[offset];
            offset++;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucRxGroupListId = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
            modeByte[0] = data[offset];
            // BitArray numbers bits from the least significant, so bits[0] is 0x01 and bits[7] is
            // 0x80. Bits 0 and 1 are TDMA and data confirm, bits 2 and 3 form ueChslotCalibrator,
            // and bits 4 to 7 are single flags.
            bits = new BitArray(modeByte);
            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];
            slotByte = new byte[1];
            slotBits = new BitArray(2);
            slotBits[0] = bits[2];
            slotBits[1] = bits[3];
            // Copying the two-bit array into a byte turns the bit pair into a number from 0 to 3;
            // for example a flag byte of 0x0C sets bits 2 and 3 and gives ueChslotCalibrator 3.
            slotBits.CopyTo(slotByte, 0);
            result.ueChslotCalibrator = slotByte[0];
            result.ucPriorIntEnable = bits[4];
            result.ucAutoRoam = bits[5];
            result.ucIpSiteConnect = bits[6];
            result.ucPrivateCallConfirm = bits[7];
            offset++;
            encryptByte[0] = data[offset];
            // In the encryption byte bit 0 is ubEncrypt, bits 1 and 2 give ueEncryptType from 0 to
            // 3, and bit 3 is ueWorkMode. For example 0x05 sets bits 0 and 2, giving encryption on
            // and type 2.
            bits = new BitArray(encryptByte);
            result.ubEncrypt = bits[0];
            // A fresh byte receives the type bits; the one-byte source array is no longer needed
            // because bits already holds its value.
            encryptByte = new byte[1];
            typeBits = new BitArray(2);
            typeBits[0] = bits[1];
            typeBits[1] = bits[2];
            typeBits.CopyTo(encryptByte, 0);
            result.ueEncryptType = encryptByte[0];
            result.ueWorkMode = bits[3];
            offset++;
            result.ucEncryptKeyId = data[offset];
            offset++;
            result.ueCallPriority = data[offset];
        } while (false);
        return result;
    }
    /// <summary>
    /// Fixed-frequency digital block of 12 bytes. It differs from ParseDigitalChannel after byte 5:
    /// byte 6 is a flag byte read from bit 1 up, the receive group list id is a single byte at 7,
    /// byte 8 holds TDMA and repeater flags, byte 9 the encryption flags with a three-bit type, and
    /// byte 11 is the compatible mode rather than the call priority.
    /// </summary>
    private DBT_CHANNEL_DIGITAL ParseDigitalChannelFixed(byte[] data)
    {
        int offset;
        DBT_CHANNEL_DIGITAL result;
        byte[] buffer;
        BitArray bits;
        BitArray partBits;
        byte[] modeByte, tdmaByte, encryptByte, encryptType;
        offset = 0;

        buffer = new byte[2];
        result = new DBT_CHANNEL_DIGITAL();
        //将比特转换为单独的byte
        modeByte = new byte[1];
        tdmaByte = new byte[1];
        encryptByte = new byte[1];
        encryptType = new byte[1];

        do{
   
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucCcId = data[offset];
            offset++;
            result.ucSelectSlot = data[offset];
            offset++;
            result.ucDefaultSlot = data[offset];
            offset++;
            result.ucCallTransAccess = data[offset];
            offset++;
            modeByte[0] = data[offset];
            bits = new BitArray(modeByte);

            // Bit 0 of this byte is not read; ueWorkMode comes from bit 1 and the other flags from
            // bits 2 to 7.
            result.ueWorkMode = bits[1];//注意bit位
            result.ucAutoRoam = bits[2];
            result.ucIpSiteConnect = bits[3];
            result.ucPriorIntEncode = bits[4];
            result.ucPriorIntDecode = bits[5];
            result.ucReliablePriorInt = bits[6];
            result.ucPrivateCallConfirm = bits[7];//注意bit位
            offset++;
            result.ucRxGroupListId = data[offset];
            offset++;
            tdmaByte[0] = data[offset];
            bits = new BitArray(tdmaByte);
            // Byte 8: bits 0 and 1 are TDMA and data confirm, bits 2 and 3 form the slot
            // calibrator, bits 4 to 6 are the single-frequency repeater, group-net visibility and
            // voice-frame-check flags, and bit 7 is not read.
            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];
            partBits = new BitArray(2);
            partBits[0] = bits[2];
            partBits[1] = bits[3];
            // CopyTo overwrites tdmaByte, but bits was built from a copy of the original byte, so
            // bits[4] to bits[6] below still see the original value.
            partBits.CopyTo(tdmaByte, 0);
            result.ueChslotCalibrator = tdmaByte[0];

            result.ubSingleFreqReapter = bits[4];
            result.ubGroupNetVisible = bits[5];
            result.ubVoiceFrameCheck = bits[6];

            offset++;
            encryptByte[0] = data[offset];
            bits = new BitArray(encryptByte);
            result.ubEncrypt = bits[0];
            // Three type bits give ueEncryptType from 0 to 7; for example an encryption byte of
            // 0x0E gives ubEncrypt false and type 7.
            partBits = new BitArray(3);
            partBits[0] = bits[1];
            partBits[1] = bits[2];
            partBits[2] = bits[3];
            partBits.CopyTo(encryptType, 0);
            result.ueEncryptType = encryptType[0];
            result.ubDecryptMultiKey = bits[4];
            result.ubEncryptRandomKey = bits[5];

            offset++;
            result.ucEncryptKeyId = data[offset];
            offset++;
            // Byte 11 is stored whole as the compatible mode; ParseDigitalChannelMultiHop splits
            // the same byte into mode and hop count.
            result.ueChCompatibleMode =data[offset] ;
        } while (false);
        return result;
    }
    /// <summary>
    /// Virtual-cluster digital block of 12 or 16 bytes. Bytes 0 to 8 match ParseDigitalChannel; the
    /// encryption byte at 9 carries a three-bit type, multi-key and random-key flags, ueWorkMode at
    /// bit 6 and ueVirtualCluster at bit 7.
    /// </summary>
    private DBT_CHANNEL_DIGITAL ParseDigitalChannelCluster(byte[] data,bool hasSite)
    {
        int offset;
        DBT_CHANNEL_DIGITAL result;
        byte[] buffer;
        BitArray bits;
        BitArray partBits;
        byte[] slotByte, modeByte, encryptByte;
        offset = 0;

        buffer = new byte[2];
        result = new DBT_CHANNEL_DIGITAL();
        //将比特转换为单独的byte
        slotByte = new byte[1];
        modeByte = new byte[1];
        encryptByte = new byte[1];
        
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucCcId = data[offset];
            offset++;
            result.ucSelectSlot = data[offset];
            offset++;
            result.ucDefaultSlot = data[offset];
            offset++;
            result.ucCallTransAccess = data[offset];
            offset++;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucRxGroupListId = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        modeByte[0] = data[offset];
        bits = new BitArray(modeByte);
            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];
            slotByte = new byte[1];
            partBits = new BitArray(2);
            partBits[0] = bits[2];
            partBits[1] = bits[3];
            partBits.CopyTo(slotByte, 0);
            result.ueChslotCalibrator = slotByte[0];

            result.ucPriorIntEnable = bits[4];
            result.ucAutoRoam = bits[5];
            result.ucIpSiteConnect = bits[6];
            result.ucPrivateCallConfirm = bits[7];

            offset++;
        encryptByte[0] = data[offset];
        bits = new BitArray(encryptByte);
            result.ubEncrypt = bits[0];
            partBits = new BitArray(3);
            partBits[0] = bits[1];
            partBits[1] = bits[2];
            partBits[2] = bits[3];
            // modeByte is reused as the target because its original value already lives in a
            // separate BitArray; the type is 0 to 7 from bits 1 to 3.
            partBits.CopyTo(modeByte, 0);
            result.ueEncryptType = modeByte[0];
            result.ubDecryptMultiKey = bits[4];
            result.ubEncryptRandomKey = bits[5];
            result.ueWorkMode = bits[6];//PTP多组、组网工作模式
            result.ueVirtualCluster = bits[7];//虚拟集群组网参数

            offset++;
            result.ucEncryptKeyId = data[offset];
            offset++;
            // Byte 11 is the call priority; for a 12-byte block this is the last byte read.
            result.ueCallPriority = data[offset];
        // The site byte is read only when hasSite is set. It is the 13th byte, at offset 12 of the
        // 16-byte block.
        if (hasSite)
        {
            offset++;
            result.ueSite = data[offset]; //虚拟集群组网参数
        }
        return result;
    }

    /// <summary>
    /// Multi-hop digital block of 12 bytes, laid out as in ParseDigitalChannelFixed with two
    /// additions: bit 7 of byte 8 becomes ubDispPos, and byte 11 is split into a two-bit compatible
    /// mode and a six-bit maximum hop count.
    /// </summary>
    private DBT_CHANNEL_DIGITAL ParseDigitalChannelMultiHop(byte[] data)
    {
        
        int offset;
        DBT_CHANNEL_DIGITAL result;
        byte[] buffer;
        BitArray bits;
        BitArray partBits;
        byte[] modeByte, tdmaByte, encryptByte, encryptType;
        offset = 0;

        buffer = new byte[2];
        result = new DBT_CHANNEL_DIGITAL();
        //将比特转换为单独的byte
        modeByte = new byte[1];
        tdmaByte = new byte[1];
        encryptByte = new byte[1];
        encryptType = new byte[1];
        do
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucCcId = data[offset];
            offset++;
            result.ucSelectSlot = data[offset];
            offset++;
            result.ucDefaultSlot = data[offset];
            offset++;
            result.ucCallTransAccess = data[offset];
            offset++;
            modeByte[0] = data[offset];
            bits = new BitArray(modeByte);

            result.ueWorkMode = bits[1];//注意bit位
            result.ucAutoRoam = bits[2];
            result.ucIpSiteConnect = bits[3];
            result.ucPriorIntEncode = bits[4];
            result.ucPriorIntDecode = bits[5];
            result.ucReliablePriorInt = bits[6];
            result.ucPrivateCallConfirm = bits[7];//注意bit位
            offset++;
            result.ucRxGroupListId = data[offset];
            offset++;
            tdmaByte[0] = data[offset];
            bits = new BitArray(tdmaByte);
            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];
            partBits = new BitArray(2);
            partBits[0] = bits[2];
            partBits[1] = bits[3];
            partBits.CopyTo(tdmaByte, 0);
            // As in ParseDigitalChannelFixed, bits was built from a copy of the byte, so
            // overwriting tdmaByte leaves bits[4] to bits[7] below intact.
            result.ueChslotCalibrator = tdmaByte[0];

            result.ubSingleFreqReapter = bits[4];
            result.ubGroupNetVisible = bits[5];
            result.ubVoiceFrameCheck = bits[6];
            result.ubDispPos = bits[7];//注意比特位

            offset++;
            encryptByte[0] = data[offset];
            bits = new BitArray(encryptByte);
            result.ubEncrypt = bits[0];
            partBits = new BitArray(3);
            partBits[0] = bits[1];
            partBits[1] = bits[2];
            partBits[2] = bits[3];
            partBits.CopyTo(encryptType, 0);
            result.ueEncryptType = encryptType[0];
            result.ubDecryptMultiKey = bits[4];
            result.ubEncryptRandomKey = bits[5];
 
            offset++;
            result.ucEncryptKeyId = data[offset];
            offset++;
            // For example byte 0x2D gives compatible mode 1 from the low two bits and maximum hop
            // 11 from (0x2D & 0xFC) >> 2, that is 0x2C >> 2.
            result.ueChCompatibleMode =(byte)( data[offset]& 3);
            result.ueMaxHop = (byte)((data[offset]&0xFC)>>2);
        } while (false);
        return result;
    }


    /// <summary>
    /// 集群主频点联系人
    /// </summary>
    public DM037_V2.Model.DBT_PCONTACT ParsePhoneContact(byte[] data)
    {
        // Reads 46 bytes: a 16-bit contact id at 0 and sort id at 2, an 8-byte phone id at 4
        // converted to a hex string by the catalog, and a 34-byte name at 12 decoded to a string.
        DM037_V2.Model.DBT_PCONTACT result;
        int offset;
        byte[] buffer, nameBytes;

        result = new DM037_V2.Model.DBT_PCONTACT();

        offset = 0;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usContactId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usSortId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        buffer = new byte[8];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucnPhoneID = catalog.BytesToTrimmedHex(buffer);
        // When the catalog returns an empty string, a fixed default from StringLookup is stored
        // instead.
        if (result.ucnPhoneID == String.Empty)
        {
            result.ucnPhoneID = StringLookup.fix(778260726);//默认
        }

        offset += 8;
        nameBytes = new byte[34];
        Array.Copy(data, offset, nameBytes, 0, nameBytes.Length);
        result.strName = catalog.DecodeUnicodeString(nameBytes);
        offset += 34;
        return result;
    }




    /// <summary>
    /// 虚拟集群组网参数
    /// </summary>
    public DBT_VIRTUAL_CLUSTER ParseVirtualCluster(byte[] data)
    {
        DM037_V2.Model.DBT_VIRTUAL_CLUSTER result;
        result = new DM037_V2.Model.DBT_VIRTUAL_CLUSTER();
        // The model fills itself from data; a false return from ToModel makes this method return
        // null, so callers must check for null.
        if (!result.ToModel(data))
            return null;
        return result;
    }


    /// <summary>
    /// 自由组网参数
    /// </summary>
    public DBT_SITE_INFO ParseSiteInfo(byte[] data)
    {
        DBT_SITE_INFO result;
        result = new DBT_SITE_INFO();
        // Same pattern as ParseVirtualCluster: null when the model's ToModel reports failure.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// 巡更记录
    /// </summary>
    public DM037_V2.Model.DBT_PATROL_SYS ParsePatrolSys(byte[] data)
    {
        // Reads 72 bytes: a 32-bit response timeout at 0, six single bytes at 4 to 9, a 16-bit
        // call contact at 10, four single bytes at 12 to 15, a 16-bit tracking interval at 16 and
        // minimum distance at 18, PartrolPart1 at 20, the channel at 21, 2 skipped bytes and six
        // 64-bit data-channel values at 24, 32, 40, 48, 56 and 64.
        DM037_V2.Model.DBT_PATROL_SYS result;
        result = new DM037_V2.Model.DBT_PATROL_SYS();
        int offset = 0;
        byte[] buffer;
        do
        {
            buffer = new byte[4];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucResTimeout = BitConverter.ToUInt32(buffer, 0);

            offset += 4;
            result.ucClockDifference = data[offset];
            offset++;
            result.ucMinuteDifference = data[offset];
            offset++;
            result.ucTimeZoneID = data[offset];
            offset++;
            result.ucGMTStandard = data[offset];
            offset++;
            result.ucAlarm = data[offset];
            offset++;
            result.ucAlarmType = data[offset];
            offset++;
            // The 4-byte buffer is reused for the 16-bit fields: four bytes are copied, ToUInt16
            // reads the first two and offset moves by two, so each value still comes from its own
            // position.
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucCallContact = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucSendTimes = data[offset];
            offset++;
            result.ucAutoStartMonitor = data[offset];
            offset++;
            result.ucAutoStartTrackingTime = data[offset];
            offset++;
            result.ucTrackingMonitor = data[offset];
            offset++;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucTrackingInterval = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucMinDistance = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.PartrolPart1 = new DM037_V2.Model.PartrolPart1().toModel(data[offset]);
            offset++;
            result.ucChannel = data[offset];
            offset++;
            offset += 2;

            // A new 8-byte buffer is needed for ToUInt64; all six data-channel values share it,
            // each converted before the next copy.
            buffer = new byte[8];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel0 = BitConverter.ToUInt64(buffer, 0);

            offset += 8;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel1 = BitConverter.ToUInt64(buffer, 0);

            offset += 8;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel2 = BitConverter.ToUInt64(buffer, 0);

            offset += 8;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel3 = BitConverter.ToUInt64(buffer, 0);

            offset += 8;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel4 = BitConverter.ToUInt64(buffer, 0);

            offset += 8;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ucDataChannel5 = BitConverter.ToUInt64(buffer, 0);
        } while (false);
        return result;
    }

    /// <summary>
    /// 蓝牙配置
    /// </summary>
    public DBT_BLUETOOTH ParseBluetooth(byte[] data)
    {
        DM037_V2.Model.DBT_BLUETOOTH result = new DM037_V2.Model.DBT_BLUETOOTH();
        int offset = 0;

        // Only byte 0, the mode, is read; the rest of data is ignored.
        result.Mode = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 远程管理使用
    /// </summary>
    public DBT_GS ParseGeneralSettingsCluster(byte[] data)
    {
        // Cluster variant of the general settings, 71 bytes read: name at 0, password at 34,
        // error-count threshold at 41, power-on mode at 42, GsPart1 at 43, language and VOX level
        // at 44 and 45, two 16-bit times at 46 and 48, GsPart2 at 50, menu time at 51, 2 skipped
        // bytes, 16-bit press times at 54 and 56, default key input at 58, a skipped byte, the
        // clock at 60 to 66 and time-zone bytes at 67 to 70.
        DBT_GS result;
        result = new DBT_GS();
        int offset = 0;

        byte[] buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //主机名称34位
        result.strDeviceName = buffer;

        offset += 34;
        buffer = new byte[7];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        //开机密码7
        result.ucPowerOnPwd = buffer;

        offset += 7;
        result.ucPowerOnPwdErrCntThr = data[offset];
        offset++;
        // The power-on mode takes the slot where ParseGeneralSettingsV1 puts GsPart1, pushing
        // GsPart1 to 43; there is no power-save delay or preset block in this layout.
        result.ucPowerOnMode = data[offset];
        offset++;
        result.GsPart1 = new GSPart1().toModelCluster(data[offset]);//与单兵有区别 r1
        offset++;
        result.ueLanguageType = data[offset];
        offset++;
        result.ucVoxLevel = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usVoxDelayTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usLowBatteryTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.GsPart2 = new GSPart2().toModel(data[offset]);
        offset++;
        result.usMenuTime = data[offset];
        offset++;
        // Bytes 52 and 53 are skipped; the press times follow at 54.
        offset += 2;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usPressTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usAlarmPressOutTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.usDefKeyInput = data[offset];
        offset++;
        offset++;

        //远程设备日期和时间
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        // The clock starts at 60 after one skipped byte at 59; the year is 16-bit and the other
        // parts are one byte each.
        result.ucTimeYear = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucTimeMonth = data[offset];
        offset++;
        result.ucTimeDate = data[offset];
        offset++;
        result.ucTimeClock = data[offset];
        offset++;
        result.ucTimeMinute = data[offset];
        offset++;
        result.ucTimeSecond = data[offset];
        offset++;
        result.ucGMTStandard = data[offset];
        offset++;
        result.ucClockDiffenrence = data[offset];
        offset++;
        result.ucMinuteDiffenrence = data[offset];
        offset++;
        result.ucTimeZoneID = data[offset];
        offset++;
        // The final skip leaves offset at 72, though the last byte read is at 70.
        offset++;

        return result;
    }
    /// <summary>
    /// 解析UI提示
    /// </summary>

    public DBT_UI_PROMPT ParseUiPromptCluster(byte[] data)
    {
        // Cluster UI layout: backlight mode at 0, backlight time at 1, UiPrompt3 at 2, a split
        // byte at 3, key-lock settings at 4 and 5, UiPrompt6 at 6 through toModelCluster, speaker
        // selection at 7 and speed level at 8. Nine bytes are read; the two skipped trailing bytes
        // need not be present.
        DBT_UI_PROMPT result;
        result = new DBT_UI_PROMPT();
        int offset = 0;
        // The byte goes straight into bBacklightMode of the UiPrompt4 the result already holds; no
        // UIPrompt4 is built from it here.
        result.UiPrompt4.bBacklightMode = data[offset];
        offset++;
        result.ucBacklightTime = data[offset];
        offset++;
        result.UiPrompt3 = new UIPrompt3().toModel(data[offset]);
        offset++;

        //提示选择
        result.ucCovertMode = (byte)(data[offset] & 0x01);
        // Byte 3 is split: bit 0 was taken as the covert mode just above, and the other seven
        // bits, shifted down by one, go to UIPrompt5. For example 0x0B gives covert mode 1 and
        // 0x05 for UIPrompt5.
        result.UiPrompt5 = new UIPrompt5().toModel((byte)((data[offset] & 0xFE) >> 1));
        offset++;
        result.ucAutoKeyLock = data[offset];
        offset++;
        result.ucAutoKeyLockDelayTime = data[offset];
        offset++;
        result.UiPrompt6 = new UIPrompt6().toModelCluster(data[offset]);
        offset++;
        result.ucSelectSpeaker = data[offset];
        offset++;
        result.ucSpeedLevel = data[offset];
        offset++;
        // Two bytes are skipped without being read, so data only needs 9 bytes.
        offset += 2;
        return result;
    }


    /// <summary>
    /// 单人值守记录
    /// </summary>
    public DBT_WORK_ALONE ParseWorkAloneV2(byte[] data)
    {
        // Same four bytes as ParseWorkAlone; the only difference is the final offset step, which
        // does not affect the result.
        DBT_WORK_ALONE result;
        result = new DBT_WORK_ALONE();
        int offset = 0;

        result.ucWorkAlone = data[offset];
        offset++;
        result.ucWorkAloneResponseTime = data[offset];
        offset++;
        result.ucWorkAloneReminderTime = data[offset];
        offset++;
        result.ucWorkAloneResponseOper = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// GPIO配置
    /// </summary>
    public DBT_GPIO ParseGpio2(byte[] data)
    {
        // Same three bytes at 0 to 2 as ParseGpio.
        DBT_GPIO result;
        result = new DBT_GPIO();
        int offset = 0;

        result.Busy = data[offset];
        offset++;
        result.PTT = data[offset];
        offset++;
        result.BackToBack = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// GPS配置参数
    /// </summary>
    public DBT_GPS ParseGpsSimple(byte[] data)
    {
        // Short GPS layout of 5 bytes: mode, time-zone setting, speed unit, update duration and
        // navigation at 0 to 4. Unlike the other GPS parsers, navigation is not clamped here, so a
        // stored 5 stays 5.
        DBT_GPS result;
        result = new DBT_GPS();
        int offset = 0;

        result.ucGpsMode = data[offset];
        offset++;
        result.ucTimeZoneSet = data[offset];
        offset++;
        result.ucSpeedUnit = data[offset];
        offset++;
        result.ucGpsUpdateDuration = data[offset];
        offset++;
        result.ucNavigation = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 解析蓝牙配置内容
    /// </summary>
    public DM037_V2.Model.DBT_BLUETOOTH ParseBluetoothV2(byte[] data)
    {
        // Reads only byte 0 into Mode, like ParseBluetooth.
        DM037_V2.Model.DBT_BLUETOOTH result = new DM037_V2.Model.DBT_BLUETOOTH();
        result.Mode = data[0];
        return result;
    }

    /// <summary>
    /// 10_解析GS区配置,配置命令内容
    /// </summary>
    public DBT_GS ParseGeneralSettingsNs(byte[] data)
    {
        // Reads 20 bytes: GsPart1 at 0 through toModelClusterNS, power-save delay at 1, 2 skipped
        // bytes, then four 4-byte preset slots at 4, 8, 12 and 16, each a zone byte, a skipped
        // byte and a 16-bit channel.
        DBT_GS result;
        result = new DBT_GS();
        int offset = 0;

        result.GsPart1 = new GSPart1().toModelClusterNS(data[offset]);//头盔机专用
        offset++;
        result.ucPowerSaveDelayTime = data[offset];
        offset++;
        offset += 2;
        result.ucPresetZone1 = data[offset];
        offset++;
        offset++;
        // One 2-byte buffer serves all four channels; channel n is read from 6 + 4 * (n - 1), so
        // the fourth comes from 18.
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel1 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone2 = data[offset];
        offset++;
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel2 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone3 = data[offset];
        offset++;
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel3 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucPresetZone4 = data[offset];
        offset++;
        offset++;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucPresetChannel4 = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_VOICE
    /// </summary>
    public CS_DBT_VOICE ParseCsVoice(byte[] data)
    {
        // Reads 3 bytes: CsPart1 from byte 0 into Prompt1, CsPart3 from byte 1 into Prompt3, and
        // the call-alert count at 2.
        CS_DBT_VOICE result = new CS_DBT_VOICE();
        int offset = 0;

        result.Prompt1 = new CsPart1().toModel(data[offset]);
        offset++;
        result.Prompt3 = new CsPart3().toModel(data[offset]);
        offset++;
        result.ucCallAlertCnt = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 按键配置
    /// </summary>
    public DBT_BUTTON ParseButtonsFunctionKeys(byte[] data)
    {
        // Reads the eighteen key-action bytes at 2 to 19 in the same order as
        // ParseButtonsWithOneTouch; the first two bytes are skipped, so usLongPressDuration and
        // the one-touch array are not set.
        DBT_BUTTON result;
        result = new DBT_BUTTON();
        int offset = 0;
        offset += 2;

        result.ucF1ShortPress = data[offset];

        offset += 1;
        result.ucF1LongPress = data[offset];

        offset += 1;
        result.ucF2ShortPress = data[offset];

        offset += 1;
        result.ucF2LongPress = data[offset];

        offset += 1;
        result.ucF3ShortPress = data[offset];

        offset += 1;
        result.ucF3LongPress = data[offset];

        offset += 1;
        result.ucF4ShortPress = data[offset];

        offset += 1;
        result.ucF4LongPress = data[offset];

        offset += 1;
        result.ucF5ShortPress = data[offset];

        offset += 1;
        result.ucF5LongPress = data[offset];

        offset += 1;
        result.ucConfirmKeyShortPress = data[offset];

        offset += 1;
        result.ucConfirmKeyLongPress = data[offset];

        offset += 1;
        result.ucBackwardKeyShortPress = data[offset];

        offset += 1;
        result.ucBackwardKeyLongPress = data[offset];

        offset += 1;
        result.ucDialKeyShortPress = data[offset];

        offset += 1;
        result.ucDialKeyLongPress = data[offset];

        offset += 1;
        result.ucHandoffKeyShortPress = data[offset];

        offset += 1;
        result.ucHandoffKeyLongPress = data[offset];
        return result;
    }

    /// <summary>
    /// 解析一键通参数
    /// </summary>
    public DM037_V2.Model.NS_DBT_ONECALL ParseNsOneCall(byte[] data)
    {
        // Reads 6 bytes: one-touch id and mode at 0 and 1, a 16-bit destination contact id at 2,
        // then call type and preset SMS id at 4 and 5.
        NS_DBT_ONECALL result = new NS_DBT_ONECALL();
        int offset = 0;

        result.usOneTouchID = data[offset];
        offset++;
        result.usOneTouchMode = data[offset];
        offset++;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucCallType = data[offset];
        offset++;
        result.ucPresetSmsId = data[offset];
        offset++;
        return result;
    }


    /// <summary>
    /// 解析MENU菜单配置解析
    /// </summary>
    public DBT_MENU ParseMenuCluster(byte[] data)
    {
        // Cluster menu of 28 bytes, one field per byte: setting visibility at 0, menuPart1 at 1,
        // two decodings of MenuPart2 at 2 and 3, menuPart3 and menuPart4 at 4 and 5, two decodings
        // of MenuPart5 at 6 and 7, zone visibility at 8, menuPart6 at 9, a skipped byte at 10,
        // then accessory and parts up to menuPart19 at 26 and the mode-select flag at 27. There is
        // no hold-time byte, unlike ParseMenu.
        DBT_MENU result;
        result = new DBT_MENU();
        int offset = 0;
        result.ucSettingVisible = data[offset];
        offset++;
        result.menuPart1 = new MenuPart1().toModel(data[offset]);
        offset++;
        result.menuPart2 = new MenuPart2().toModelCluster(data[offset]);
        offset++;
        // Byte 3 is a separate byte decoded by toModelCluster2 into menuPart22, not a second
        // reading of byte 2.
        result.menuPart22 = new MenuPart2().toModelCluster2(data[offset]);
        offset++;
        result.menuPart3 = new MenuPart3().toModel(data[offset]);
        offset++;
        result.menuPart4 = new MenuPart4().toModel(data[offset]);
        offset++;
        result.menuPart5 = new MenuPart5().toModelCluster(data[offset]);
        offset++;
        result.menuPart52 = new MenuPart5().toModelCluster2(data[offset]);
        offset++;
        result.ucZoneVisible = data[offset];
        offset++;
        result.menuPart6 = new MenuPart6().toModel(data[offset]);
        offset++;
        // Byte 10 is skipped; accessory follows at 11.
        offset++;
        result.ucAccessory = data[offset];
        offset++;
        result.menuPart8 = new MenuPart8().toModel(data[offset]);
        offset++;
        // menuPart21 sits at 13 here, where ParseMenu reads menuPart10.
        result.menuPart21 = new MenuPart21().toModel(data[offset]);
        offset++;
        result.ucContactVisible = data[offset];
        offset++;

        result.ucFrequentContactVisible = data[offset];
        offset++;
        result.menuPart11 = new MenuPart11().toModel(data[offset]);
        offset++;


        result.ucContactListVisible = data[offset];
        offset++;
        result.menuPart12 = new MenuPart12().toModel(data[offset]);
        offset++;


        result.ucContactAddVisible = data[offset];
        offset++;
        result.menuPart13 = new MenuPart13().toModel(data[offset]);
        offset++;

        result.menuPart14 = new MenuPart14().toModel(data[offset]);
        offset++;
        result.menuPart15 = new MenuPart15().toModel(data[offset]);
        offset++;
        result.menuPart16 = new MenuPart16().toModel(data[offset]);
        offset++;
        // menuPart25 at 24 takes the place of ParseMenu's two-tone contact visibility byte.
        result.menuPart25 = new MenuPart25().toModel(data[offset]);
        offset++;
        result.ubEncryptVisible = data[offset];
        offset++;
        result.menuPart19 = new MenuPart19().toModel(data[offset]);
        offset++;
        // Convert.ToBoolean maps any nonzero byte to true, so 0x02 or 0xFF also give true.
        result.ucModeSelectVisible = Convert.ToBoolean(data[offset]);
        offset++;
        return result;
    }

    /// <summary>
    /// 数字报警配置解析
    /// </summary>
    public DM037_V2.Model.DBT_DALARM ParseDigitalAlarmV2(byte[] data)
    {
        // Same offsets as ParseDigitalAlarm through the priority-call flag at 48, so 49 bytes are
        // needed. The reserved bytes at 10 and 11 are skipped instead of copied and the trailing
        // reserved bytes are not read, so ucReserve and ucReserve1 are not set here.
        DBT_DALARM result;


        result = new DBT_DALARM();
        int offset = 0;

        result.ucDAlarmId = data[offset];
        offset++;
        result.ucAlarmType = data[offset];
        offset++;
        result.ucAlarmMode = data[offset];
        offset++;
        result.ucAutoCallEnable = data[offset];
        offset++;
        result.ucAlarmCallCount = data[offset];
        offset++;
        result.ucHotRecvDuration = data[offset];
        offset++;
        result.ucHotMicDuration = data[offset];
        offset++;
        result.ucImpoliteTryNum = data[offset];
        offset++;
        result.ucPoliteTryNum = data[offset];
        offset++;
        result.ucLocalBeep = data[offset];
        offset++;
        offset += 2;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.strName = new byte[0x22];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 0x22;
        result.bPriorityAlarmCall = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 模拟报警配置解析
    /// </summary>
    public DM037_V2.Model.DBT_AALARM ParseAnalogAlarmV2(byte[] data)
    {
        // Same offsets as ParseAnalogAlarm through the background-tone flag at 54, so 55 bytes are
        // needed; the reserved bytes at 9 to 11 and 55 are skipped, so ucReversed and ucReserve1
        // are not set here.
        DBT_AALARM result;
        result = new DBT_AALARM();
        int offset = 0;

        result.ucAAlarmId = data[offset];
        offset++;
        result.ucAlarmType = data[offset];
        offset++;
        result.ucAlarmMode = data[offset];
        offset++;
        result.ucAutoCallEnable = data[offset];
        offset++;
        result.ucAlarmCallCount = data[offset];
        offset++;
        result.ucHotRecvDuration = data[offset];
        offset++;
        result.ucHotMicDuration = data[offset];
        offset++;
        result.ucImpoliteTryNum = data[offset];
        offset++;
        result.ucPoliteTryNum = data[offset];

        offset++;
        offset += 3;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.strName = new byte[0x22];
        Array.Copy(data, offset, result.strName, 0, result.strName.Length);

        offset += 0x22;
        result.ucAlarmSignalType = data[offset];
        offset++;
        result.ucAlarmTelegram = data[offset];
        offset++;
        result.ucAlarmDuration = data[offset];
        offset++;
        result.ucAlarmCount = data[offset];
        offset++;
        result.ucLocalAlarmEnable = data[offset];
        offset++;
        result.ucAlarmSqMode = data[offset];
        offset++;
        result.ucBgToneEnable = data[offset];
        offset++;
        return result;
    }

    /// <summary>
    /// 解析扫描
    /// </summary>
    public DBT_SCAN_BASIC ParseScanSampleTime(byte[] data)
    {
        // Reads only the 16-bit sample time at 2; bytes 0 and 1 are skipped and usScanHoldTime is
        // not set. There is no 200 floor here, so a stored 150 stays 150.
        DBT_SCAN_BASIC result;
        result = new DBT_SCAN_BASIC();
        int offset = 0;
        offset += 2;
        byte[] buffer=new byte[2];

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usScanSampleTime = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        return result;
    }

    /// <summary>
    /// 扫描配置解析
    /// </summary>
    public DBT_SCAN ParseScanV2(byte[] data)
    {
        // Same offsets as ParseScan through the channel count at 76, so 77 bytes are needed; the 3
        // reserved bytes are not read.
        int offset;
        byte[] buffer;
        int i;
        DBT_SCAN result;
        result = new DBT_SCAN();
        offset = 0;

        result.ucScanId = data[offset];
        offset++;
        result.ucBeAck = data[offset];
        offset++;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usScanHoldTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usFirstPriChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usSecondPriChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTxChId = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.usnChArray = new ushort[16];
        // One 2-byte buffer is reused for all sixteen channel ids since ToUInt16 copies each value
        // out before the next copy.
        buffer = new byte[2];
        for (i = 0; i < 16; i++)
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnChArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0,result.strName.Length);

        offset += 0x22;
        result.ucChNum = data[offset];
        offset++;

        return result;
    }


    /// <summary>
    /// 集群主从基本配置
    /// </summary>
    public DBT_DMR_BASIC ParseDmrBasicV2(byte[] data)
    {
        // Reads 40 bytes. Offsets 0 to 16 match ParseDmrBasic, including the reuse of the 4-byte
        // buffer for 16-bit fields; the bytes after that are ordered differently, and
        // DMR_BASICPart3 is not read in this layout.
        DBT_DMR_BASIC result;
        result = new DBT_DMR_BASIC();
        int offset = 0;
        byte[] buffer = new byte[4];
        do
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ulRadioId = BitConverter.ToUInt32(buffer, 0);

            offset += 4;
            byte[] repeaterBytes = new byte[4];
            Array.Copy(data, offset, repeaterBytes, 0, repeaterBytes.Length);
            result.ulRepeatorId = BitConverter.ToUInt32(repeaterBytes, 0);

            offset += 4;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usTxPreambleDuration = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usTAGroupCallHangTime = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usTAPrivateCallHangTime = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucRemoteMonitorDuration = data[offset];

            offset++;
            result.DMR_BASICPart1 = new DMR_BASICPart1().toModel(data[offset]);
            offset++;
            result.ucCallPriorLevel = data[offset];
            // Offsets 17..19 are empty in this layout, as DmrBasicAltBytes writes it: Part2, call
            // mode and group queue are at 20..22 and the key at 24.
            offset += 4;
            result.DMR_BASICPart2 = new DMR_BASICPart2().toModel(data[offset]);
            offset++;
            result.ucCallMode = data[offset];
            offset++;
            result.ucGroupQueue = data[offset];


            // Group queue is at 22; this step skips byte 23 before the key.
            offset += 1 + 1;
            result.ucAuthenticationKey = new byte[16];
            Array.Copy(data, offset, result.ucAuthenticationKey, 0, result.ucAuthenticationKey.Length);
        } while (false);
        return result;
    }

    /// <summary>
    /// 集群加密配置
    /// </summary>
    public DBT_DMR_ENCRYPT_KEY ParseDmrEncryptKeyV2(byte[] data)
    {
        // Reads only the enable flag at byte 0; ucReserve is left as DBT_DMR_ENCRYPT_KEY's
        // construction sets it.
        DBT_DMR_ENCRYPT_KEY result;
        result = new DBT_DMR_ENCRYPT_KEY();
        int offset = 0;

        result.ubEncryptEnable = data[offset];
        offset++;
        
        return result;
    }

    /// <summary>
    /// 集群联系人
    /// </summary>
    public DBT_DCONTACT ParseDcontactV2(byte[] data)
    {
        // Same offsets as ParseDcontact through the in-use byte at 42, so 43 bytes are needed; no
        // JSON flag is read and ubJson keeps its default.
        DBT_DCONTACT result;
        result = new DBT_DCONTACT();
        int offset = 0;
        byte[] buffer;
        do
        { 
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usContactId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usSortId = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            buffer = new byte[4];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.ulCallerId = BitConverter.ToUInt32(buffer, 0);

            offset += 4;
            result.strName = new byte[34];
            Array.Copy(data, offset, result.strName, 0, result.strName.Length);

            offset += 34;
            result.ubInUse = data[offset];
        } while (false);
        return result;
    }

    /// <summary>
    /// 解析m_acRxGroupBuf[128][98]
    /// </summary>
    public DBT_RX_GROUP_LIST ParseRxGroupListV3(byte[] data)
    {
        // Same 68-byte layout as ParseRxGroupListV2: one-byte id at 0, count at 1, sixteen group
        // ids from 2 and a raw 34-byte name at 34; the 2-byte buffer is reused for all ids.
        DBT_RX_GROUP_LIST result;
        int offset = 0;
        byte[] buffer;

        result = new DBT_RX_GROUP_LIST();
        result.ucRglId = data[offset];
        offset++;

        result.ucGroupNum = data[offset];
        offset++;
        result.usnGroupArray = new ushort[16];
        buffer = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usnGroupArray[i] = BitConverter.ToUInt16(buffer, 0);
            offset += 2;
        }
        result.strName = new byte[34];
        Array.Copy(data, offset, result.strName, 0,result.strName.Length);

        offset += 0x22;
        return result;
    }

    /// <summary>
    /// 解析短信信息
    /// </summary>

    public DM037_V2.Model.DBT_PRESET_SMS ParsePresetSmsV3(byte[] data)
    {
        // Reads the SMS id at 0, skips a byte, reads a 16-bit length at 2, skips two bytes and
        // copies a fixed 282-byte content block from 6, so 288 bytes are needed. The length field
        // is stored but does not size the content, unlike ParsePresetSms.
        DBT_PRESET_SMS result;
        result = new DBT_PRESET_SMS();
        int offset = 0;

        result.ucSmsId = data[offset];
        offset++;
        offset++;
        byte[] buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usContentLen = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        offset += 2;
        result.strContent = new byte[282];
        Array.Copy(data, offset, result.strContent, 0, result.strContent.Length);

        offset += 282;
        return result;
    }


    /// <summary>
    /// zone解析
    /// </summary>
    public DBT_ZONE ParseZoneFixed(byte[] data, int channelCount, bool unusedFlag)
    {
        // Reads the zone id at 0, the channel count at 1 and a 64-slot channel array from 2. Only
        // the first channelCount slots are read from data; the rest are set to 0xFFFF, though the
        // offset still advances for every slot.
        int offset, i;//offset用来遍历分析的数据，i用来遍历一个zone下的信道
        byte[] buffer, nameBytes;
        DBT_ZONE result;
        result = new DBT_ZONE();
        offset = 0;
        result.ucZoneId = data[offset];
        offset++;
        result.ucChNum = data[offset];
        offset++;
        result.usnChArray = new ushort[64];

        buffer = new byte[2];
        for (i = 0; i < 64; i++)
        {
            // For example channelCount 3 reads slots 0 to 2 from bytes 2 to 7 and sets slots 3 to
            // 63 to 0xFFFF; a count of 0 or less fills every slot with 0xFFFF, and 64 or more
            // reads all 64.
            if (i >= channelCount)
            {
                result.usnChArray[i] = 0xFFFF;
            }
            else
            {
                Array.Copy(data, offset, buffer, 0, buffer.Length);
                result.usnChArray[i] = BitConverter.ToUInt16(buffer, 0);
            }
            offset += 2;
        }

        nameBytes = new byte[34];
        Array.Copy(data, offset, nameBytes, 0, 34);
        offset += 34;

        return result;
    }

    /// <summary>
    /// 精简信道配置
    /// </summary>
    public DBT_CHANNEL ParseChannelCompact(byte[] data)
    {
        // Reads the same 56-byte header as ParseChannel, a 12-byte digital block at 56 through
        // ParseDigitalChannel and the 28-byte analog block at 68, 96 bytes in all.
        int offset;
        byte[] buffer;
        DBT_CHANNEL result;
        result = new DBT_CHANNEL();
        offset = 0;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usChId = BitConverter.ToUInt16(buffer, 0);
        offset += 2;
        result.ucChType = data[offset];
        offset++;
        result.ucAnalogCallHangTime = data[offset];
        offset++;
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulRxFre = BitConverter.ToUInt32(buffer, 0);
        offset += 4;
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ulTxFre = BitConverter.ToUInt32(buffer, 0);

        offset += 4;
        result.ucIsScanOrRoam = data[offset];
        offset++;
        result.ucScanOrRoamId = data[offset];
        offset++;

        buffer = new byte[34];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        offset += 34;
        result.channelPart1 = new ChannelPart1().toModel(data[offset]);
        offset++;

        result.ucAlarmId = data[offset];
        offset++;
        result.ueTxPowerLevel = data[offset];
        offset++;
        result.ueChAcess = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usTotTime = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        result.ucTotRekeyDelayTime = data[offset];
        offset++;
        result.ucDefTxChType = data[offset];
        offset++;

        buffer = new byte[12];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.tDigital = ParseDigitalChannel(buffer);
        offset += 12;

        buffer = new byte[28];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.tAnalog = ParseAnalogChannel(buffer);
        offset += 28;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_VOICE
    /// </summary>
    public CS_DBT_VOICE ParseCsVoiceChecked(byte[] data)
    {
        CS_DBT_VOICE result = new CS_DBT_VOICE();
        // ToModel receives true as its second argument here; a false return makes this method
        // return null.
        if (!result.ToModel(data, true))
            return null;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_BUTTON
    /// </summary>
    public CS_DBT_BUTTON ParseCsButton(byte[] data)
    {
        CS_DBT_BUTTON result = new CS_DBT_BUTTON();
        // A false return from ToModel yields null, so callers must check before use.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_ONECALL
    /// </summary>
    public CS_DBT_ONECALL ParseCsOneCall(byte[] data)
    {
        CS_DBT_ONECALL result = new CS_DBT_ONECALL();
        // Null on a failed ToModel, as with the other CS_ parsers.
        if (!result.ToModel(data))
            return null;
        return result;
    }
    /// <summary>
    /// 解析CS_DBT_MENU
    /// </summary>
    public CS_DBT_MENU ParseCsMenu(byte[] data)
    {
        CS_DBT_MENU result = new CS_DBT_MENU();
        // Null on a failed ToModel; no further conversion is done.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_DBT_ALARM
    /// </summary>
    public CS_DBT_ALARM ParseCsAlarm(byte[] data)
    {
        new ContactManager();
        CS_DBT_ALARM result = new CS_DBT_ALARM();
        // Null on a failed ToModel; the result is otherwise returned as filled.
        if (!result.ToModel(data))
            return null;
        return result;
    }
    /// <summary>
    /// 解析CS_DBT_NET
    /// </summary>
    public CS_DBT_NET ParseCsNet(byte[] data)
    {
        CS_DBT_NET result = new CS_DBT_NET();
        // Null on a failed ToModel.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_SCAN
    /// </summary>
    public CS_DBT_SCAN ParseCsScan(byte[] data)
    {

        CS_DBT_SCAN result = new CS_DBT_SCAN(0, 0);
        // The scan is built with zero constructor arguments and then filled by ToModel; null on
        // failure.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// CS_DBT_FIXED_CH_LIST
    /// </summary>
    public CS_DBT_FIXED_CH_LIST ParseCsFixedChList(byte[] data, CS_DBT_SCAN scan)
    {
        CS_DBT_FIXED_CH_LIST result = new CS_DBT_FIXED_CH_LIST(0, 0, 0, 0);
        if (!result.ToModel(data))
            return null;
        // A zero receive frequency is derived from the scan's base frequency plus 12500 per
        // channel above the first; for example base 400000000 and ucCHNum 3 give 400025000. scan
        // is dereferenced only when a frequency is zero, and must then be non-null.
        if (result.ucRevFre == 0)
        {
            result.ucRevFre = (uint)(scan.ucRevBasicFre + ((result.ucCHNum - 1) * 12500));
        }

        // The transmit frequency follows the same rule with the scan's send base.
        if (result.ucSendFre == 0)
        {
            result.ucSendFre = (uint)(scan.ucSendBasicFre + ((result.ucCHNum - 1) * 12500));
        }

        return result;
    }

    /// <summary>
    /// 解析CS_DBT_FLEX_CH_LIST
    /// </summary>
    public CS_DBT_FLEX_CH_LIST ParseCsFlexChList(byte[] data)
    {
        CS_DBT_FLEX_CH_LIST result = new CS_DBT_FLEX_CH_LIST(0, 0, 0, 0);
        if (!result.ToModel(data))
            return null;
        return result;
    }


    /// <summary>
    /// CS_DBT_GS解析
    /// </summary>
    public CS_DBT_GS ParseCsGs(byte[] data)
    {
        ContactManager contactManager = new ContactManager();
        CS_DBT_GS result = new CS_DBT_GS();
        if (!result.ToModel(data))
            return null;
        // DecodeCallId fills the two counters by reference from the call id and call mode; only
        // the index is stored, as ucDispatchingStationID, and the count is dropped. Both start at
        // 0, so if DecodeCallId leaves the index unchanged the stored id is 0.
        int dispatchingStationNum = 0;
        int dispatchingStationIndex = 0;
        contactManager.DecodeCallId(result.ulCallId, ref dispatchingStationNum, ref dispatchingStationIndex, true, result.ucCallMode);
        result.ucDispatchingStationID = (uint)dispatchingStationIndex;
        return result;

    }

    /// <summary>
    /// 解析CS_DBT_DMR_ENCRYPT_KEY
    /// </summary>
    public CS_DBT_DMR_ENCRYPT_KEY ParseCsDmrEncryptKey(byte[] data)
    {
        CS_DBT_DMR_ENCRYPT_KEY result = new CS_DBT_DMR_ENCRYPT_KEY();
        if (!result.ToModel(data))
            return null;
        return result;
    }
    /// <summary>
    /// 解析CS_DBT_DMRCONTACT_LIST
    /// </summary>
    public CS_DBT_DMRCONTACT_LIST ParseCsDmrContactList(byte[] data)
    {
        CS_DBT_DMRCONTACT_LIST result = new CS_DBT_DMRCONTACT_LIST((ushort)0, (ushort)0, 0, null);
        if (!result.ToModel(data))
            return null;

        // After ToModel, the raw name bytes are decoded into strDMRName, and strPhoneId is set to
        // a fixed StringLookup entry that does not depend on data.
        result.strDMRName = catalog.DecodeUnicodeString(result.ucnName);
        result.strPhoneId = StringLookup.fix(778260708);
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_GROUP
    /// </summary>
    public CS_DBT_GROUP ParseCsGroup(byte[] data)
    {
        CS_DBT_GROUP result = new CS_DBT_GROUP(0, null);
        if (!result.ToModel(data))
            return null;
        // The raw ucnName bytes filled by ToModel are decoded into strGroupName.
        result.strGroupName = catalog.DecodeUnicodeString(result.ucnName);
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_GROUP_LIST
    /// </summary>
    public CS_DBT_GROUP_LIST ParseCsGroupList(byte[] data)
    {
        CS_DBT_GROUP_LIST result = new CS_DBT_GROUP_LIST();
        // Null on a failed ToModel; names are not decoded here.
        if (!result.ToModel(data))
            return null;
        return result;
    }

    /// <summary>
    /// 解析CS_DBT_SMS
    /// </summary>
    public CS_DBT_SMS ParseCsSms(byte[] data)
    {
        CS_DBT_SMS result = new CS_DBT_SMS();
        // Null on a failed ToModel.
        if (!result.ToModel(data))
            return null;
        return result;
    }


    /// <summary>
    /// 解析CS_DBT_STATUS
    /// </summary>
    public CS_DBT_STATUS ParseCsStatus(byte[] data)
    {
        CS_DBT_STATUS result = new CS_DBT_STATUS();
        if (!result.ToModel(data))
            return null;
        // The raw content bytes filled by ToModel are decoded into strContent.
        result.strContent = catalog.DecodeUnicodeString(result.ucnConten);


        return result;
    }
    /// <summary>
    /// 解析CPS协议内容
    /// </summary>
    public DBT_COMMData ParseCommData(byte[] data)
    {
        // Reads an 8-byte header: table id at 0, operation type at 1, then a 16-bit item count at
        // 2, item size at 4 and start index at 6. The payload starts at 8.
        DBT_COMMData result;
        result = new DBT_COMMData();
        int offset = 0;
        byte[] buffer;

        result.ucTableId = data[offset];
        offset++;
        result.ucOptType = data[offset];
        offset++;

        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usItemTotalNum = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usItemSize = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.usCurItemStartIndex = BitConverter.ToUInt16(buffer, 0);
        offset += 2;

        // Operation type 3 gets a 2-byte zero array and no payload is copied; every other type
        // copies usItemSize * usItemTotalNum bytes.
        if (result.ucOptType.Equals(0x03))
        {
            result.ucnData = new byte[2];
        }
        else
        {
            // The product is formed in long so two 16-bit values up to 65535 cannot overflow int;
            // for example size 16 and count 4 give 64 bytes, so data needs at least 72 bytes or
            // CheckedLength throws.
            result.ucnData = new byte[CheckedLength(data, offset, (long)result.usItemSize * result.usItemTotalNum)];
            Array.Copy(data, offset, result.ucnData, 0, result.ucnData.Length);
        }
        return result;
    }
    /// <summary>
    /// 解析CPS协议内容 ucnCmdData
    /// </summary>
    public DBT_COMMCMD ParseCommCmd(byte[] data)
    {
        // Reads a 16-bit frame prefix at 0 and CRC at 2, command and encryption-mode bytes at 4
        // and 5, a 16-bit parameter length at 6, then that many parameter bytes from 8, with the
        // length checked through CheckedLength. The do/while(false) body runs once.
        DBT_COMMCMD result;
        result = new DBT_COMMCMD();
        int offset = 0;
        byte[] buffer;
        do
        {
            buffer = new byte[2];
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usFramePrefix = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usCrcResult = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucCpsCmd = data[offset];
            offset++;
            result.ucEncyptMode = data[offset];
            offset++;
            Array.Copy(data, offset, buffer, 0, buffer.Length);
            result.usParaLen = BitConverter.ToUInt16(buffer, 0);

            offset += 2;
            result.ucnPara = new byte[CheckedLength(data, offset, result.usParaLen)];
            Array.Copy(data, offset, result.ucnPara, 0, result.ucnPara.Length);
        } while (false);
        return result;
    }

    /// <summary>
    /// 解析FM扫频数据
    /// </summary>
    public IList<FM_PARA_T> ParseFmParams(byte[] data, int count, int itemSize)
    {
        // Reads count fixed-size items; item i starts at i * itemSize and holds a 32-bit frequency
        // at 0 and a 16-bit value at 4. Bytes after the sixth in an item are ignored, itemSize
        // must be at least 6, and data must hold count * itemSize bytes, or Array.Copy throws. For
        // example itemSize 8 and count 3 read items at 0, 8 and 16 from 24 bytes; count 0 returns
        // an empty list.
        byte[] buffer, chunk;
        int i;
        IList<FM_PARA_T> result = new List<FM_PARA_T>();
        FM_PARA_T item = new FM_PARA_T();

        chunk = new byte[itemSize];
        buffer = null;
        for (i = 0; i < count; i++)
        {
            chunk = new byte[itemSize];
            Array.Copy(data, i * itemSize, chunk, 0, chunk.Length);

            // A new item is made on each pass, so list entries never share state.
            item = new FM_PARA_T();
            buffer = new byte[4];
            Array.Copy(chunk, 0, buffer, 0, buffer.Length);
            item.ulFreq = BitConverter.ToUInt32(buffer, 0);
            buffer = new byte[2];
            Array.Copy(chunk, 4, buffer, 0, buffer.Length);
            item.usParaValue = BitConverter.ToUInt16(buffer, 0);
            result.Add(item);
        }
        return result;
    }

    /// <summary>
    /// 文件逆向解析
    /// </summary>
    public FileBlockModel ParseFileBlock(byte[] data)
    {
        // Reads a 16-bit block size at 0, 2 raw reserved bytes at 2, a 32-bit offset at 4 and then
        // block-size bytes of data from 8. For example a block size of 256 needs at least 264
        // bytes; fewer make CheckedLength throw.
        int offset;
        byte[] buffer;
        FileBlockModel result;
        result = new FileBlockModel();

        offset = 0;
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucBlockSize = BitConverter.ToUInt16(buffer, 0);

        offset += 2;
        // ucReserve keeps this array itself, so it gets its own fresh array rather than the buffer
        // used for the size.
        buffer = new byte[2];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucReserve = buffer;

        offset += 2;
        buffer = new byte[4];
        Array.Copy(data, offset, buffer, 0, buffer.Length);
        result.ucOffset = BitConverter.ToUInt32(buffer, 0);

        offset += 4;
        result.ucDataBlock = new byte[CheckedLength(data, offset, result.ucBlockSize)];
        Array.Copy(data, offset, result.ucDataBlock, 0, result.ucDataBlock.Length);
        return result;
    }

    /// <summary>
    /// Validates a length read from a record against the bytes left after offset and returns it as
    /// int. The comparison runs in long, so products such as item size times count and offsets past
    /// the end cannot overflow. Negative lengths and lengths beyond data.Length - offset throw
    /// ArgumentException. For example with 20 bytes and offset 4, 16 passes and 17 throws; with 10
    /// bytes and offset 12 even 0 throws, since the remainder is -2.
    /// </summary>
    private static int CheckedLength(byte[] data, int offset, long length)
    {
        if (length < 0 || length > (long)data.Length - offset)
        {
            throw new ArgumentException("Declared length exceeds the available data.", "data");
        }
        // The cast cannot lose digits: length is at most data.Length at this point.
        return (int)length;
    }

}

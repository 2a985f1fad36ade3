/*
 * Converts radio configuration model objects into the raw byte payloads of write frames, with one
 * or more methods per record type and Select methods that pick a layout variant from model flags.
 * Each hand-built encoder allocates a zero-filled array of the frame size, walks a running offset
 * through the model's fields in wire order, and returns the array, so any skipped or reserved
 * offset stays zero. Multi-byte numbers go through BitConverter, so they take the host's byte
 * order. Zone, channel, personal contact and Cs names are encoded through the shared catalog
 * field. A channel frame is built from a header, then one of four digital sub-block encoders, then
 * the analog sub-block. Most Cs methods hand off to the model's own ToBytes, some after filling
 * derived fields on the model first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using DM037_V2.Model;

/// <summary>
/// Instances keep only the catalog field. Several encoders write back into the model they are
/// given: zone channel arrays, channel IDs, Cs call IDs, name bytes and member counts. Callers
/// therefore see their models changed after encoding.
/// </summary>
public sealed class RadioConfigSerializer
{
    /// <summary>
    /// Shared by the zone, channel, personal-contact and Cs encoders. EncodeUnicodeBytes fills
    /// fixed-size text slots (34 bytes for names, 52 for status text), and TryParseHexBytesPadded
    /// turns the phone ID string into its 8-byte field.
    /// </summary>
    readonly ModelCatalog catalog = new ModelCatalog();

    /// <summary>
    /// 对讲机生产参数设置封帧转换
    /// </summary>
    /// <param name="productInfo"></param>
    /// <returns></returns>
    public byte[] ProductInfoBytes(DM037_V2.Model.DBT_PRODUCT_INFO productInfo)
    {
        // 16-byte layout: 8-byte device info at 0, low and high RF frequency at 8 and 10, then one
        // byte each at 12–15 for firmware version, firmware modification, UI version and database
        // version. This fills the frame exactly.
        byte[] buff = new byte[16];

        int startIndex = 0;
        // CopyTo writes the whole ucnDeviceInfo array. Anything longer than 16 bytes throws
        // ArgumentException, and anything longer than 8 is overwritten by the frequencies that
        // follow.
        productInfo.ucnDeviceInfo.CopyTo(buff, startIndex);
        startIndex += 8;

        {
            // Each 2-byte advance assumes the frequency field yields a 2-byte array from
            // BitConverter.GetBytes. A wider type would spill into the next slot and be
            // overwritten by it.
            byte[] value = BitConverter.GetBytes(productInfo.usRfFreqLow);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            byte[] value = BitConverter.GetBytes(productInfo.usRfFreqHigh);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            // fwVer and uiVer are packed into one byte each by their own toByte methods, while
            // usFwModifiedVer and usDataBaseVer are stored directly.
            buff[startIndex] = productInfo.fwVer.toByte();
            startIndex += 1;
        }
        {
            buff[startIndex] = productInfo.usFwModifiedVer;
            startIndex += 1;
        }
        {
            buff[startIndex] = productInfo.uiVer.toByte();
            startIndex += 1;
        }
        {
            // This is the last byte of the frame, offset 15, so the index is not advanced.
            buff[startIndex] = productInfo.usDataBaseVer;
        }

        return buff;
    }

    /// <summary>
    /// 身份认证写G20帧的数据转换(G20通道一 )
    /// </summary>
    /// <param name="identityInfo"></param>
    /// <returns></returns>
    public byte[] IdentityInfoBytes(DM037_V2.Model.DBT_IDENTITY_INFO identityInfo)
    {
        // 160-byte frame: 16-byte serial number at 0, 16-byte zone cipher text at 16, and the
        // signature from offset 32, which leaves 128 bytes for it.
        byte[] buff = new byte[160];

        int startIndex = 0;
        identityInfo.ucnSerialNumber.CopyTo(buff, startIndex);
        startIndex += 16;

        identityInfo.ucnZoneCipherText.CopyTo(buff, startIndex);
        startIndex += 16;
        // Nothing follows the signature in this layout, so sen is only carried by
        // IdentityInfoExtendedBytes.
        identityInfo.ucnZoneSignature.CopyTo(buff, startIndex);

        return buff;
    }
    /// <summary>
    /// 身份认证写G20帧的数据转换(G20通道二 )
    /// </summary>
    /// <param name="identityInfo"></param>
    /// <returns></returns>
    public byte[] IdentityInfoExtendedBytes(DM037_V2.Model.DBT_IDENTITY_INFO identityInfo)
    {
        // 176 bytes: the same first 160 bytes as IdentityInfoBytes, followed by a 16-byte slot for
        // sen.
        byte[] buff = new byte[176];

        int startIndex = 0;
        identityInfo.ucnSerialNumber.CopyTo(buff, startIndex);
        startIndex += 16;

        identityInfo.ucnZoneCipherText.CopyTo(buff, startIndex);
        startIndex += 16;

        identityInfo.ucnZoneSignature.CopyTo(buff, startIndex);
        // The signature gets a fixed 128-byte slot (32–159), so sen always starts at 160 whatever
        // the signature's actual length.
        startIndex += 128;

        // sen has 16 bytes of room; a longer array makes CopyTo throw ArgumentException.
        identityInfo.sen.CopyTo(buff,startIndex);
        return buff;

    }
    /// <summary>
    /// 全局参数设置封帧转换
    /// </summary>
    /// <param name="gs"></param>
    /// <param name="isCompact"></param>
    /// <returns></returns>
    public byte[] GsSettingsBytesSelect(DM037_V2.Model.DBT_GS gs, bool isCompact)
    {
        // isCompact picks the 68-byte layout that ends after GsPart2. Otherwise the 80-byte layout
        // is used, which also carries the clock and time-zone bytes. GsSettingsExtendedBytes is
        // not reachable from here.
        if (isCompact)
        {
            return GsSettingsCompactBytes(gs);
        }
        else
        {
            return GsSettingsBytes(gs);
        }
    }

    /// <summary>
    /// 全局参数设置封帧转换
    /// </summary>
    /// <param name="gs"></param>
    /// <returns></returns>
    public byte[] GsSettingsBytes(DM037_V2.Model.DBT_GS gs)
    {
        // 80-byte layout: 34-byte device name at 0, 7-byte power-on password at 34, single bytes
        // at 41–45, VOX delay at 46, low-battery time at 48, four preset zone/channel groups at
        // 50–65, GsPart2 and a reserve byte at 66–67, the timestamp at 68–74 and the time-zone
        // bytes at 75–78. Byte 79 stays zero.
        byte[] buff = new byte[80];

        int startIndex = 0;
        // strDeviceName is copied as given into a 34-byte slot; a longer array would be partly
        // overwritten by the password at 34.
        gs.strDeviceName.CopyTo(buff, startIndex);
        startIndex += 34;

        gs.ucPowerOnPwd.CopyTo(buff, startIndex);
        startIndex += 7;

        buff[startIndex] = gs.ucPowerOnPwdErrCntThr;
        startIndex++;

        // GsPart1 packs its flags into this one byte with its own toByte. The extended layout uses
        // toByteCluster instead and puts ucPowerOnMode in this slot.
        buff[startIndex] = gs.GsPart1.toByte();
        startIndex++;

        buff[startIndex] = gs.ucPowerSaveDelayTime;
        startIndex++;

        buff[startIndex] = gs.ueLanguageType;
        startIndex++;

        buff[startIndex] = gs.ucVoxLevel;
        startIndex++;
        // Scratch array reused for every multi-byte field. Each GetBytes assignment replaces it,
        // so its initial size does not limit what is copied.
        byte[] value = new byte[2];

        {
            value = BitConverter.GetBytes(gs.usVoxDelayTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            value = new byte[2];
            value = BitConverter.GetBytes(gs.usLowBatteryTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            // Each preset group is 4 bytes: zone, a reserve byte, then a 2-byte channel. With
            // groups starting at 50, 54, 58 and 62, the four channels land at 52, 56, 60 and 64.
            buff[startIndex] = gs.ucPresetZone1;
            startIndex++;
            buff[startIndex] = gs.ucReserve2;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel1);
            // Array.Copy copies value.Length bytes but the offset moves by only 2. The channel
            // field must therefore yield a 2-byte array for the following zone byte to stay in
            // place.
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone2;
            startIndex++;
            buff[startIndex] = gs.ucReserve3;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel2);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone3;
            startIndex++;
            buff[startIndex] = gs.ucReserve4;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel3);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone4;
            startIndex++;
            buff[startIndex] = gs.ucReserve5;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel4);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.GsPart2.toByte();
            startIndex++;
            buff[startIndex] = gs.ucReserve6;
            startIndex++;
        }
        {
            // The timestamp is not read from a model field. TimeConverter.LocalNow produces it
            // from the model's ucClockDiffenrence, ucMinuteDiffenrence and ucGMTStandard values.
            TimeConverter timeConverter = new TimeConverter();
            DateTime dtTemp = timeConverter.LocalNow((int)gs.ucClockDiffenrence, (int)gs.ucMinuteDiffenrence, (int)gs.ucGMTStandard);

            value = new byte[2];
            // DateTime.Year is an int, so GetBytes yields 4 bytes and Array.Copy writes them at
            // 68–71. The offset moves only 2, so month and day then overwrite 70–71, which hold
            // zero for any year below 65536. The net result is a 2-byte year, e.g. 2024 as 0xE8
            // 0x07 on a little-endian host.
            value = BitConverter.GetBytes(dtTemp.Year);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;

            // Month, day, hour, minute and second each fit in a byte, so these casts lose nothing.
            // They occupy 70–74.
            buff[startIndex] = (byte)dtTemp.Month;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Day;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Hour;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Minute;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Second;
            startIndex++;
        }

        {
            // The same time-zone inputs given to LocalNow are also sent, at 75–78: GMT standard
            // first, then the two offsets and the zone ID. The last write does not advance,
            // leaving byte 79 zero.
            buff[startIndex] = gs.ucGMTStandard;
            startIndex++;
            buff[startIndex] = gs.ucClockDiffenrence;
            startIndex++;
            buff[startIndex] = gs.ucMinuteDiffenrence;
            startIndex++;
            buff[startIndex] = gs.ucTimeZoneID;
        }

        return buff;
    }

    

    /// <summary>
    /// 全局参数设置封帧转换
    /// </summary>
    /// <param name="gs"></param>
    /// <returns></returns>
    public byte[] GsSettingsCompactBytes(DM037_V2.Model.DBT_GS gs)
    {
        // 68-byte layout identical to GsSettingsBytes for offsets 0–66, stopping after GsPart2.
        // The reserve byte, timestamp and time-zone fields are not sent, and byte 67 is zero.
        byte[] buff = new byte[68];

        int startIndex = 0;
        gs.strDeviceName.CopyTo(buff, startIndex);
        startIndex += 34;

        gs.ucPowerOnPwd.CopyTo(buff, startIndex);
        startIndex += 7;

        buff[startIndex] = gs.ucPowerOnPwdErrCntThr;
        startIndex++;

        buff[startIndex] = gs.GsPart1.toByte();
        startIndex++;

        buff[startIndex] = gs.ucPowerSaveDelayTime;
        startIndex++;

        buff[startIndex] = gs.ueLanguageType;
        startIndex++;

        buff[startIndex] = gs.ucVoxLevel;
        startIndex++;
        byte[] value = new byte[2];

        {
            value = BitConverter.GetBytes(gs.usVoxDelayTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            value = new byte[2];
            value = BitConverter.GetBytes(gs.usLowBatteryTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone1;
            startIndex++;
            buff[startIndex] = gs.ucReserve2;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel1);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone2;
            startIndex++;
            buff[startIndex] = gs.ucReserve3;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel2);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone3;
            startIndex++;
            buff[startIndex] = gs.ucReserve4;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel3);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.ucPresetZone4;
            startIndex++;
            buff[startIndex] = gs.ucReserve5;
            startIndex++;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.ucPresetChannel4);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;
        }
        {
            // GsPart2 at 66 is the final field written; byte 67 remains the zeroed tail.
            buff[startIndex] = gs.GsPart2.toByte();
            startIndex++;
        }

        return buff;
    }

    /// <summary>
    /// 全局参数设置封帧转换
    /// </summary>
    /// <param name="gs"></param>
    /// <returns></returns>
    public byte[] GsSettingsExtendedBytes(DM037_V2.Model.DBT_GS gs)
    {
        // 76-byte layout. Name and password sit as in the other GS frames, then the error
        // threshold at 41, ucPowerOnMode at 42, GsPart1 in cluster form at 43, language at 44, VOX
        // level at 45, VOX delay at 46, low-battery time at 48 and GsPart2 at 50. Key timing
        // fields fill 51–59, the timestamp 60–66 and the time-zone bytes 67–70. Preset zones and
        // channels are not part of this layout.
        byte[] buff = new byte[76];

        int startIndex = 0;
        gs.strDeviceName.CopyTo(buff, startIndex);
        startIndex += 34;

        gs.ucPowerOnPwd.CopyTo(buff, startIndex);
        startIndex += 7;

        buff[startIndex] = gs.ucPowerOnPwdErrCntThr;
        startIndex++;

        // ucPowerOnMode takes the slot that GsSettingsBytes uses for GsPart1, which here moves one
        // byte later in its cluster form. ucPowerSaveDelayTime is not sent in this layout.
        buff[startIndex] = gs.ucPowerOnMode;
        startIndex++;

        buff[startIndex] = gs.GsPart1.toByteCluster();
        startIndex++;

        buff[startIndex] = gs.ueLanguageType;
        startIndex++;

        buff[startIndex] = gs.ucVoxLevel;
        startIndex++;
        byte[] value = new byte[2];

        {
            value = BitConverter.GetBytes(gs.usVoxDelayTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            value = new byte[2];
            value = BitConverter.GetBytes(gs.usLowBatteryTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
        }
        {
            buff[startIndex] = gs.GsPart2.toByte();
            startIndex++;
        }
        {
            // Byte 51 is usMenuTime, 52–53 are skipped and stay zero, usPressTime sits at 54 and
            // usAlarmPressOutTime at 56. usDefKeyInput at 58 is narrowed to a byte by the cast,
            // and 59 is a spare zero byte.
            buff[startIndex] = gs.usMenuTime;
            startIndex++;
            startIndex += 2;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.usPressTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
            value = new byte[2];
            value = BitConverter.GetBytes(gs.usAlarmPressOutTime);
            value.CopyTo(buff, startIndex);
            startIndex += 2;
            buff[startIndex] = (byte)gs.usDefKeyInput;
            startIndex++;
            startIndex++;    //备用
        }
        {
            // Same timestamp encoding as GsSettingsBytes, shifted to 60–66. The 4-byte year write
            // covers 60–63, and month and day overwrite its upper half at 62–63.
            TimeConverter timeConverter = new TimeConverter();
            DateTime dtTemp = timeConverter.LocalNow((int)gs.ucClockDiffenrence, (int)gs.ucMinuteDiffenrence, (int)gs.ucGMTStandard);

            value = new byte[2];
            value = BitConverter.GetBytes(dtTemp.Year);
            Array.Copy(value, 0, buff, startIndex, value.Length);
            startIndex += 2;

            buff[startIndex] = (byte)dtTemp.Month;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Day;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Hour;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Minute;
            startIndex++;

            buff[startIndex] = (byte)dtTemp.Second;
            startIndex++;
        }
        {
            // The time-zone bytes fill 67–70; bytes 71–75 stay zero.
            buff[startIndex] = gs.ucGMTStandard;
            startIndex++;
            buff[startIndex] = gs.ucClockDiffenrence;
            startIndex++;
            buff[startIndex] = gs.ucMinuteDiffenrence;
            startIndex++;
            buff[startIndex] = gs.ucTimeZoneID;
        }


        return buff;
    }



    /// <summary>
    /// S2语音提示信息封帧转换
    /// </summary>
    /// <param name="prompt"></param>
    /// <param name="isR1"></param>
    /// <returns></returns>
    public byte[] UiPromptBytesWithProfile(DM037_V2.Model.DBT_UI_PROMPT prompt, bool isR1)
    {
        // 28-byte layout, one byte per field with no gaps. UiPrompt1–2 are at 0–1 and the alert
        // count and speaker selection at 2–3. The thirteen *Vol fields fill 4–16, then
        // ucSYSVoiceInd at 17, speed at 18 and backlight time at 19. UiPrompt3–5 with covert mode
        // take 20–23, auto key lock and its delay 24–25, UiPrompt6 26 and UiPrompt7 27.
        byte[] buff = new byte[28];

        int startIndex = 0;

        buff[startIndex] = prompt.UiPrompt1.toByte();
        startIndex++;

        buff[startIndex] = prompt.UiPrompt2.toByte();
        startIndex++;

        buff[startIndex] = prompt.ucCallAlertCnt;
        startIndex++;

        buff[startIndex] = prompt.ucSelectSpeaker;
        startIndex++;

        buff[startIndex] = prompt.ucCallOutVol;
        startIndex++;

        buff[startIndex] = prompt.ucVoiceEndVol;
        startIndex++;

        buff[startIndex] = prompt.ucPrivateCallVol;
        startIndex++;

        buff[startIndex] = prompt.ucGroupCallVol;
        startIndex++;

        buff[startIndex] = prompt.ucCallEndVol;
        startIndex++;

        buff[startIndex] = prompt.ucSmsVol;
        startIndex++;

        buff[startIndex] = prompt.ucCallAlerVol;
        startIndex++;

        buff[startIndex] = prompt.ucPriorChannelVol;
        startIndex++;

        buff[startIndex] = prompt.ucSignalingSideVol;
        startIndex++;

        buff[startIndex] = prompt.ucButtonVol;
        startIndex++;

        buff[startIndex] = prompt.ucAlarmVol;
        startIndex++;

        buff[startIndex] = prompt.ucLowBatteryVol;
        startIndex++;

        buff[startIndex] = prompt.ucPowerOnOffVol;
        startIndex++;

        buff[startIndex] = prompt.ucSYSVoiceInd;
        startIndex++;

        buff[startIndex] = prompt.ucSpeedLevel;
        startIndex++;

        buff[startIndex] = prompt.ucBacklightTime;
        startIndex++;

        buff[startIndex] = prompt.UiPrompt3.toByte();
        startIndex++;

        buff[startIndex] = prompt.UiPrompt4.toByte();
        startIndex++;

        buff[startIndex] = prompt.ucCovertMode;
        startIndex++;

        buff[startIndex] = prompt.UiPrompt5.toByte();
        startIndex++;

        buff[startIndex] = prompt.ucAutoKeyLock;
        startIndex++;

        buff[startIndex] = prompt.ucAutoKeyLockDelayTime;
        startIndex++;

        // isR1 only changes how UiPrompt6 is packed at offset 26 (toByteR instead of toByte);
        // every other byte is the same for both profiles.
        if (isR1)
        {
            buff[startIndex] = prompt.UiPrompt6.toByteR();
        }
        else
        {
            buff[startIndex] = prompt.UiPrompt6.toByte();
        }
        startIndex++;

        // Final byte, offset 27, so the buffer is filled exactly and the index is not advanced.
        buff[startIndex] = prompt.UiPrompt7.toByte();

        return buff;
    }

    /// <summary>
    /// S2语音提示信息封帧转换
    /// </summary>
    /// <param name="prompt"></param>
    /// <returns></returns>
    public byte[] UiPromptCompactBytes(DM037_V2.Model.DBT_UI_PROMPT prompt)
    {
        // 12-byte layout: backlight mode and time at 0–1, UiPrompt3 at 2, a combined
        // UiPrompt5/covert byte at 3, and auto key lock with its delay at 4–5. UiPrompt6 in
        // cluster form sits at 6, speaker selection at 7 and speech speed at 8. Bytes 9–11 stay
        // zero, and no volume levels are sent.
        byte[] buff = new byte[12];

        int startIndex = 0;

        // Only the bBacklightMode member of UiPrompt4 is sent, as a whole byte, instead of
        // UiPrompt4's packed form used by the 28-byte layout.
        buff[startIndex] = prompt.UiPrompt4.bBacklightMode;
        startIndex++;

        buff[startIndex] = prompt.ucBacklightTime;
        startIndex++;

        buff[startIndex] = prompt.UiPrompt3.toByte();
        startIndex++;

        byte byValueTemp = prompt.UiPrompt5.toByte();

        // UiPrompt5's byte is shifted up one bit and covert mode is added into bit 0: UiPrompt5 =
        // 5 with covert mode 1 gives (5 << 1) + 1 = 11. The shift happens in int and the cast
        // keeps the low 8 bits, so bit 7 of UiPrompt5 is dropped. A covert value above 1 would add
        // into UiPrompt5's bits.
        buff[startIndex] = (byte)((byValueTemp << 1) + prompt.ucCovertMode);
        startIndex++;

        buff[startIndex] = prompt.ucAutoKeyLock;
        startIndex++;

        buff[startIndex] = prompt.ucAutoKeyLockDelayTime;
        startIndex++;

        buff[startIndex] = prompt.UiPrompt6.toByteCluster();
        startIndex++;

        buff[startIndex] = prompt.ucSelectSpeaker;
        startIndex++;

        buff[startIndex] = prompt.ucSpeedLevel;

        return buff;
    }

    /// <summary>
    /// 按键设置封帧转换
    /// </summary>
    /// <param name="buttonInfo"></param>
    /// <param name="isExtended"></param>
    /// <returns></returns>
    public byte[] ButtonBytesSelect(DM037_V2.Model.DBT_BUTTON buttonInfo, bool isExtended)
    {
        // isExtended picks the 160-byte layout, which has emergency exit time, default keypad/knob
        // bytes and 17 one-touch entries. Otherwise the 60-byte layout with 5 entries is used.
        if (isExtended)
        {
            return ButtonExtendedBytes(buttonInfo);
        }
        else
        {
            return ButtonBytes(buttonInfo);
        }
    }

    /// <summary>
    /// 按键设置封帧转换
    /// </summary>
    /// <param name="buttonInfo"></param>
    /// <returns></returns>
    public byte[] ButtonBytes(DM037_V2.Model.DBT_BUTTON buttonInfo)
    {
        // 60-byte layout: long-press duration at 0–1 and eighteen key-action bytes at 2–19 (short
        // then long press for F1–F5, confirm, backward, dial and hand-off keys). Five 8-byte
        // one-touch entries fill 20–59, which completes the frame exactly.
        byte[] buff = new byte[60];
        byte[] value = new byte[2];
        int startIndex = 0;

        value = BitConverter.GetBytes(buttonInfo.usLongPressDuration);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        buff[startIndex] = buttonInfo.ucF1ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF1LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyLongPress;
        startIndex++;

        // tnOneTouch must hold at least 5 entries or indexing throws. Each entry is built in its
        // own 8-byte array: contact ID at 0–1, call mode at 2, call type at 3, preset SMS ID at 4,
        // and ucReserve from 5. ucReserve may therefore hold at most 3 bytes.
        for (int i = 0; i < 5; i++)
        {
            value = new byte[8];
            var itemValue = buttonInfo.tnOneTouch[i];
            byte[] id = BitConverter.GetBytes(itemValue.usDstDContackId);
            id.CopyTo(value, 0);
            value[2] = itemValue.ucCallMode;
            value[3] = itemValue.ucCallType;
            value[4] = itemValue.ucPresetSmsId;
            itemValue.ucReserve.CopyTo(value, 5);
            // Entry i lands at 20 + 8·i, so the last entry (i = 4) occupies 52–59.
            value.CopyTo(buff, startIndex);
            startIndex += 8;
        }

        return buff;
    }

    /// <summary>
    /// 按键设置封帧转换
    /// </summary>
    /// <param name="buttonInfo"></param>
    /// <returns></returns>
    public byte[] ButtonExtendedBytes(DM037_V2.Model.DBT_BUTTON buttonInfo)
    {
        // 160-byte layout: long-press duration at 0–1, emergency exit duration at 2–3, default
        // keypad input at 4 and default knob function at 5. The same eighteen key-action bytes as
        // ButtonBytes follow at 6–23, then seventeen 8-byte one-touch entries at 24–159.
        byte[] buff = new byte[160];
        byte[] value = new byte[2];
        int startIndex = 0;

        value = BitConverter.GetBytes(buttonInfo.usLongPressDuration);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        value = BitConverter.GetBytes(buttonInfo.usEmerExitDuration);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        buff[startIndex] = buttonInfo.ucDefKeyPadInput;
        startIndex += 1;

        buff[startIndex] = buttonInfo.ucDefKnobFunction;
        startIndex += 1;

        buff[startIndex] = buttonInfo.ucF1ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF1LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyLongPress;
        startIndex++;

        // tnOneTouch needs at least 17 entries here. Entries use the ButtonBytes entry layout
        // except that ucReserve is not copied, so bytes 5–7 of each entry stay zero. Entry i
        // starts at 24 + 8·i, the last at 152.
        for (int i = 0; i < 17; i++)
        {
            value = new byte[8];
            var itemValue = buttonInfo.tnOneTouch[i];
            byte[] id = BitConverter.GetBytes(itemValue.usDstDContackId);
            id.CopyTo(value, 0);
            value[2] = itemValue.ucCallMode;
            value[3] = itemValue.ucCallType;
            value[4] = itemValue.ucPresetSmsId;
            value.CopyTo(buff, startIndex);
            startIndex += 8;
        }

        return buff;
    }

    /// <summary>
    /// 菜单修改
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isPower"></param>
    /// <param name="isKNG"></param>
    /// <param name="isV2"></param>
    /// <param name="isNS"></param>
    /// <returns></returns>
    public byte[] MenuBytes(DM037_V2.Model.DBT_MENU value, bool isPower, bool isKNG, bool isV2, bool isNS)
    {
        // 32-byte layout with one byte per field. In order: hold time, setting visibility,
        // menuPart1–5, zone visibility, menuPart6–7, accessory and menuPart8–10. The contact
        // visibility flags come interleaved with menuPart11–13, then menuPart14–16, the tone
        // contact flags with menuPart17–18, encryption visibility and menuPart19. Offset 30 holds
        // a variant byte and offset 31 menuPart21.
        byte[] buff = new byte[32];

        int start = 0;

        buff[start] = value.usMenuHoldTime;
        start++;

        buff[start] = value.ucSettingVisible;
        start++;

        buff[start] = value.menuPart1.toByte();
        start++;

        buff[start] = value.menuPart2.toByte();
        start++;

        buff[start] = value.menuPart3.toByte();
        start++;

        buff[start] = value.menuPart4.toByte();
        start++;

        // Offset 6: the Power and KNG variants pack menuPart5 with toByteR, all others with
        // toByte. isKNG has no other effect in this method.
        if (isPower || isKNG)
        {
            buff[start] = value.menuPart5.toByteR();
        }
        else
        {
            buff[start] = value.menuPart5.toByte();
        }
        start++;

        buff[start] = value.ucZoneVisible;
        start++;

        buff[start] = value.menuPart6.toByte();
        start++;

        buff[start] = value.menuPart7.toByte();
        start++;

        buff[start] = value.ucAccessory;
        start++;

        buff[start] = value.menuPart8.toByte();
        start++;

        buff[start] = value.menuPart9.toByte();
        start++;

        buff[start] = value.menuPart10.toByte();
        start++;

        buff[start] = value.ucContactVisible;
        start++;

        buff[start] = value.ucFrequentContactVisible;
        start++;

        buff[start] = value.menuPart11.toByte();
        start++;

        buff[start] = value.ucContactListVisible;
        start++;

        buff[start] = value.menuPart12.toByte();
        start++;

        buff[start] = value.ucContactAddVisible;
        start++;

        buff[start] = value.menuPart13.toByte();
        start++;

        // Offset 21: isV2 switches menuPart14 to its toByteV2 packing; all other models use
        // toByte.
        if (isV2)
        {
            buff[start] = value.menuPart14.toByteV2();
        }
        else
        {
            buff[start] = value.menuPart14.toByte();
        }
        start++;

        buff[start] = value.menuPart15.toByte();
        start++;

        buff[start] = value.menuPart16.toByte();
        start++;

        buff[start] = value.uc2ToneContactVisible;
        start++;

        buff[start] = value.menuPart17.toByte();
        start++;

        buff[start] = value.uc5ToneContactVisible;
        start++;

        buff[start] = value.menuPart18.toByte();
        start++;

        buff[start] = value.ubEncryptVisible;
        start++;

        buff[start] = value.menuPart19.toByte();
        start++;

        // Offset 30 takes menuPart20 for NS models and for models with no flag set, and menuPart21
        // for V2 or Power. For V2 or Power, menuPart21 then appears at both 30 and 31. isNS is
        // tested first, so isNS with isV2 both true still gives menuPart20 here.
        if (isNS)
        {
            buff[start] = value.menuPart20.toByte();
        }
        else if (isV2 || isPower)
        {
            buff[start] = value.menuPart21.toByte();
        }
        else
        {
            buff[start] = value.menuPart20.toByte();
        }
        start++;

        // Last byte, offset 31, which holds menuPart21 regardless of the flags.
        buff[start] = value.menuPart21.toByte();

        return buff;
    }

    /// <summary>
    /// GPS设置再写RF封帧转换
    /// </summary>
    /// <param name="GpsInfo"></param>
    /// <returns></returns>
    public byte[] GpsBytes(DM037_V2.Model.DBT_GPS GpsInfo)
    {
        // 45-byte layout: mode, navigation, time-zone setting, speed unit, update interval,
        // gpsPart1 and the PTT and link counts at 0–7. The distance gap takes 8–9, the
        // day/hour/minute/second gaps 10–13 and the 25-byte check command 14–38. Data condensing
        // is at 39 and the control center ID from 40; byte 44 stays zero when the ID is 4 bytes.
        byte[] buff = new byte[45];
        byte[] value = new byte[2];
        int startIndex = 0;

        buff[startIndex] = GpsInfo.ucGpsMode;
        startIndex++;

        buff[startIndex] = GpsInfo.ucNavigation;
        startIndex++;

        buff[startIndex] = GpsInfo.ucTimeZoneSet;
        startIndex++;

        buff[startIndex] = GpsInfo.ucSpeedUnit;
        startIndex++;

        buff[startIndex] = GpsInfo.ucGpsUpdateDuration;
        startIndex++;

        buff[startIndex] = GpsInfo.gpsPart1.toByte();
        startIndex++;

        buff[startIndex] = GpsInfo.ucPttCnt;
        startIndex++;

        buff[startIndex] = GpsInfo.ucLinkCnt;
        startIndex++;

        // The offset advances 2, so ucDistanceGap must yield a 2-byte array from GetBytes.
        value = BitConverter.GetBytes(GpsInfo.ucDistanceGap);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        buff[startIndex] = GpsInfo.ucDayGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucHourGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucMinGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucSecondGap;
        startIndex++;

        GpsInfo.ucnCheckCmd.CopyTo(buff, startIndex);
        startIndex += 25;

        buff[startIndex] = GpsInfo.ubDataCondense;
        startIndex++;

        // Last field written. CopyTo throws ArgumentException if GetBytes yields more than the 5
        // bytes left.
        value = BitConverter.GetBytes(GpsInfo.ulCtlCenterId);
        value.CopyTo(buff, startIndex);

        return buff;
    }

    /// <summary>
    /// GPS设置再写RF封帧转换
    /// </summary>
    /// <param name="GpsInfo"></param>
    /// <returns></returns>
    public byte[] GpsCompactBytes(DM037_V2.Model.DBT_GPS GpsInfo)
    {
        // 48-byte layout, like GpsBytes with three changes. Byte 0 packs mode and baud rate, and
        // byte 1 carries the time-zone ID instead of navigation. Navigation and info format follow
        // the control center ID at 44–45, and 46–47 stay zero.
        byte[] buff = new byte[48];
        byte[] value = new byte[2];
        int startIndex = 0;

        // The low nibble holds ucGpsMode and the high nibble the low 4 bits of ucGpsBaud: mode 3
        // with baud 2 gives 0x03 + 0x20 = 0x23. Masking keeps each value inside its nibble, so a
        // mode of 0x13 still contributes only 0x03.
        buff[startIndex] = (byte)((GpsInfo.ucGpsMode & 0x0f) + ((GpsInfo.ucGpsBaud << 4) & 0xf0));
        startIndex++;

        buff[startIndex] = GpsInfo.ucTimeZoneId;
        startIndex++;

        buff[startIndex] = GpsInfo.ucTimeZoneSet;
        startIndex++;

        buff[startIndex] = GpsInfo.ucSpeedUnit;
        startIndex++;

        buff[startIndex] = GpsInfo.ucGpsUpdateDuration;
        startIndex++;

        buff[startIndex] = GpsInfo.gpsPart1.toByte();
        startIndex++;

        buff[startIndex] = GpsInfo.ucPttCnt;
        startIndex++;

        buff[startIndex] = GpsInfo.ucLinkCnt;
        startIndex++;

        value = BitConverter.GetBytes(GpsInfo.ucDistanceGap);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        buff[startIndex] = GpsInfo.ucDayGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucHourGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucMinGap;
        startIndex++;

        buff[startIndex] = GpsInfo.ucSecondGap;
        startIndex++;

        GpsInfo.ucnCheckCmd.CopyTo(buff, startIndex);
        startIndex += 25;

        buff[startIndex] = GpsInfo.ubDataCondense;
        startIndex++;

        value = BitConverter.GetBytes(GpsInfo.ulCtlCenterId);
        value.CopyTo(buff, startIndex);
        // Unlike GpsBytes, the offset moves past the 4-byte ID, placing navigation at 44 and info
        // format at 45.
        startIndex += 4;

        buff[startIndex] = GpsInfo.ucNavigation;
        startIndex++;

        buff[startIndex] = GpsInfo.ucInfoFormat;

        return buff;
    }

    /// <summary>
    /// 主动监听巡更Ind写RF封帧转换
    /// </summary>
    /// <param name="PatrolUpdateInfo"></param>
    /// <returns></returns>
    public byte[] PatrolUpdateBytes(DM037_V2.Model.DBT_PATROL_UPDATE PatrolUpdateInfo)
    {
        // The returned array is the model's own ucReversed array, not a copy. Its length is
        // whatever ucReversed holds, and later changes to the result are visible through the
        // model.
        byte[] buff = new byte[20];

        buff = PatrolUpdateInfo.ucReversed;

        return buff;
    }

    /// <summary>
    /// 录音数据封帧转换
    /// </summary>
    /// <param name="VoiceRecording"></param>
    /// <returns></returns>
    public byte[] VoiceRecordingBytes(DM037_V2.Model.DBT_VOICE_RECORDING VoiceRecording)
    {
        // Without content there is no frame: null is returned, and callers must handle it.
        if (null == VoiceRecording.pulContent)
        {
            return null;
        }
        // 8-byte header plus the content. A 100-byte recording gives a 108-byte frame, with the
        // recording ID at 0–3, the content length at 4–7 and the content from 8.
        byte[] buff = new byte[VoiceRecording.pulContent.Length + 8];

        int start = 0;
        byte[] value = BitConverter.GetBytes(VoiceRecording.ulVoiceRecId);
        value.CopyTo(buff, start);
        start += 4;

        // ulContentLen is sent as stored. It is not taken from pulContent.Length, which alone
        // decides the frame size.
        value = BitConverter.GetBytes(VoiceRecording.ulContentLen);
        value.CopyTo(buff, start);
        start += 4;

        VoiceRecording.pulContent.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 外音输入输出功能配置封帧转换
    /// </summary>
    /// <param name="gpio"></param>
    /// <returns></returns>
    public byte[] GpioBytes(DM037_V2.Model.DBT_GPIO gpio)
    {
        // 20-byte frame with the Busy, PTT and BackToBack settings in bytes 0–2; the other 17
        // bytes are zero.
        byte[] buff = new byte[20];

        int start = 0;

        buff[start] = gpio.Busy;
        start++;

        buff[start] = gpio.PTT;
        start++;

        buff[start] = gpio.BackToBack;

        return buff;
    }

    /// <summary>
    /// 遥测参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] TelemetryBytes(DM037_V2.Model.DBT_TELEMETRY value)
    {
        // Nine fixed 44-byte slots, 396 bytes in all, so Telemetrys needs at least 9 entries. A
        // ToByteArray result shorter than 44 bytes leaves zeros. A longer one is overwritten by
        // the next slot, or throws for the last slot.
        byte[] buff = new byte[9 * 44];

        int start = 0;
        for (int i = 0; i < 9; i++)
        {
            value.Telemetrys[i].ToByteArray().CopyTo(buff, start);
            start += 44;
        }

        return buff;
    }

    /// <summary>
    /// 臂下检测参数封帧转换
    /// </summary>
    /// <param name="Upend"></param>
    /// <returns></returns>
    public byte[] UpendBytes(DM037_V2.Model.DBT_UPEND Upend)
    {
        // 8-byte layout: man-down enable, trigger mode, trigger gradient, entry and exit delays
        // and pre-alert time at 0–5. ucReversed follows from 6 with room for 2 bytes.
        byte[] buff = new byte[8];

        int start = 0;

        buff[start] = Upend.ucManDown;
        start++;

        buff[start] = Upend.ucTrigMode;
        start++;

        buff[start] = Upend.ucTrigGradient;
        start++;

        buff[start] = Upend.ucTrigEntryDelayTime;
        start++;

        buff[start] = Upend.ucTrigExitDelayTime;
        start++;

        buff[start] = Upend.ucManDownPreAlertTime;
        start++;

        Upend.ucReversed.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 单人作业参数设置封帧转换
    /// </summary>
    /// <param name="WorkAloneInfo"></param>
    /// <returns></returns>
    public byte[] WorkAloneBytes(DM037_V2.Model.DBT_WORK_ALONE WorkAloneInfo)
    {
        // Four one-byte fields at 0–3 fill the frame exactly.
        byte[] buff = new byte[4];

        int start = 0;

        buff[start] = WorkAloneInfo.ucWorkAlone;
        start++;

        buff[start] = WorkAloneInfo.ucWorkAloneResponseTime;
        start++;

        buff[start] = WorkAloneInfo.ucWorkAloneReminderTime;
        start++;

        buff[start] = WorkAloneInfo.ucWorkAloneResponseOper;

        return buff;
    }

    /// <summary>
    /// 紧急告警配置封帧转换
    /// </summary>
    /// <param name="dAlarmInfo"></param>
    /// <returns></returns>
    public byte[] DataAlarmBytes(DM037_V2.Model.DBT_DALARM dAlarmInfo)
    {
        // 52-byte layout: ten one-byte alarm settings at 0–9, two zero bytes at 10–11, revert
        // channel ID at 12–13, the 34-byte name at 14–47 and the priority-call flag at 48. Bytes
        // 49–51 stay zero.
        byte[] buff = new byte[52];

        int startIndex = 0;
        buff[startIndex] = dAlarmInfo.ucDAlarmId;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucAlarmType;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucAlarmMode;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucAutoCallEnable;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucAlarmCallCount;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucHotRecvDuration;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucHotMicDuration;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucImpoliteTryNum;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucPoliteTryNum;
        startIndex++;

        buff[startIndex] = dAlarmInfo.ucLocalBeep;
        startIndex++;

        // Skipping 2 keeps the revert channel at offset 12, the same place as in AnalogAlarmBytes,
        // which skips 3 after its nine leading bytes.
        startIndex += 2;

        byte[] value = BitConverter.GetBytes(dAlarmInfo.usRevertChId);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        dAlarmInfo.strName.CopyTo(buff, startIndex);
        startIndex += 34;

        buff[startIndex] = dAlarmInfo.bPriorityAlarmCall;

        return buff;
    }

    /// <summary>
    /// 区域告警信息配置封帧转换
    /// </summary>
    /// <param name="aAlarmInfo"></param>
    /// <returns></returns>
    public byte[] AnalogAlarmBytes(DM037_V2.Model.DBT_AALARM aAlarmInfo)
    {
        // 56-byte layout: nine one-byte settings at 0–8, zeros at 9–11, revert channel at 12–13,
        // the name at 14–47 and seven further bytes at 48–54. Byte 55 stays zero. Unlike the
        // digital alarm there is no ucLocalBeep byte.
        byte[] buff = new byte[56];

        int startIndex = 0;
        buff[startIndex] = aAlarmInfo.ucAAlarmId;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmType;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmMode;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAutoCallEnable;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmCallCount;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucHotRecvDuration;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucHotMicDuration;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucImpoliteTryNum;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucPoliteTryNum;
        startIndex++;

        startIndex += 3;

        byte[] value = BitConverter.GetBytes(aAlarmInfo.usRevertChId);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        aAlarmInfo.strName.CopyTo(buff, startIndex);
        startIndex += 34;

        // ucAlarmSignalType through ucBgToneEnable occupy 48–54 in the order written; these seven
        // fields exist only in this frame, not in DataAlarmBytes.
        buff[startIndex] = aAlarmInfo.ucAlarmSignalType;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmTelegram;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmDuration;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmCount;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucLocalAlarmEnable;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucAlarmSqMode;
        startIndex++;

        buff[startIndex] = aAlarmInfo.ucBgToneEnable;
        startIndex++;

        return buff;
    }

    /// <summary>
    /// 扫描结束再写RF的封帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] ScanBasicBytes(DM037_V2.Model.DBT_SCAN_BASIC info)
    {
        // Hold time at 0–1 and sample time at 2–3 fill the 4 bytes exactly.
        byte[] buff = new byte[4];

        int startIndex = 0;
        byte[] value = BitConverter.GetBytes(info.usScanHoldTime);
        value.CopyTo(buff, startIndex);
        startIndex += 2;

        value = BitConverter.GetBytes(info.usScanSampleTime);
        value.CopyTo(buff, startIndex);

        return buff;
    }

    /// <summary>
    /// 扫描结束再写RF的封帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] ScanBasicCompactBytes(DM037_V2.Model.DBT_SCAN_BASIC info)
    {
        // Same 4-byte frame as ScanBasicBytes, but the hold-time slot at 0–1 is left zero and only
        // the sample time is written at 2–3.
        byte[] buff = new byte[4];

        int startIndex = 0;
        startIndex += 2;
        byte[] value = BitConverter.GetBytes(info.usScanSampleTime);
        value.CopyTo(buff, startIndex);

        return buff;
    }

    /// <summary>
    /// 扫描参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] ScanBytes(DM037_V2.Model.DBT_SCAN value)
    {
        // 80-byte layout: scan ID and acknowledge flag at 0–1, hold time at 2–3, then the
        // first-priority, second-priority and transmit channel IDs at 4–9. Sixteen channel IDs
        // fill 10–41 and the 34-byte name 42–75. The channel count is at 76, and ucReserve from 77
        // has room for 3 bytes.
        byte[] buff = new byte[80];

        int start = 0;

        buff[start] = value.ucScanId;
        start++;

        buff[start] = value.ucBeAck;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usScanHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usFirstPriChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usSecondPriChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usTxChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        // usnChArray must hold at least 16 entries. Entry i goes to 10 + 2·i, and every slot is
        // sent with whatever value the array holds.
        for (int i = 0; i < 16; i++)
        {
            vTemp = BitConverter.GetBytes(value.usnChArray[i]);
            vTemp.CopyTo(buff, start);
            start += 2;
        }

        value.strName.CopyTo(buff, start);
        start += 34;

        // ucChNum is written as stored; it is not derived from how many of the 16 slots hold
        // channels.
        buff[start] = value.ucChNum;
        start++;

        //扩展字段
        value.ucReserve.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 漫游再写信息RF封帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] RoamBasicBytes(DM037_V2.Model.DBT_ROAM_BASIC info)
    {
        // 8 bytes: five one-byte roaming settings at 0–4, then ucReserve from 5 with room for 3
        // bytes.
        byte[] buff = new byte[8];

        int startIndex = 0;
        buff[startIndex] = info.ucActiveSiteSearch;
        startIndex++;

        buff[startIndex] = info.ucSiteSearchTime;
        startIndex++;

        buff[startIndex] = info.ucRssiCheckTime;
        startIndex++;

        buff[startIndex] = info.ucAutoRoamSearchTime;
        startIndex++;

        buff[startIndex] = info.ucAutoRoamSleepTime;
        startIndex++;

        info.ucReserve.CopyTo(buff, startIndex);

        return buff;
    }

    /// <summary>
    /// 漫游参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] RoamBytes(DM037_V2.Model.DBT_ROAM value)
    {
        // 72-byte layout: roam ID, RSSI threshold, channel count and a reserve byte at 0–3,
        // sixteen channel IDs at 4–35, the 34-byte name at 36–69 and ucReserve2 at 70–71.
        byte[] buff = new byte[72];

        int start = 0;
        buff[start] = value.ucRoamId;
        start++;

        buff[start] = value.ucRssiThreshold;
        start++;

        buff[start] = value.ucChNum;
        start++;

        buff[start] = value.ucReserve;
        start++;

        byte[] vTemp = new byte[2];
        // usnChArray needs at least 16 entries. ucChNum is taken as stored rather than counted
        // from them.
        for (int i = 0; i < 16; i++)
        {
            vTemp = BitConverter.GetBytes(value.usnChArray[i]);
            vTemp.CopyTo(buff, start);
            start += 2;
        }

        value.strName.CopyTo(buff, start);
        start += 34;

        //扩展字段
        value.ucReserve2.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// DMR基本参数设置封帧转换
    /// </summary>
    /// <param name="dmrBasic"></param>
    /// <returns></returns>
    public byte[] DmrBasicBytes(DM037_V2.Model.DBT_DMR_BASIC dmrBasic)
    {
        // 40-byte layout: radio ID at 0–3, repeater ID at 4–7, preamble and the two hang times at
        // 8–13, remote monitor duration at 14 and DMR_BASICPart1 at 15. Call priority level, call
        // mode, group queue and DMR_BASICPart3 follow at 16–19, DMR_BASICPart2 at 20, zeros at
        // 21–23, and the authentication key from 24 with room for 16 bytes.
        byte[] buff = new byte[40];

        int start = 0;
        byte[] value = BitConverter.GetBytes(dmrBasic.ulRadioId);
        value.CopyTo(buff, start);
        start += 4;

        value = BitConverter.GetBytes(dmrBasic.ulRepeatorId);
        value.CopyTo(buff, start);
        start += 4;

        value = BitConverter.GetBytes(dmrBasic.usTxPreambleDuration);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dmrBasic.usTAGroupCallHangTime);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dmrBasic.usTAPrivateCallHangTime);
        value.CopyTo(buff, start);
        start += 2;

        buff[start] = dmrBasic.ucRemoteMonitorDuration;
        start++;

        buff[start] = dmrBasic.DMR_BASICPart1.toByte();
        start++;

        buff[start] = dmrBasic.ucCallPriorLevel;
        start++;

        buff[start] = dmrBasic.ucCallMode;
        start++;

        buff[start] = dmrBasic.ucGroupQueue;
        start++;

        buff[start] = dmrBasic.DMR_BASICPart3.toByte();
        start++;

        // Part3 is written before Part2 on the wire. The 4-byte advance covers Part2 plus three
        // zero bytes, so the key always starts at 24.
        buff[start] = dmrBasic.DMR_BASICPart2.toByte();
        start += 4;

        // A null key leaves bytes 24–39 zero instead of throwing.
        if (dmrBasic.ucAuthenticationKey != null)
        {
            dmrBasic.ucAuthenticationKey.CopyTo(buff, start);
        }

        return buff;
    }

    /// <summary>
    /// DMR加密秘钥参数设置封帧转换
    /// </summary>
    /// <param name="encryptKey"></param>
    /// <returns></returns>
    public byte[] DmrEncryptKeyBytes(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY encryptKey)
    {
        // Only byte 0 is set, from ubEncryptEnable. No key material is written, and bytes 1–3 stay
        // zero.
        byte[] buff = new byte[4];
        buff[0] = encryptKey.ubEncryptEnable;
        return buff;
    }

    /// <summary>
    /// DMR轮训组设置封帧转换
    /// </summary>
    /// <param name="dcg"></param>
    /// <returns></returns>
    public byte[] DcgBytes(DM037_V2.Model.DBT_DCG dcg)
    {
        // The frame grows with Limits.DcgContactSlots: 36 header bytes (id, reserve, 34-byte name)
        // plus 2 bytes per contact. usnContactArray needs at least Limits.DcgContactSlots entries.
        byte[] buff = new byte[36 + Limits.DcgContactSlots * 2];

        int start = 0;
        buff[start] = dcg.ucDcgId;
        start++;

        buff[start] = dcg.ucReserve;
        start++;

        // strName is copied as given into a 34-byte slot after the ID and reserve bytes at 0–1, so
        // the contacts start at 36.
        dcg.strName.CopyTo(buff, start);
        start += 34;

        byte[] value = new byte[2];
        // Contact i goes to 36 + 2·i, so slot 3 lands at 42–43. Each ID must yield a 2-byte array
        // or it spills into the next slot.
        for (int i = 0; i < Limits.DcgContactSlots; i++)
        {
            value = BitConverter.GetBytes(dcg.usnContactArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }
        
        return buff;
    }

    /// <summary>
    /// DMR联系人设置封帧转换
    /// </summary>
    /// <param name="dcontact"></param>
    /// <returns></returns>
    public byte[] DContactBytes(DM037_V2.Model.DBT_DCONTACT dcontact)
    {
        // 44 bytes filled exactly: contact ID 0–1, sort ID 2–3, caller ID 4–7, the 34-byte name
        // 8–41, the in-use flag at 42 and ubJson at 43 as 1 or 0.
        byte[] buff = new byte[44];

        int start = 0;
        byte[] value = BitConverter.GetBytes(dcontact.usContactId);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dcontact.usSortId);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dcontact.ulCallerId);
        value.CopyTo(buff, start);
        start += 4;

        dcontact.strName.CopyTo(buff, start);
        start += 34;

        buff[start] = dcontact.ubInUse;
        start++;

        buff[start] = dcontact.ubJson ? (byte)1 : (byte)0;

        return buff;
    }

    /// <summary>
    /// DMR接受组呼组列表封帧转换
    /// </summary>
    /// <param name="dmrRx"></param>
    /// <param name="isCompact"></param>
    /// <param name="isKNG"></param>
    /// <returns></returns>
    public byte[] RxGroupListBytesSelect(DM037_V2.Model.DBT_RX_GROUP_LIST dmrRx, bool isCompact, bool isKNG)
    {
        // KNG is checked first, so a KNG model always gets the 72-byte layout even when isCompact
        // is true. Only non-KNG compact models get the 68-byte one.
        if (isKNG)
        {
            return RxGroupListBytes(dmrRx);
        }
        else if (isCompact)
        {
            return RxGroupListCompactBytes(dmrRx);
        }
        else
        {
            return RxGroupListBytes(dmrRx);
        }
        
    }

    /// <summary>
    /// DMR接受组呼组列表封帧转换
    /// </summary>
    /// <param name="dmrRx"></param>
    /// <returns></returns>
    public byte[] RxGroupListBytes(DM037_V2.Model.DBT_RX_GROUP_LIST dmrRx)
    {
        // 72 bytes: list ID at 0–1, zeros at 2–4, group count at 5, sixteen group IDs at 6–37 and
        // the name from 38, which leaves exactly 34 bytes for it.
        byte[] buff = new byte[72];

        int start = 0;
        byte[] value = new byte[2];
        // ucRglId is written as 2 bytes here, whereas the compact layout keeps only its low byte.
        value = BitConverter.GetBytes(dmrRx.ucRglId);
        value.CopyTo(buff, start);
        start += 2;

        start += 3;               //保留  

        // ucGroupNum is sent as stored, independent of how many of the 16 group slots are filled.
        buff[start] = dmrRx.ucGroupNum;
        start++;

        value = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            value = BitConverter.GetBytes(dmrRx.usnGroupArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }

        dmrRx.strName.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// DMR接受组呼组列表封帧转换
    /// </summary>
    /// <param name="dmrRx"></param>
    /// <returns></returns>
    public byte[] RxGroupListCompactBytes(DM037_V2.Model.DBT_RX_GROUP_LIST dmrRx)
    {
        // 68 bytes: the list ID's low byte at 0, group count at 1, sixteen group IDs at 2–33 and
        // the 34-byte name at 34–67.
        byte[] buff = new byte[68];

        int start = 0;
        byte[] value = new byte[2];
        // The mask keeps the low 8 bits, so a list ID of 259 is sent as 3, the same byte as an ID
        // of 3.
        buff[start] = (byte)(dmrRx.ucRglId & 0xff);
        start++;

        buff[start] = dmrRx.ucGroupNum;
        start++;

        value = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            value = BitConverter.GetBytes(dmrRx.usnGroupArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }

        dmrRx.strName.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 预设短信设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] PresetSmsBytes(DM037_V2.Model.DBT_PRESET_SMS value)
    {
        // 516 bytes: SMS ID at 0, reserve at 1, content length at 2–3, and strContent from 4 with
        // room for 512 bytes. usContentLen is sent as stored, not measured from strContent.
        byte[] buff = new byte[516];

        int start = 0;
        buff[start] = value.ucSmsId;
        start++;

        buff[start] = value.ucReserve;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usContentLen);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.strContent.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 预设短信设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] PresetSmsAltBytes(DM037_V2.Model.DBT_PRESET_SMS value)
    {
        // Same as PresetSmsBytes except that bytes 4–5 are left zero and the content starts at 6,
        // leaving 510 bytes for it.
        byte[] buff = new byte[516];

        int start = 0;
        buff[start] = value.ucSmsId;
        start++;

        buff[start] = value.ucReserve;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usContentLen);
        vTemp.CopyTo(buff, start);
        start += 2;

        start += 2;

        value.strContent.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 2-TONE全局参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] TwoToneSysBytes(DM037_V2.Model.DBT_2TONE_SYS value)
    {
        // 72 bytes: ID and reserve at 0–1, five 2-byte tone timings at 2–11, the 34-byte name at
        // 12–45, polite wait time at 46–47, and idle-ack flag and reserve at 48–49. Tone A–D
        // frequencies fill 50–57, three 4-byte slots 58–69, and ucReversed3 from 70 has room for 2
        // bytes.
        byte[] buff = new byte[72];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucReversed1;
        start++;

        // Each timing advances the offset by 2, so its field must yield a 2-byte array from
        // GetBytes.
        byte[] vTemp = BitConverter.GetBytes(value.ucPreCarrierDuration);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.ucFirstToneHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.ucSecondToneHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.ucLongToneHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.ucSpaceToneInterval);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.strName.CopyTo(buff, start);
        start += 34;

        vTemp = BitConverter.GetBytes(value.ucPoliteWaitTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucIdleAckEnable;
        start++;

        buff[start] = value.ucReversed2;
        start++;

        vTemp = BitConverter.GetBytes(value.usToneAFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usToneBFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usToneCFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usToneDFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        // ulDecodeType, ulCallType and ulReply are copied by their own CopyTo into 4-byte slots at
        // 58, 62 and 66. Anything longer than 4 bytes would be overwritten by the next slot.
        value.ulDecodeType.CopyTo(buff, start);
        start += 4;

        value.ulCallType.CopyTo(buff, start);
        start += 4;

        value.ulReply.CopyTo(buff, start);
        start += 4;

        value.ucReversed3.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 2-TONE联系人参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] TwoToneContactBytes(DM037_V2.Model.DBT_2TONE_CONTACT value)
    {
        // 44 bytes: ID, sort ID, transit type and 2-tone system ID at 0–3, first and second tone
        // frequencies at 4–7, the 34-byte name at 8–41, and ucReversed from 42 with room for 2
        // bytes.
        byte[] buff = new byte[44];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucSortId;
        start++;

        buff[start] = value.ucTransitType;
        start++;

        buff[start] = value.uc2ToneSysId;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usFirstToneFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usSecondToneFre);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.strName.CopyTo(buff, start);
        start += 34;

        value.ucReversed.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 2-TONE信令集参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] TwoTonePropertyBytes(DM037_V2.Model.DBT_2TONE_PROPERTY value)
    {
        // 16 bytes: ID at 0, ucReversed1 at 1–3, the 5-byte ucSignalingType at 4–8, the 5-byte
        // ucCallList at 9–13, and ucReversed2 from 14 with room for 2 bytes.
        byte[] buff = new byte[16];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        value.ucReversed1.CopyTo(buff, start);
        start += 3;

        value.ucSignalingType.CopyTo(buff, start);
        start += 5;

        value.ucCallList.CopyTo(buff, start);
        start += 5;

        value.ucReversed2.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 5-TONE信令集配置参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneCodeSeqBytes(DM037_V2.Model.DBT_5TONE_CODE_SEQ value)
    {
        // 16 bytes: ID and reserve at 0–1, pre-carrier duration at 2–3, first-tone extension at
        // 4–5, the 8-byte code sequence at 6–13 and ucReversed2 at 14–15.
        byte[] buff = new byte[16];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucReversed1;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usPreCarrierDuration);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usFirstToneExt);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.ucCodeSeq.CopyTo(buff, start);
        start += 8;

        value.ucReversed2.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 5-TONE发信令应答配置参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneSignalConfigBytes(DM037_V2.Model.DBT_5TONE_SIGNAL_CONFIG value)
    {
        // 8 bytes: sequence overtime at 0–1, wait-ack time at 2, retry count at 3 and
        // carrier-detect time at 4–5. Bytes 6–7 stay zero.
        byte[] buff = new byte[8];

        int start = 0;
        byte[] vTemp = BitConverter.GetBytes(value.ucSeqOverTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucWaitAckTime;
        start++;

        buff[start] = value.ucRetryCount;
        start++;

        vTemp = BitConverter.GetBytes(value.ucCarrierDetectTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        return buff;
    }

    /// <summary>
    /// 5-TONE监听码序列参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneCodeTelegramBytes(DM037_V2.Model.DBT_5TONE_CODE_TELEGRAM value)
    {
        // 12 bytes: ID, system ID, the three sequence bytes and a reserve at 0–5, then carrier
        // hold time at 6–7 and the ack-expected and retry flags at 8–9. ucReserve2 from 10 has
        // room for 2 bytes.
        byte[] buff = new byte[12];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.uc5toneSysId;
        start++;

        buff[start] = value.ucFirstSeq;
        start++;

        buff[start] = value.ucSecondSeq;
        start++;

        buff[start] = value.ucThirdSeq;
        start++;

        buff[start] = value.ucReserve1;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usCarrierHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucAckExpectedEnable;
        start++;

        buff[start] = value.ucRetryEnable;
        start++;

        value.ucReserve2.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 5-TONE译码定义参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneDecodeDefBytes(DM037_V2.Model.DBT_5TONE_DECODE_DEF value)
    {
        // 44 bytes: five one-byte settings at 0–4 and ucReversed0 at 5–7. Three 12-byte sequence
        // blocks follow at 8, 20 and 32, each holding a type byte, a group byte, an 8-byte decode
        // sequence and a 2-byte reserve array. The third block's reserve array takes the final
        // bytes 42–43.
        byte[] buff = new byte[44];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucDecodeType;
        start++;

        buff[start] = value.ucAutoAckId;
        start++;

        buff[start] = value.ucAutoResetEnable;
        start++;

        buff[start] = value.ucCallAckEnable;
        start++;

        value.ucReversed0.CopyTo(buff, start);
        start += 3;

        buff[start] = value.ucSeqOneType;
        start++;

        buff[start] = value.ucGroupSeqOne;
        start++;

        value.ucDecodeSeqOne.CopyTo(buff, start);
        start += 8;

        value.ucReversed1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucSeqTwoType;
        start++;

        buff[start] = value.ucGroupSeqTwo;
        start++;

        value.ucDecodeSeqTwo.CopyTo(buff, start);
        start += 8;

        value.ucReversed2.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucSeqThreeType;
        start++;

        buff[start] = value.ucGroupSeqThree;
        start++;

        value.ucDecodeSeqThree.CopyTo(buff, start);
        start += 8;

        value.ucReversed3.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 5tone自动应答参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneAutoAckBytes(DM037_V2.Model.DBT_5TONE_AUTO_ACK value)
    {
        // 8 bytes: ID at 0, ack telegram ID at 1, ack delay at 2–3, channel-idle flag at 4, and
        // ucReserve from 5 with room for 3 bytes.
        byte[] buff = new byte[8];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucAckTelegramId;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usAckDelayTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucChannelIdleEnable;
        start++;

        value.ucReserve.CopyTo(buff, start);
        
        return buff;
    }

    /// <summary>
    /// 5-TONE参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneSysBytes(DM037_V2.Model.DBT_5TONE_SYS value)
    {
        // 40 bytes filled exactly. Eight header bytes come first: ID, normal type, repeat code,
        // group-call code, a 2-byte single-tone interval, duration and reserve. Sixteen 2-byte
        // frequency codes follow at 8–39, so usNormalFreCodeTable needs at least 16 entries.
        byte[] buff = new byte[40];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucNormalType;
        start++;

        buff[start] = value.ucRepeatCode;
        start++;

        buff[start] = value.ucGroupCallCode;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usSingleToneInterval);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucSingleToneDuration;
        start++;

        buff[start] = value.ucReversed;
        start++;

        for (int i = 0; i < 16; i++)
        {
            vTemp = BitConverter.GetBytes(value.usNormalFreCodeTable[i]);
            vTemp.CopyTo(buff, start);
            start += 2;
        }

        return buff;
    }

    /// <summary>
    /// 5TONE联系人设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveToneContactBytes(DM037_V2.Model.DBT_5TONE_CONTACT value)
    {
        // 44 bytes: ID and sort ID at 0–1, the 8-byte address code at 2–9, and strName from 10,
        // which has exactly 34 bytes of room.
        byte[] buff = new byte[44];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucSortId;
        start ++;

        value.ucnAddrCode.CopyTo(buff, start);
        start += 8;

        value.strName.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 2-TONE->5-TONE配置参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FiveTonePropertyBytes(DM037_V2.Model.DBT_5TONE_PROPERTY value)
    {
        // 24 bytes: ID, online code mode and the online/offline telegram IDs at 0–3. Three 5-byte
        // arrays (signal type, call list, service type) fill 4–18, then a reserve at 19, the
        // 2-byte usDecodeDefinition at 20–21 and ucReversed2 at 22–23.
        byte[] buff = new byte[24];

        int start = 0;
        buff[start] = value.ucParaId;
        start++;

        buff[start] = value.ucOnlineCodeMode;
        start++;

        buff[start] = value.ucOnlineCodeTelegram;
        start++;

        buff[start] = value.ucOfflineCodeTelegram;
        start++;

        value.ucSignalType.CopyTo(buff, start);
        start += 5;

        value.ucCallList.CopyTo(buff, start);
        start += 5;

        value.ucServiceType.CopyTo(buff, start);
        start += 5;

        buff[start] = value.ucReversed1;
        start++;

        value.usDecodeDefinition.CopyTo(buff, start);
        start += 2;

        value.ucReversed2.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 区域参数设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isExtended"></param>
    /// <returns></returns>
    public byte[] ZoneBytesSelect(DM037_V2.Model.DBT_ZONE value, bool isExtended)
    {
        // isExtended picks the 164-byte layout with Limits.MAX_CHANNEL_NUM_PERZONE written slots.
        // Otherwise the 68-byte layout with Limits.LowZoneChannelSlots slots is used.
        if (isExtended)
        {
            return ZoneExtendedBytes(value);
        }
        else
        {
            return ZoneBytes(value);
        }
    }

    /// <summary>
    /// 写区域再写RF封帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] ZoneBytes(DM037_V2.Model.DBT_ZONE info)
    {
        // 2 header bytes + 2 * Limits.LowZoneChannelSlots + 34-byte name = 68 when
        // Limits.LowZoneChannelSlots is 16.
        byte[] buff = new byte[68];

        int start = 0;
        buff[start] = info.ucZoneId;
        start++;
        // The channel count is cast to byte, so more than 255 channels wraps. The channel array
        // holds only Limits.LowZoneChannelSlots entries.
        buff[start] = (byte)info.LstChannel.Count;
        start++;

        ZoneManager tools = new ZoneManager();
        // ToChannelArray's result replaces info.usnChArray before encoding, so this call changes
        // the caller's model. The loop below then reads Limits.LowZoneChannelSlots entries from
        // that new array.
        info.usnChArray = tools.ToChannelArray(info.LstChannel, Limits.LowZoneChannelSlots);

        for (int i = 0; i < Limits.LowZoneChannelSlots; i++)
        {
            byte[] value = BitConverter.GetBytes(info.usnChArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }

        // The name is requested as 34 bytes. CopyTo throws ArgumentException if the slot count
        // pushes the name past the end of the 68-byte frame.
        byte[] sValue = catalog.EncodeUnicodeBytes(info.strZoneName, 34);
        sValue.CopyTo(buff, start);
        start += 34;

        return buff;
    }

    /// <summary>
    /// 写区域再写RF封帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] ZoneExtendedBytes(DM037_V2.Model.DBT_ZONE info)
    {
        // 164-byte layout: zone ID at 0, the channel count cast to a byte at 1, channel IDs from
        // 2, then a zero gap up to the name slot.
        byte[] buff = new byte[164];

        int start = 0;
        buff[start] = info.ucZoneId;
        start++;
        buff[start] = (byte)info.LstChannel.Count;
        start++;

        ZoneManager tools = new ZoneManager();
        // As in ZoneBytes, the converted array is stored back on info before the loop reads it.
        info.usnChArray = tools.ToChannelArray(info.LstChannel, Limits.MAX_CHANNEL_NUM_PERZONE);

        for (int i = 0; i < Limits.MAX_CHANNEL_NUM_PERZONE; i++)
        {
            byte[] value = BitConverter.GetBytes(info.usnChArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }

        // Only Limits.MAX_CHANNEL_NUM_PERZONE ids are written. The slots up to
        // Limits.HighZoneChannelSlots stay zero, so the name sits after 2 + 2 *
        // Limits.HighZoneChannelSlots bytes, and 2 + 2 * Limits.HighZoneChannelSlots + 34 must not
        // exceed 164.
        start += 2 * (Limits.HighZoneChannelSlots - Limits.MAX_CHANNEL_NUM_PERZONE);

        byte[] sValue = catalog.EncodeUnicodeBytes(info.strZoneName, 34);
        sValue.CopyTo(buff, start);
        start += 34;

        return buff;
    }

    /// <summary>
    /// 写信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isCompat"></param>
    /// <param name="isKNG"></param>
    /// <param name="isV2"></param>
    /// <param name="isNS"></param>
    /// <returns></returns>
    public byte[] ChannelBytes(DM037_V2.Model.DBT_CHANNEL value, bool isCompat, bool isKNG, bool isV2, bool isNS)
    {
        // V2 models get 100 bytes and others 96. The header fields use 0–55, the digital sub-block
        // starts at 56, and the 28-byte analog sub-block follows it. A 16-byte digital block puts
        // the analog block at 72–99, a 12-byte one at 68–95.
        byte[] buff = new byte[96];
        if (isV2)
        {
            buff = new byte[100];
        }
        else
        {
            buff = new byte[96];
        }

        int start = 0;
        byte[] id = BitConverter.GetBytes(value.usChId);
        id.CopyTo(buff, start);
        // Stores the value of the two bytes just written back into usChId, so the model keeps only
        // what the frame carries.
        value.usChId = BitConverter.ToUInt16(id, 0);
        start += 2;

        buff[start] = value.ucChType;
        start++;

        buff[start] = value.ucAnalogCallHangTime;
        start++;

        // Receive and transmit frequencies take 4 bytes each, at 4–7 and 8–11.
        byte[] fre = BitConverter.GetBytes(value.ulRxFre);
        fre.CopyTo(buff, start);
        start += 4;

        fre = BitConverter.GetBytes(value.ulTxFre);
        fre.CopyTo(buff, start);
        start += 4;

        buff[start] = value.ucIsScanOrRoam;
        start++;

        buff[start] = value.ucScanOrRoamId;
        start++;

        // EncodeUnicodeBytes is asked for a 34-byte result, placed at 14–47; channelPart1 follows
        // at 48.
        byte[] name = catalog.EncodeUnicodeBytes(value.strChName, 34);
        name.CopyTo(buff, start);
        start += 34;

        buff[start] = value.channelPart1.toByte();
        start++;

        // ucAlarmId at 49 is followed by power level at 50, access at 51, usTotTime at 52–53,
        // rekey delay at 54 and default transmit channel type at 55.
        buff[start] = value.ucAlarmId;

        start++;

        buff[start] = value.ueTxPowerLevel;
        start++;

        buff[start] = value.ueChAcess;
        start++;

        byte[] time = BitConverter.GetBytes(value.usTotTime);
        time.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucTotRekeyDelayTime;
        start++;

        buff[start] = value.ucDefTxChType;
        start++;

        // Digital sub-block choice, where the first match wins: NS uses the hop layout, then KNG
        // the extended one (16 bytes when isV2), then isCompat the compat one, else the basic one.
        // Only the KNG branch uses isV2. A V2 model that is not KNG gets a 12-byte block, and
        // bytes 96–99 stay zero.
        if (isNS)
        {
            name = DigitalChannelHopBytes(value.tDigital);
        }
        else if (isKNG)
        {
            name = DigitalChannelExtendedBytes(value.tDigital, isV2);
        }
        else if (isCompat)
        {
            name = DigitalChannelCompatBytes(value.tDigital);
        }
        else
        {
            name = DigitalChannelBytes(value.tDigital);
        }
        name.CopyTo(buff, start);
        // Advancing by the block's own length puts the analog block straight after it, at 68 or
        // 72.
        start += name.Length;

        name = AnalogChannelBytes(value.tAnalog);
        name.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 写信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isNS"></param>
    /// <returns></returns>
    public byte[] ChannelCompactBytes(DM037_V2.Model.DBT_CHANNEL value, bool isNS)
    {
        // Same 96-byte header and analog tail as ChannelBytes; only the digital sub-block choice
        // differs. That block is always 12 bytes, so the analog block sits at 68–95.
        byte[] buff = new byte[96];

        int start = 0;
        byte[] id = BitConverter.GetBytes(value.usChId);
        id.CopyTo(buff, start);
        value.usChId = BitConverter.ToUInt16(id, 0);
        start += 2;

        buff[start] = value.ucChType;
        start++;

        buff[start] = value.ucAnalogCallHangTime;
        start++;

        byte[] fre = BitConverter.GetBytes(value.ulRxFre);
        fre.CopyTo(buff, start);
        start += 4;

        fre = BitConverter.GetBytes(value.ulTxFre);
        fre.CopyTo(buff, start);
        start += 4;

        buff[start] = value.ucIsScanOrRoam;
        start++;

        buff[start] = value.ucScanOrRoamId;
        start++;

        byte[] name = catalog.EncodeUnicodeBytes(value.strChName, 34);
        name.CopyTo(buff, start);
        start += 34;

        buff[start] = value.channelPart1.toByte();
        start++;

        buff[start] = value.ucAlarmId;

        start++;

        buff[start] = value.ueTxPowerLevel;
        start++;

        buff[start] = value.ueChAcess;
        start++;

        byte[] time = BitConverter.GetBytes(value.usTotTime);
        time.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucTotRekeyDelayTime;
        start++;

        buff[start] = value.ucDefTxChType;
        start++;

        // NS models use the hop layout and all others the compat layout; there is no V2 or KNG
        // variant here.
        if (isNS)
        {
            name = DigitalChannelHopBytes(value.tDigital);
        }
        else
        {
            name = DigitalChannelCompatBytes(value.tDigital);
        }
        name.CopyTo(buff, start);
        start += name.Length;

        name = AnalogChannelBytes(value.tAnalog);
        name.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 模拟信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private byte[] AnalogChannelBytes(DM037_V2.Model.DBT_CHANNEL_ANALOG value)
    {
        // 28-byte analog sub-block: signal type, property list, channel band and analogPart1 at
        // 0–3, and scramble frequency at 4–5. Six one-byte settings fill 6–11, four 2-byte
        // sub-tone codes 12–19 and seven one-byte modes 20–26. Byte 27 stays zero.
        byte[] buff = new byte[28];

        int start = 0;
        buff[start] = value.ucSignalType;
        start++;

        buff[start] = value.ucPropertyList;
        start++;

        buff[start] = value.ucChannelBand;
        start++;

        buff[start] = value.analogPart1.toByte();
        start++;

        byte[] v1 = BitConverter.GetBytes(value.usScrambleFre);
        v1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucSqLevel;
        start++;

        buff[start] = value.ucAutoResetTime;
        start++;

        buff[start] = value.ucCallRespondTime;
        start++;

        buff[start] = value.ucRecvSubtoneType;
        start++;

        buff[start] = value.ucSendSubtoneType;
        start++;

        buff[start] = value.ucRecvSignalSys;
        start++;

        // Each of the four sub-tone codes advances 2, so its field must yield a 2-byte array. They
        // land at 12–13 (receive analog), 14–15 (receive digital), 16–17 (send analog) and 18–19
        // (send digital).
        v1 = BitConverter.GetBytes(value.ucRecvAnalogSubtoneCode);
        v1.CopyTo(buff, start);
        start += 2;

        v1 = BitConverter.GetBytes(value.ucRecvDigtalSubtoneCode);
        v1.CopyTo(buff, start);
        start += 2;

        v1 = BitConverter.GetBytes(value.ucSendAnalogSubtoneCode);
        v1.CopyTo(buff, start);
        start += 2;

        v1 = BitConverter.GetBytes(value.ucSendDigtalSubtoneCode);
        v1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucSqRecvMode;
        start++;

        buff[start] = value.ucSqMonitorMode;
        start++;

        buff[start] = value.ucSqSwitch;
        start++;

        buff[start] = value.ucAutoResetMode;
        start++;

        buff[start] = value.ueEndToneType;
        start++;

        buff[start] = value.uePlosiveType;
        start++;

        buff[start] = value.ueAnalogAllowMode;
        start++;

        return buff;
    }

    /// <summary>
    /// 数字信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private byte[] DigitalChannelBytes(DM037_V2.Model.DBT_CHANNEL_DIGITAL value)
    {
        // 12-byte basic digital block: default contact at 0–1, then ucCcId, ucSelectSlot,
        // ucDefaultSlot and ucCallTransAccess at 2–5, and ucRxGroupListId at 6–7. Two packed flag
        // bytes fill 8–9, the encryption key ID is at 10 and call priority at 11.
        byte[] buff = new byte[12];

        int start = 0;
        byte[] value1 = BitConverter.GetBytes(value.usDefContactId);
        value1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCcId;
        start++;

        buff[start] = value.ucSelectSlot;
        start++;

        buff[start] = value.ucDefaultSlot;
        start++;

        buff[start] = value.ucCallTransAccess;
        start++;

        value1 = new byte[2];
        value1 = BitConverter.GetBytes(value.ucRxGroupListId);
        value1.CopyTo(buff, start);
        start += 2;

        // On CopyTo, BitArray index n becomes bit n of the byte, least significant first. Bit 0 is
        // ubTdmaModeEnable, bit 1 ucDataConfirm, and bits 2–3 the low two bits of
        // ueChslotCalibrator. Bits 4–7 are ucPriorIntEnable, ucAutoRoam, ucIpSiteConnect and
        // ucPrivateCallConfirm.
        System.Collections.BitArray standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubTdmaModeEnable;
        standardBit[1] = value.ucDataConfirm;
        byte[] temp = { value.ueChslotCalibrator };
        // A BitArray built from a byte array exposes its bits LSB first, so only the calibrator's
        // two lowest bits are kept. A value of 2 sets bit 3, and with TDMA on the byte becomes
        // 0x09.
        System.Collections.BitArray tempBit = new System.Collections.BitArray(temp);
        standardBit[2] = tempBit[0];
        standardBit[3] = tempBit[1];
        standardBit[4] = value.ucPriorIntEnable;
        standardBit[5] = value.ucAutoRoam;
        standardBit[6] = value.ucIpSiteConnect;
        standardBit[7] = value.ucPrivateCallConfirm;

        standardBit.CopyTo(buff, start);
        start++;

        // Second flag byte: bit 0 ubEncrypt, bits 1–3 the low three bits of ueEncryptType, bit 4
        // ueWorkMode, and bits 5–7 zero. Encrypt on with type 5 gives 1 + 2 + 8 = 0x0B.
        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubEncrypt;
        byte[] temp1 = { value.ueEncryptType };
        tempBit = new System.Collections.BitArray(temp1);
        standardBit[1] = tempBit[0];
        standardBit[2] = tempBit[1];
        standardBit[3] = tempBit[2];
        standardBit[4] = value.ueWorkMode;

        standardBit.CopyTo(buff, start);
        start++;

        buff[start] = value.ucEncryptKeyId;
        start++;

        buff[start] = value.ueCallPriority;

        return buff;
    }

    /// <summary>
    /// 数字信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private byte[] DigitalChannelCompatBytes(DM037_V2.Model.DBT_CHANNEL_DIGITAL value)
    {
        // 12-byte compat block. It has the same first six bytes as the basic block, then a flag
        // byte at 6 and the group list ID's low byte at 7. Two more flag bytes fill 8–9, the key
        // ID is at 10, and ueChCompatibleMode replaces call priority at 11.
        byte[] buff = new byte[12];

        int start = 0;
        byte[] value1 = BitConverter.GetBytes(value.usDefContactId);
        value1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCcId;
        start++;

        buff[start] = value.ucSelectSlot;
        start++;

        buff[start] = value.ucDefaultSlot;
        start++;

        buff[start] = value.ucCallTransAccess;
        start++;

        // Bit 0 is left zero. Bits 1–7 carry ueWorkMode, ucAutoRoam, ucIpSiteConnect,
        // ucPriorIntEncode, ucPriorIntDecode, ucReliablePriorInt and ucPrivateCallConfirm.
        System.Collections.BitArray standardBit = new System.Collections.BitArray(8);
        standardBit[1] = value.ueWorkMode;
        standardBit[2] = value.ucAutoRoam;
        standardBit[3] = value.ucIpSiteConnect;
        standardBit[4] = value.ucPriorIntEncode;
        standardBit[5] = value.ucPriorIntDecode;
        standardBit[6] = value.ucReliablePriorInt;
        standardBit[7] = value.ucPrivateCallConfirm;

        standardBit.CopyTo(buff, start);
        start++;


        // The mask keeps the value within 0–255, so Convert.ToByte cannot overflow; a list ID of
        // 300 is sent as 44.
        buff[start] = System.Convert.ToByte((int)value.ucRxGroupListId & 0xff);
        start++;

        // Bits 0–3 are laid out as in the basic block's first flag byte. Bits 4–6 hold
        // ubSingleFreqReapter, ubGroupNetVisible and ubVoiceFrameCheck, and bit 7 stays zero.
        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubTdmaModeEnable;
        standardBit[1] = value.ucDataConfirm;
        byte[] temp = { value.ueChslotCalibrator };
        System.Collections.BitArray tempBit = new System.Collections.BitArray(temp);
        standardBit[2] = tempBit[0];
        standardBit[3] = tempBit[1];
        standardBit[4] = value.ubSingleFreqReapter;
        standardBit[5] = value.ubGroupNetVisible;
        standardBit[6] = value.ubVoiceFrameCheck;

        standardBit.CopyTo(buff, start);
        start++;

        // Encrypt and encrypt type are as in the basic block. ubDecryptMultiKey is at bit 4 and
        // ubEncryptRandomKey at bit 5. ueWorkMode is not in this byte because it sits in the flag
        // byte at offset 6.
        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubEncrypt;
        byte[] temp1 = { value.ueEncryptType };
        tempBit = new System.Collections.BitArray(temp1);
        standardBit[1] = tempBit[0];
        standardBit[2] = tempBit[1];
        standardBit[3] = tempBit[2];
        standardBit[4] = value.ubDecryptMultiKey;
        standardBit[5] = value.ubEncryptRandomKey;

        standardBit.CopyTo(buff, start);
        start++;

        buff[start] = value.ucEncryptKeyId;
        start++;

        buff[start] = value.ueChCompatibleMode;

        return buff;
    }

    /// <summary>
    /// 数字信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isV2"></param>
    /// <returns></returns>
    private byte[] DigitalChannelExtendedBytes(DM037_V2.Model.DBT_CHANNEL_DIGITAL value, bool isV2)
    {
        // V2 gets 16 bytes so that ueSite fits after the 12 bytes shared with the non-V2 form;
        // otherwise the block is 12 bytes.
        byte[] buff;
        if (isV2)
        {
            buff = new byte[16];
        }
        else
        {
            buff = new byte[12];
        }

        int start = 0;
        byte[] value1 = BitConverter.GetBytes(value.usDefContactId);
        value1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCcId;
        start++;

        buff[start] = value.ucSelectSlot;
        start++;

        buff[start] = value.ucDefaultSlot;
        start++;

        buff[start] = value.ucCallTransAccess;
        start++;

        value1 = new byte[2];
        value1 = BitConverter.GetBytes(value.ucRxGroupListId);
        value1.CopyTo(buff, start);
        start += 2;

        System.Collections.BitArray standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubTdmaModeEnable;
        standardBit[1] = value.ucDataConfirm;
        byte[] temp = { value.ueChslotCalibrator };
        System.Collections.BitArray tempBit = new System.Collections.BitArray(temp);
        standardBit[2] = tempBit[0];
        standardBit[3] = tempBit[1];
        standardBit[4] = value.ucPriorIntEnable;
        standardBit[5] = value.ucAutoRoam;
        standardBit[6] = value.ucIpSiteConnect;
        standardBit[7] = value.ucPrivateCallConfirm;

        standardBit.CopyTo(buff, start);
        start++;

        // Bits 0–3 are as in the basic block. Bits 4–7 hold ubDecryptMultiKey, ubEncryptRandomKey,
        // ueWorkMode and ueVirtualCluster, so all eight bits are used.
        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubEncrypt;
        byte[] temp1 = { value.ueEncryptType };
        tempBit = new System.Collections.BitArray(temp1);
        standardBit[1] = tempBit[0];
        standardBit[2] = tempBit[1];
        standardBit[3] = tempBit[2];
        standardBit[4] = value.ubDecryptMultiKey;
        standardBit[5] = value.ubEncryptRandomKey;
        standardBit[6] = value.ueWorkMode;
        standardBit[7] = value.ueVirtualCluster;

        standardBit.CopyTo(buff, start);
        start++;

        buff[start] = value.ucEncryptKeyId;
        start++;

        buff[start] = value.ueCallPriority;

        // V2 only: the site byte goes at 12, after call priority, and bytes 13–15 stay zero.
        if (isV2)
        {
            start++;
            buff[start] = (byte)value.ueSite;
        }

        return buff;
    }

    /// <summary>
    /// 数字信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private byte[] DigitalChannelHopBytes(DM037_V2.Model.DBT_CHANNEL_DIGITAL value)
    {
        // 12-byte hop block: the compat layout with two changes. ubDispPos fills bit 7 of the flag
        // byte at 8, and byte 11 packs compat mode with max hop.
        byte[] buff = new byte[12];

        int start = 0;
        byte[] value1 = BitConverter.GetBytes(value.usDefContactId);
        value1.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCcId;
        start++;

        buff[start] = value.ucSelectSlot;
        start++;

        buff[start] = value.ucDefaultSlot;
        start++;

        buff[start] = value.ucCallTransAccess;
        start++;

        System.Collections.BitArray standardBit = new System.Collections.BitArray(8);
        standardBit[1] = value.ueWorkMode;
        standardBit[2] = value.ucAutoRoam;
        standardBit[3] = value.ucIpSiteConnect;
        standardBit[4] = value.ucPriorIntEncode;
        standardBit[5] = value.ucPriorIntDecode;
        standardBit[6] = value.ucReliablePriorInt;
        standardBit[7] = value.ucPrivateCallConfirm;

        standardBit.CopyTo(buff, start);
        start++;


        // The (byte) cast, unchecked by default in C#, keeps the low 8 bits of the group list ID,
        // like the mask in the compat block.
        buff[start] = (byte)value.ucRxGroupListId;
        start++;

        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubTdmaModeEnable;
        standardBit[1] = value.ucDataConfirm;
        byte[] temp = { value.ueChslotCalibrator };
        System.Collections.BitArray tempBit = new System.Collections.BitArray(temp);
        standardBit[2] = tempBit[0];
        standardBit[3] = tempBit[1];
        standardBit[4] = value.ubSingleFreqReapter;
        standardBit[5] = value.ubGroupNetVisible;
        standardBit[6] = value.ubVoiceFrameCheck;
        standardBit[7] = value.ubDispPos;

        standardBit.CopyTo(buff, start);
        start++;

        standardBit = new System.Collections.BitArray(8);
        standardBit[0] = value.ubEncrypt;
        byte[] temp1 = { value.ueEncryptType };
        tempBit = new System.Collections.BitArray(temp1);
        standardBit[1] = tempBit[0];
        standardBit[2] = tempBit[1];
        standardBit[3] = tempBit[2];
        standardBit[4] = value.ubDecryptMultiKey;
        standardBit[5] = value.ubEncryptRandomKey;

        standardBit.CopyTo(buff, start);
        start++;

        buff[start] = value.ucEncryptKeyId;
        start++;

        // The low two bits hold ueChCompatibleMode and the upper six the low six bits of ueMaxHop.
        // Mode 1 with max hop 5 gives 1 + (5 << 2) = 21 (0x15). A max hop above 63 loses its upper
        // bits.
        buff[start] = (byte)((value.ueChCompatibleMode & 0x03) + ((value.ueMaxHop & 0x3f) << 2));

        return buff;
    }

    /// <summary>
    /// PCONTACT封帧转换
    /// </summary>
    /// <param name="telInfo"></param>
    /// <returns></returns>
    public byte[] PContactBytes(DM037_V2.Model.DBT_PCONTACT telInfo)
    {
        // 48 bytes: contact ID 0–1, sort ID 2–3, the 8-byte phone ID 4–11 and the 34-byte name
        // 12–45; bytes 46–47 stay zero.
        byte[] buff = new byte[48];

        int start = 0;

        byte[] value = BitConverter.GetBytes(telInfo.usContactId);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(telInfo.usSortId);
        value.CopyTo(buff, start);
        start += 2;

        value = new byte[8];
        // If the phone ID string does not parse, nothing is written and bytes 4–11 stay zero. The
        // offset still moves past the slot, so the name stays at 12.
        if (catalog.TryParseHexBytesPadded(telInfo.ucnPhoneID, out value))
        {
            value.CopyTo(buff, start);
        }
        start += 8;

        value = catalog.EncodeUnicodeBytes(telInfo.strName, 34);
        value.CopyTo(buff, start);
        start += 34;

        return buff;
    }

    /// <summary>
    /// 巡更系统参数设置封帧转换
    /// </summary>
    /// <param name="sysInfo"></param>
    /// <returns></returns>
    public byte[] PatrolSysBytes(DM037_V2.Model.DBT_PATROL_SYS sysInfo)
    {
        // 72 bytes filled exactly: a 4-byte ucResTimeout, four clock/zone bytes, alarm settings,
        // call contact, tracking settings, PartrolPart1 and channel up to offset 21. Two zero
        // bytes follow, then six 8-byte data channel slots at 24–71.
        byte[] buff = new byte[72];

        int start = 0;
        byte[] value = BitConverter.GetBytes(sysInfo.ucResTimeout);
        value.CopyTo(buff, start);
        start += 4;

        // ucClockDifference, ucMinuteDifference, ucTimeZoneID and ucGMTStandard fill 4–7 in that
        // order, whereas the GS frames send ucGMTStandard first.
        buff[start] = sysInfo.ucClockDifference;
        start++;

        buff[start] = sysInfo.ucMinuteDifference;
        start++;

        buff[start] = sysInfo.ucTimeZoneID;
        start++;

        buff[start] = sysInfo.ucGMTStandard;
        start++;

        buff[start] = sysInfo.ucAlarm;
        start++;

        buff[start] = sysInfo.ucAlarmType;
        start++;

        value = new byte[2];
        value = BitConverter.GetBytes(sysInfo.ucCallContact);
        value.CopyTo(buff, start);
        start += 2;

        buff[start] = sysInfo.ucSendTimes;
        start++;

        buff[start] = sysInfo.ucAutoStartMonitor;
        start++;

        buff[start] = sysInfo.ucAutoStartTrackingTime;
        start++;

        buff[start] = sysInfo.ucTrackingMonitor;
        start++;

        value = new byte[2];
        value = BitConverter.GetBytes(sysInfo.ucTrackingInterval);
        value.CopyTo(buff, start);
        start += 2;

        value = new byte[2];
        value = BitConverter.GetBytes(sysInfo.ucMinDistance);
        value.CopyTo(buff, start);
        start += 2;

        buff[start] = sysInfo.PartrolPart1.toByte();
        start++;

        buff[start] = sysInfo.ucChannel;
        start++;

        // Bytes 22–23 stay zero, so the data channels start at 24.
        start += 2;       //保留位

        // Each data channel slot is 8 bytes. A field yielding fewer bytes leaves the rest of its
        // slot zero. A wider one is overwritten by the next slot, or throws for the last.
        value = BitConverter.GetBytes(sysInfo.ucDataChannel0);
        value.CopyTo(buff, start);
        start += 8;

        value = BitConverter.GetBytes(sysInfo.ucDataChannel1);
        value.CopyTo(buff, start);
        start += 8;

        value = BitConverter.GetBytes(sysInfo.ucDataChannel2);
        value.CopyTo(buff, start);
        start += 8;

        value = BitConverter.GetBytes(sysInfo.ucDataChannel3);
        value.CopyTo(buff, start);
        start += 8;

        value = BitConverter.GetBytes(sysInfo.ucDataChannel4);
        value.CopyTo(buff, start);
        start += 8;

        value = BitConverter.GetBytes(sysInfo.ucDataChannel5);
        value.CopyTo(buff, start);
        start += 8;

        return buff;
    }

    /// <summary>
    /// 类s1封guang蓝牙命令转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] BluetoothBytes(DM037_V2.Model.DBT_BLUETOOTH value)
    {
        // Only byte 0 carries the mode; bytes 1–3 stay zero.
        byte[] _buffer = new byte[4];

        _buffer[0] = value.Mode;

        return _buffer;
    }

    /// <summary>
    /// 虚拟集群写入
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] VirtualClusterBytes(DM037_V2.Model.DBT_VIRTUAL_CLUSTER value)
    {
        // The layout and length come entirely from the model's own ToBytes; nothing here checks or
        // pads them.
        return value.ToBytes();
    }

    /// <summary>
    /// 组播IP地址写入
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] SiteInfoBytes(DM037_V2.Model.DBT_SITE_INFO value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// s2级别封GPS帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] GpsMinimalBytes(DM037_V2.Model.DBT_GPS info)
    {
        // 8 bytes: mode, time-zone setting, speed unit, update interval and navigation at 0–4,
        // with 5–7 zero. Navigation comes last here, whereas GpsBytes puts it at offset 1.
        byte[] buff = new byte[8];

        int start = 0;
        buff[start] = info.ucGpsMode;
        start++;

        buff[start] = info.ucTimeZoneSet;
        start++;

        buff[start] = info.ucSpeedUnit;
        start++;

        buff[start] = info.ucGpsUpdateDuration;
        start++;

        buff[start] = info.ucNavigation;
        start++;

        return buff;
    }

    /// <summary>
    /// 写级别再写APP帧转换
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public byte[] GsSettingsPresetBytes(DM037_V2.Model.DBT_GS info)
    {
        // 20 bytes filled exactly: GsPart1 in its toByteClusterNS form at 0, power-save delay at
        // 1, zeros at 2–3, then four 4-byte preset groups at 4, 8, 12 and 16.
        byte[] buff = new byte[20];

        int start = 0;
        buff[start] = info.GsPart1.toByteClusterNS();
        start++;

        buff[start] = info.ucPowerSaveDelayTime;
        start++;
        start += 2;//保留

        // First group: zone at 4, byte 5 left zero instead of taking ucReserve2, and the channel
        // at 6–7. The other three groups do send their reserve bytes.
        buff[start] = info.ucPresetZone1;
        start++;
        start++;//保留
        byte[] value = new byte[2];
        value = BitConverter.GetBytes(info.ucPresetChannel1);
        Array.Copy(value, 0, buff, start, value.Length);
        start += 2;

        buff[start] = info.ucPresetZone2;
        start++;

        buff[start] = info.ucReserve3;
        start++;

        value = new byte[2];
        value = BitConverter.GetBytes(info.ucPresetChannel2);
        Array.Copy(value, 0, buff, start, value.Length);
        start += 2;

        buff[start] = info.ucPresetZone3;
        start++;

        buff[start] = info.ucReserve4;
        start++;

        value = new byte[2];
        value = BitConverter.GetBytes(info.ucPresetChannel3);
        Array.Copy(value, 0, buff, start, value.Length);
        start += 2;

        buff[start] = info.ucPresetZone4;
        start++;

        buff[start] = info.ucReserve5;
        start++;

        value = new byte[2];
        value = BitConverter.GetBytes(info.ucPresetChannel4);
        // The last channel lands at 18–19; Array.Copy throws ArgumentException if ucPresetChannel4
        // yields more than the 2 bytes left.
        Array.Copy(value, 0, buff, start, value.Length);
        start += 2;

        return buff;
    }

    /// <summary>
    /// 语音提示信息封帧转换
    /// </summary>
    /// <param name="prompt"></param>
    /// <returns></returns>
    public byte[] CsVoiceBytes(DM037_V2.Model.CS_DBT_VOICE prompt)
    {
        // 20 bytes: Prompt1 and Prompt3 packed at 0–1 and the alert count at 2; bytes 3–19 stay
        // zero.
        byte[] buff = new byte[20];

        int startIndex = 0;

        buff[startIndex] = prompt.Prompt1.toByte();
        startIndex++;

        buff[startIndex] = prompt.Prompt3.toByte();
        startIndex++;

        buff[startIndex] = prompt.ucCallAlertCnt;

        return buff;
    }

    /// <summary>
    /// 级别再写按键设置封帧转换
    /// </summary>
    /// <param name="buttonInfo"></param>
    /// <returns></returns>
    public byte[] ButtonFunctionBytes(DM037_V2.Model.DBT_BUTTON buttonInfo)
    {
        // Same 60-byte shape as ButtonBytes, but only the eighteen key-action bytes at 2–19 are
        // written. The long-press duration at 0–1 and the one-touch area at 20–59 stay zero.
        byte[] buff = new byte[60];

        int startIndex = 0;

        startIndex += 2;//延长按键时长


        buff[startIndex] = buttonInfo.ucF1ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF1LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF2LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF3LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF4LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5ShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucF5LongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucConfirmKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucBackwardKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucDialKeyLongPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyShortPress;
        startIndex++;

        buff[startIndex] = buttonInfo.ucHandoffKeyLongPress;

        return buff;
    }

    /// <summary>
    /// 级别再写一键通帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] NsOneCallBytes(DM037_V2.Model.NS_DBT_ONECALL value)
    {
        // 8 bytes: one-touch ID and mode at 0–1, destination contact at 2–3, call type at 4 and
        // preset SMS at 5; bytes 6–7 stay zero.
        byte[] buff = new byte[8];

        int start = 0;
        buff[start] = value.usOneTouchID;
        start++;

        buff[start] = value.usOneTouchMode;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usDstDContackId);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCallType;
        start++;

        buff[start] = value.ucPresetSmsId;

        return buff;
    }

    /// <summary>
    /// 级别再写菜单信息封帧转换
    /// </summary>
    /// <param name="menuInfo"></param>
    /// <returns></returns>
    public byte[] MenuCompactBytes(DM037_V2.Model.DBT_MENU menuInfo)
    {
        // 28 bytes filled exactly, one byte per field, with reserved zero bytes at 3 and 10.
        // Compared with MenuBytes: there is no hold time, menuPart2 and menuPart5 use cluster
        // packings, and menuPart52 adds a byte at 7. menuPart7, 9, 10, 17, 18, 20 and the
        // tone-contact flags are absent. menuPart21, menuPart25 and ucModeSelectVisible sit at 13,
        // 24 and 27.
        byte[] buff = new byte[28];

        int start = 0;
        buff[start] = menuInfo.ucSettingVisible;
        start++;

        buff[start] = menuInfo.menuPart1.toByte();
        start++;

        buff[start] = menuInfo.menuPart2.toByteCluster();
        start++;

        start++;//保留

        buff[start] = menuInfo.menuPart3.toByte();
        start++;

        buff[start] = menuInfo.menuPart4.toByte();
        start++;

        buff[start] = menuInfo.menuPart5.toByteCluster();
        start++;

        buff[start] = menuInfo.menuPart52.toByteCluster2();
        start++;

        buff[start] = menuInfo.ucZoneVisible;
        start++;

        buff[start] = menuInfo.menuPart6.toByte();
        start++;

        start++;//保留

        buff[start] = menuInfo.ucAccessory;
        start++;

        buff[start] = menuInfo.menuPart8.toByte();
        start++;

        buff[start] = menuInfo.menuPart21.toByte();
        start++;

        buff[start] = menuInfo.ucContactVisible;
        start++;

        buff[start] = menuInfo.ucFrequentContactVisible;
        start++;

        buff[start] = menuInfo.menuPart11.toByte();
        start++;

        buff[start] = menuInfo.ucContactListVisible;
        start++;

        buff[start] = menuInfo.menuPart12.toByte();
        start++;

        buff[start] = menuInfo.ucContactAddVisible;
        start++;

        buff[start] = menuInfo.menuPart13.toByte();
        start++;

        buff[start] = menuInfo.menuPart14.toByte();
        start++;

        buff[start] = menuInfo.menuPart15.toByte();
        start++;

        buff[start] = menuInfo.menuPart16.toByte();
        start++;

        buff[start] = menuInfo.menuPart25.toByte();
        start++;

        buff[start] = menuInfo.ubEncryptVisible;
        start++;

        buff[start] = menuInfo.menuPart19.toByte();
        start++;

        // Convert.ToByte gives 0 or 1 for a bool and throws OverflowException for a number outside
        // 0–255.
        buff[start] = Convert.ToByte(menuInfo.ucModeSelectVisible);

        return buff;
    }

    /// <summary>
    /// 扫描结束再写扫描巡更封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] ScanWithoutReserveBytes(DM037_V2.Model.DBT_SCAN value)
    {
        // Same 80-byte layout as ScanBytes for offsets 0–76, but ucReserve is not copied, so bytes
        // 77–79 stay zero.
        byte[] buff = new byte[80];

        int start = 0;
        buff[start] = value.ucScanId;
        start++;

        buff[start] = value.ucBeAck;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usScanHoldTime);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usFirstPriChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usSecondPriChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usTxChId);
        vTemp.CopyTo(buff, start);
        start += 2;

        for (int i = 0; i < 16; i++)
        {
            vTemp = BitConverter.GetBytes(value.usnChArray[i]);
            vTemp.CopyTo(buff, start);
            start += 2;
        }

        value.strName.CopyTo(buff, start);
        start += 34;

        buff[start] = value.ucChNum;

        return buff;
    }

    /// <summary>
    /// 级别再写DMR基本参数设置封帧转换
    /// </summary>
    /// <param name="dmrBasic"></param>
    /// <returns></returns>
    public byte[] DmrBasicAltBytes(DM037_V2.Model.DBT_DMR_BASIC dmrBasic)
    {
        // Same 40 bytes and same first 17 bytes as DmrBasicBytes; from 17 on the order differs.
        // Bytes 17–19 are zero, DMR_BASICPart2 is at 20, call mode at 21, group queue at 22, 23 is
        // zero, and the key starts at 24. DMR_BASICPart3 is not sent.
        byte[] buff = new byte[40];

        int start = 0;
        byte[] value = BitConverter.GetBytes(dmrBasic.ulRadioId);
        value.CopyTo(buff, start);
        start += 4;

        value = BitConverter.GetBytes(dmrBasic.ulRepeatorId);
        value.CopyTo(buff, start);
        start += 4;

        value = BitConverter.GetBytes(dmrBasic.usTxPreambleDuration);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dmrBasic.usTAGroupCallHangTime);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dmrBasic.usTAPrivateCallHangTime);
        value.CopyTo(buff, start);
        start += 2;

        buff[start] = dmrBasic.ucRemoteMonitorDuration;
        start++;

        buff[start] = dmrBasic.DMR_BASICPart1.toByte();
        start++;

        buff[start] = dmrBasic.ucCallPriorLevel;
        start++;

        start += 3;

        buff[start] = dmrBasic.DMR_BASICPart2.toByte();
        start++;

        buff[start] = dmrBasic.ucCallMode;
        start++;

        buff[start] = dmrBasic.ucGroupQueue;
        start++;

        start++;

        if (dmrBasic.ucAuthenticationKey != null)
        {
            dmrBasic.ucAuthenticationKey.CopyTo(buff, start);
        }

        return buff;
    }

    /// <summary>
    /// 级别再写DMR加密秘钥参数设置封帧转换
    /// </summary>
    /// <param name="encryptKey"></param>
    /// <returns></returns>
    public byte[] DmrEncryptKeyAltBytes(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY encryptKey)
    {
        // Identical to DmrEncryptKeyBytes: only the enable flag, at byte 0.
        byte[] buff = new byte[4];
        buff[0] = encryptKey.ubEncryptEnable;
        return buff;
    }

    /// <summary>
    /// DMR联系人设置封帧转换
    /// </summary>
    /// <param name="dcontact"></param>
    /// <returns></returns>
    public byte[] DContactAltBytes(DM037_V2.Model.DBT_DCONTACT dcontact)
    {
        // Same 44-byte layout as DContactBytes, field for field.
        byte[] buff = new byte[44];

        int start = 0;
        byte[] value = BitConverter.GetBytes(dcontact.usContactId);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dcontact.usSortId);
        value.CopyTo(buff, start);
        start += 2;

        value = BitConverter.GetBytes(dcontact.ulCallerId);
        value.CopyTo(buff, start);
        start += 4;

        dcontact.strName.CopyTo(buff, start);
        start += 34;

        buff[start] = dcontact.ubInUse;
        start++;

        buff[start] = dcontact.ubJson ? (byte)1 : (byte)0;

        return buff;
    }

    /// <summary>
    /// DMR接受组呼组列表封帧转换
    /// </summary>
    /// <param name="dmrRx"></param>
    /// <returns></returns>
    public byte[] RxGroupListExtendedBytes(DM037_V2.Model.DBT_RX_GROUP_LIST dmrRx)
    {
        // Same 72-byte layout as RxGroupListBytes, including the 2-byte list ID and the zero gap
        // at 2–4.
        byte[] buff = new byte[72];

        int start = 0;
        byte[] value = new byte[2];
        value = BitConverter.GetBytes(dmrRx.ucRglId);
        value.CopyTo(buff, start);
        start += 2;

        start += 3;               //保留  

        buff[start] = dmrRx.ucGroupNum;
        start++;

        value = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            value = BitConverter.GetBytes(dmrRx.usnGroupArray[i]);
            value.CopyTo(buff, start);
            start += 2;
        }

        dmrRx.strName.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 级别再预设短信设置封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] PresetSmsExtendedBytes(DM037_V2.Model.DBT_PRESET_SMS value)
    {
        // Same layout as PresetSmsBytes, with the content at 4; PresetSmsAltBytes is the variant
        // that starts it at 6.
        byte[] buff = new byte[516];

        int start = 0;
        buff[start] = value.ucSmsId;
        start++;

        buff[start] = value.ucReserve;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usContentLen);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.strContent.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 级别再写区域参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] ZoneAltBytes(DM037_V2.Model.DBT_ZONE value)
    {
        // Same 68-byte layout as ZoneBytes, including storing ToChannelArray's result back on the
        // model.
        byte[] buff = new byte[68];

        int start = 0;
        buff[start] = value.ucZoneId;
        start++;
        // The count is the list length cast to a byte, written independently of how many channel
        // slots are filled.
        buff[start] = (byte)value.LstChannel.Count;
        start++;

        ZoneManager tools = new ZoneManager();
        value.usnChArray = tools.ToChannelArray(value.LstChannel, Limits.LowZoneChannelSlots);

        for (int i = 0; i < Limits.LowZoneChannelSlots; i++)
        {
            byte[] vTemp = BitConverter.GetBytes(value.usnChArray[i]);
            vTemp.CopyTo(buff, start);
            start += 2;
        }

        byte[] sValue = catalog.EncodeUnicodeBytes(value.strZoneName, 34);
        sValue.CopyTo(buff, start);
        start += 34;

        return buff;
    }

    /// <summary>
    /// 级别再写信道参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isNS"></param>
    /// <returns></returns>
    public byte[] ChannelAltBytes(DM037_V2.Model.DBT_CHANNEL value, bool isNS)
    {
        // Same construction as ChannelCompactBytes: 96 bytes, with NS selecting the hop block and
        // all others the compat block.
        byte[] buff = new byte[96];

        int start = 0;
        byte[] id = BitConverter.GetBytes(value.usChId);
        id.CopyTo(buff, start);
        value.usChId = BitConverter.ToUInt16(id, 0);
        start += 2;

        buff[start] = value.ucChType;
        start++;

        buff[start] = value.ucAnalogCallHangTime;
        start++;

        byte[] fre = BitConverter.GetBytes(value.ulRxFre);
        fre.CopyTo(buff, start);
        start += 4;

        fre = BitConverter.GetBytes(value.ulTxFre);
        fre.CopyTo(buff, start);
        start += 4;

        buff[start] = value.ucIsScanOrRoam;
        start++;

        buff[start] = value.ucScanOrRoamId;
        start++;

        byte[] name = catalog.EncodeUnicodeBytes(value.strChName, 34);
        name.CopyTo(buff, start);
        start += 34;

        buff[start] = value.channelPart1.toByte();
        start++;

        buff[start] = value.ucAlarmId;
        start++;

        buff[start] = value.ueTxPowerLevel;
        start++;

        buff[start] = value.ueChAcess;
        start++;

        byte[] time = BitConverter.GetBytes(value.usTotTime);
        time.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucTotRekeyDelayTime;
        start++;

        buff[start] = value.ucDefTxChType;
        start++;

        if (isNS)
        {
            name = DigitalChannelHopBytes(value.tDigital);
        }
        else
        {
            name = DigitalChannelCompatBytes(value.tDigital);
        }
        name.CopyTo(buff, start);
        start += name.Length;

        name = AnalogChannelBytes(value.tAnalog);
        name.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// S2语音提示信息封帧转换
    /// </summary>
    /// <param name="prompt"></param>
    /// <returns></returns>
    public byte[] CsVoiceAltBytes(DM037_V2.Model.CS_DBT_VOICE prompt)
    {
        // Passes true to the model's own ToBytes, whereas CsVoiceBytes builds a different 20-byte
        // frame by hand.
        return prompt.ToBytes(true);
    }

    /// <summary>
    /// 通用按键设置
    /// </summary>
    /// <param name="buttonInfo"></param>
    /// <returns></returns>
    public byte[] CsButtonBytes(CS_DBT_BUTTON buttonInfo)
    {
        return buttonInfo.ToBytes();
    }

    /// <summary>
    /// 通用一键通
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsOneCallBytes(CS_DBT_ONECALL value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 写信道再写菜单信息封帧转换
    /// </summary>
    /// <param name="menuInfo"></param>
    /// <returns></returns>
    public byte[] CsMenuBytes(CS_DBT_MENU menuInfo, bool IKNG)
    {
        // The IKNG flag is passed unchanged to the model's ToBytes, which decides the layout.
        return menuInfo.ToBytes(IKNG);
    }

    /// <summary>
    /// 级别再写紧急告警信息封帧
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsAlarmBytes(CS_DBT_ALARM value, CS_DBT_GS gs, bool VF)
    {
        // Before serializing, ulCallId on the model is replaced by an encoded call ID, so this
        // call changes the model.
        ContactManager TempSf = new ContactManager();
        // The test counts the decimal digits of ucAlarmId. 123456 has 6 and is encoded with
        // category 2, without looking up a category. 42 goes through GetCallerCategory, using the
        // call mode from gs.
        if (value.ucAlarmId.ToString().Length == 6)//是快捷短信按钮发过来的不查表，兼容样本查询
        {
            value.ulCallId = TempSf.EncodeCallId(2, (int)value.ucAlarmId, VF);
        }
        else
        {
            int contactID = TempSf.GetCallerCategory(value.ucAlarmId.ToString(), (RadioEnums.CallMode)gs.ucCallMode);//把获取用户操作的联系人ID
            // The category from GetCallerCategory, the alarm ID and VF together produce the call
            // ID stored on the model.
            value.ulCallId = TempSf.EncodeCallId(contactID, (int)value.ucAlarmId, VF);//这里要将用户选择的值以及通讯ID进行转换
        }
        return value.ToBytes();
    }

    /// <summary>
    /// 级别再写网络参数封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsNetBytes(DM037_V2.Model.CS_DBT_NET value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 通用扫描接口
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsScanBytes(DM037_V2.Model.CS_DBT_SCAN value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 写o19帧封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsFixedChannelListBytes(DM037_V2.Model.CS_DBT_FIXED_CH_LIST value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// o21帧封帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsFlexChannelListBytes(DM037_V2.Model.CS_DBT_FLEX_CH_LIST value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 级别再写一般状态联系人结构体FrameIDEX_WRITE_CS_DBT_GS
    /// </summary>
    /// <param name="value"></param>
    /// <param name="radioData"></param>
    /// <returns></returns>
    public byte[] CsGsBytes(CS_DBT_GS value, RadioDataStore radioData)
    {
        // ulCallId is overwritten from the dispatching station ID, using category 7 and the
        // ContactVer of radioData's radio model; the model then serializes itself.
        ContactManager TempSf = new ContactManager();
        value.ulCallId = TempSf.EncodeCallId(7, (int)value.ucDispatchingStationID, radioData.GetRadioModel().ContactVer);
        return value.ToBytes();
    }

    /// <summary>
    /// 户端DMR联系人结构体FrameIDEX_WRITE_CS_DBT_DMR_CONTACT
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsDmrContactListBytes(CS_DBT_DMRCONTACT_LIST value)
    {
        // ucnName is filled with a 34-byte encoding of strDMRName before ToBytes, so the frame
        // carries the current string and the model keeps the new bytes.
        value.ucnName = catalog.EncodeUnicodeBytes(value.strDMRName, 34);
        return value.ToBytes();
    }

    /// <summary>
    /// 级别再写DMR加密秘钥设置结构体FrameIDEX_WRITE_CS_DBT_DMR_ENCRYPT_KEY
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsDmrEncryptKeyBytes(CS_DBT_DMR_ENCRYPT_KEY value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 通用群组结构FrameIDEX_WRITE_CS_DBT_GROUP
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsGroupBytes(CS_DBT_GROUP value)
    {
        // The name bytes are refreshed from strGroupName before serializing, the same way as for
        // the DMR contact list.
        value.ucnName = catalog.EncodeUnicodeBytes(value.strGroupName, 34);
        // ucMember is recounted from zero: every entry among the first 16 of usnContactArray that
        // differs from 65535 counts as a member. For [10, 65535, 7, then all 65535] the count is
        // 2. usnContactArray needs at least 16 entries.
        value.ucMember = 0;
        for (int i = 0; i < 16; i++)
        {
            if (value.usnContactArray[i] != 65535)
            {
                value.ucMember += 1;
            }
        }
        return value.ToBytes();
    }

    /// <summary>
    /// 通用组选扫描配置结构体FrameID EX_WRITE_CS_DBT_GROUP_LIST
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsGroupListBytes(CS_DBT_GROUP_LIST value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 短信接口
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsSmsBytes(CS_DBT_SMS value)
    {
        return value.ToBytes();
    }

    /// <summary>
    /// 写状态configstatues帧转换
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CsStatusBytes(CS_DBT_STATUS value)
    {
        // The status text gets a 52-byte slot, wider than the 34-byte name slots used elsewhere.
        value.ucnConten = catalog.EncodeUnicodeBytes(value.strContent, 52);
        return value.ToBytes();
    }

    /// <summary>
    /// 全体文件传输
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CommDataBytes(DM037_V2.Model.DBT_COMMData value)
    {
        // 8-byte header then the data: table ID at 0, operation type at 1, total item count at
        // 2–3, item size at 4–5, current start index at 6–7 and data from 8. With 120 data bytes
        // the frame is 128 bytes. A null ucnData throws NullReferenceException at the length read.
        byte[] buff = new byte[value.ucnData.Length + 8];

        int start = 0;
        buff[start] = value.ucTableId;
        start++;

        buff[start] = value.ucOptType;
        start++;

        byte[] vTemp = BitConverter.GetBytes(value.usItemTotalNum);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usItemSize);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usCurItemStartIndex);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.ucnData.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 通用部分标准帧
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CommCommandBytes(DM037_V2.Model.DBT_COMMCMD value)
    {
        // 8-byte header then the parameters: prefix 0–1, CRC result 2–3, command 4, encryption
        // mode 5 and parameter length 6–7. usCrcResult and usParaLen are sent as stored; nothing
        // here computes them from ucnPara.
        byte[] buff = new byte[value.ucnPara.Length + 8];

        int start = 0;
        byte[] vTemp = BitConverter.GetBytes(value.usFramePrefix);
        vTemp.CopyTo(buff, start);
        start += 2;

        vTemp = BitConverter.GetBytes(value.usCrcResult);
        vTemp.CopyTo(buff, start);
        start += 2;

        buff[start] = value.ucCpsCmd;
        start++;

        buff[start] = value.ucEncyptMode;
        start++;

        vTemp = BitConverter.GetBytes(value.usParaLen);
        vTemp.CopyTo(buff, start);
        start += 2;

        value.ucnPara.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 文件传输
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] FileBlockBytes(DM037_V2.Model.FileBlockModel value)
    {
        // The size comes from ucBlockSize, not from ucDataBlock. A block size of 256 gives 264
        // bytes, with the size at 0–1, zeros at 2–3, the offset at 4–7 and data from 8. If
        // ucDataBlock is longer than ucBlockSize, CopyTo throws ArgumentException; if shorter, the
        // tail stays zero.
        byte[] buff = new byte[value.ucBlockSize + 8];

        int start = 0;
        byte[] vTemp = BitConverter.GetBytes(value.ucBlockSize);
        vTemp.CopyTo(buff, start);
        start += 2;

        start += 2;

        vTemp = BitConverter.GetBytes(value.ucOffset);
        vTemp.CopyTo(buff, start);
        start += 4;

        value.ucDataBlock.CopyTo(buff, start);

        return buff;
    }

    /// <summary>
    /// 保存RF写指针
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CcpSaveRfDataBytes(DM037_V2.Model.CCP_IND_SAVE_RF_DATA value)
    {
        // The payload is always four zero bytes, and no field of value is read.
        byte[] _buff = new byte[4];
        return _buff;
    }

    /// <summary>
    /// 恢复出厂设置
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] CcpRestoreFactoryDataBytes(DM037_V2.Model.CCP_IND_RESTORE_FACTORY_DATA value)
    {
        // Also four zero bytes regardless of value; the argument only selects the frame type by
        // its parameter type.
        byte[] _buff = new byte[4];
        return _buff;
    }
}

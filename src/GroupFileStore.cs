/*
 * Saves and loads radio data as a text file of hex lines, each line one encrypted record. Save
 * writes every page of each device table first, then a separator line, then RF records in either
 * DT or COMM format. Load reverses this: it builds a RadioDataStore from the first line's product
 * info, parses table records up to the separator, and decodes the remaining lines as RF records.
 * After loading, it pads the SMS lists, resolves zone channels and decodes the alarm call id. Save
 * and Load must set up the RadioProgrammer cipher the same way and agree on the RF format.
 */
using System;
using System.Collections.Generic;
using BFDX_Common;
using DM037_V2.Model;
using System.IO;

public sealed class GroupFileStore
{
    /// <summary>
    /// The separator between the table section and the RF section; it is written unencrypted and
    /// matched exactly on load.
    /// </summary>
    private static string RF_DATA_DT_CRYPT_HEAD = "0A010C00010012200A0E0000000000000000";
    /// <summary>
    /// Writes only when there is at least one line; an existing file at MdePath is deleted first.
    /// With store null, only the RF section is written, and the first line of the file is then
    /// the separator.
    /// </summary>
    public static void Save(string MdePath, RadioDataStore store, IList<DBT_COMMData> RfList, IList<DBT_RF_DATA_DT> DTList)
    {
        byte[] StreamBuff;
        byte[] CryptBuff;
        IList<string> strXList;
        RadioConfigSerializer serializer = new RadioConfigSerializer();
        RadioProgrammer Key = new RadioProgrammer();
        Key.InitializeAes();
        Key.SetAesKey(string.Empty);
        int PageNum = 0;
        TXTManager hst = new TXTManager();
        StreamBuff = null;
        RadioDataBuilder lType = new RadioDataBuilder();
        strXList = new List<string>();
        // Selects the RF format: with a store it comes from the model, and without one any
        // non-null DTList, even an empty one, selects DT and causes RfList to be ignored.
        bool hvrSeries = false;
        if (store != null)
        {
            hvrSeries = store.GetRadioModel().HightVer;
            bool hasCluster = store.GetRadioModel().HasCluster;
            bool ver250 = store.GetRadioModel().IsVer250;
            int maxZones = store.GetRadioModel().MaxCPSID;
            if (store != null)
            {
                // Covers table ids 1 to MaxCPSID. ReadDataByTableId returns page 0 and sets n to
                // the page count, so n=3 produces page 0 here and pages 1 and 2 in the inner loop.
                // A null result skips that table.
                for (int i = 1; i <= maxZones; i++)
                {
                    int n=1;
                    byte[] source = lType.ReadDataByTableId((byte)i, store, 0, ref n);
                    if (source != null)
                    {
                        source = lType.BuildWriteCommand((byte)i, 0, 0, 0, source, hvrSeries, hasCluster, ver250);
                        // The page count is copied because the later ref calls overwrite n, while
                        // the inner loop must keep the original bound.
                        int pageNum =n;
                        CryptBuff = Key.AesCipher.Encrypt(source);
                        strXList.Add(BFDX_EncodingConvert.ByteArrayToHexString(CryptBuff));
                        if (n != 1)
                        {
                            for (int j = 1; j < pageNum; j++)
                            {
                                PageNum = j;
                                source = lType.ReadDataByTableId((byte)i, store, PageNum, ref n);
                                if (source != null)
                                {
                                    source = lType.BuildWriteCommand((byte)i, 0, 0, 0, source, hvrSeries, hasCluster, ver250);
                                    CryptBuff = Key.AesCipher.Encrypt(source);
                                    strXList.Add(BFDX_EncodingConvert.ByteArrayToHexString(CryptBuff));
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            hvrSeries = (DTList==null ? false : true);
        }
        if (hvrSeries)
        {
            // DT records use BuildRfPayloadAlt with EncryptPayload, while COMM records use the
            // serializer with AesCipher, so Load must be called with the matching hvrSeries.
            if (DTList != null && DTList.Count > 0)
            {
                strXList.Add(RF_DATA_DT_CRYPT_HEAD);
                foreach (DBT_RF_DATA_DT model in DTList)
                {
                    StreamBuff = Key.BuildRfPayloadAlt(model);
                    StreamBuff = Key.EncryptPayload(StreamBuff);
                    strXList.Add(BFDX_EncodingConvert.ByteArrayToHexString(StreamBuff));
                }
            }
        }
        else if (RfList != null && RfList.Count > 0)
        {
            strXList.Add(RF_DATA_DT_CRYPT_HEAD);
            foreach (DBT_COMMData model in RfList)
            {
                StreamBuff = serializer.CommDataBytes(model);
                StreamBuff = Key.AesCipher.Encrypt(StreamBuff);
                strXList.Add(BFDX_EncodingConvert.ByteArrayToHexString(StreamBuff));
            }
        }
        // When there are no lines, any existing file is left untouched.
        if (strXList.Count > 0)
        {
            if (File.Exists(MdePath))
            {
                File.Delete(MdePath);
            }
            hst.WriteTxt(MdePath, strXList);
        }
    }
    /// <summary>
    /// The hvrSeries argument only matters when the file begins with the separator; otherwise it is
    /// replaced by the model's value. The out lists are created before the try block, so on failure
    /// a warning is shown and null is returned, with the lists holding whatever was parsed so far.
    /// </summary>
    public static RadioDataStore Load(string MdePath,out IList<DBT_COMMData> RfList,out IList<DBT_RF_DATA_DT> DTList,bool hvrSeries)
    {
        byte[] Temp =null;
        IList<string> strList = null;
        RadioProgrammer Key = new RadioProgrammer();
        byte[] retData;
        string Buff;
        RadioEnums.DataId Pos = RadioEnums.DataId.CPS_DB_ID_NONE;
        RadioDataStore DevInfo = null;
        ModelParser parser = new ModelParser();
        RfList = new List<DBT_COMMData>();
        DTList = new List<DBT_RF_DATA_DT>();
        try
        {
            TXTManager txtManager = new TXTManager();
            IList<string> lines = txtManager.ReadTxt(MdePath);
            strList = lines;
            if (strList[0] == RF_DATA_DT_CRYPT_HEAD)
            {
                DevInfo = null;
            }
            Buff = string.Empty;
            Key.InitializeAes();
            Key.SetAesKey(string.Empty);
            bool doLoop = false;
            Pos = RadioEnums.DataId.CPS_DB_ID_NONE;
            int s = 0;
            int k = 0;
            // An empty file makes this index throw, which ends in the catch block.
            Buff = strList[k];
            if (Buff == RF_DATA_DT_CRYPT_HEAD)
            {
                doLoop = true;
            }
            else
            {
                // Decrypted records carry the table id in byte 0 and the payload from byte 8
                // onward, so a 40-byte record gives a 32-byte payload.
                Temp = BFDX_EncodingConvert.HexStringToByteArray(Buff);
                Temp = Key.AesCipher.Decrypt(Temp);
                Pos = (RadioEnums.DataId)Temp[0];
                retData = new byte[Temp.Length - 8];
                Array.Copy(Temp, 8, retData, 0, retData.Length);
                DM037_V2.Model.Model m;
                OptionalFunction xF;
                DBT_PRODUCT_INFO productInfo = parser.ParseProductInfo(retData);
                ModelCatalog catalog = new ModelCatalog();
                // The model is found from the device info and firmware sub-version; optional
                // functions are read from ucnDeviceInfo[7] only when the model supports them.
                m = catalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
                xF = OptionCatalog.NoOptionalFunction;
                if (m.HasOptionFunction)
                {
                    OptionCatalog options = new OptionCatalog();
                    xF = options.GetOptionalFunctionType(productInfo.ucnDeviceInfo[7]);
                }
                DevInfo = new RadioDataStore(m);
                DevInfo.SetProductInfo(productInfo);
                DevInfo.SetOptionalFeatures(xF);
                DevInfo.GetRadioModel().Frequency = new FrequencyRange((int)productInfo.usRfFreqLow, (int)productInfo.usRfFreqHigh);
                hvrSeries = DevInfo.GetRadioModel().HightVer;
            }
            // Each line up to the separator is parsed into DevInfo as a table record keyed by its
            // first byte.
            if(!doLoop)
            {
                s = 1;
                for (; s < strList.Count; s++)
                {
                    Buff = strList[s];
                    if (Buff == RF_DATA_DT_CRYPT_HEAD)
                    {
                        doLoop = true;
                        break;
                    }
                    Temp = BFDX_EncodingConvert.HexStringToByteArray(Buff);
                    Temp = Key.AesCipher.Decrypt(Temp);
                    Pos = (RadioEnums.DataId)Temp[0];
                    retData = new byte[Temp.Length - 8];
                    Array.Copy(Temp, 8, retData, 0, retData.Length);
                    Key.ParseCpsRecords(Pos, DevInfo, 0, 1, (ushort)retData.Length, retData, DevInfo.GetRadioModel().IsVer250);
                }
            }
            k = s+1;
            if (hvrSeries)
            {
                for (int t = k; t < strList.Count; t++)
                {
                    Buff = strList[t];
                    Temp = BFDX_EncodingConvert.HexStringToByteArray(Buff);
                    Temp = Key.AesCipher.Decrypt(Temp);
                    DBT_RF_DATA_DT RFdt = new DBT_RF_DATA_DT();
                    // Pos is the last table id that was parsed, or CPS_DB_ID_NONE when the file
                    // has no table section.
                    Key.ParseRfData((byte)Pos, Temp, ref RFdt, true);
                    DTList.Add(RFdt);
                }
            }
            else
            {
                for (int u = k; u < strList.Count; u++)
                {
                    Buff = strList[u];
                    Temp = BFDX_EncodingConvert.HexStringToByteArray(Buff);
                    Temp = Key.AesCipher.Decrypt(Temp);
                    RfList.Add(parser.ParseCommData(Temp));
                }
            }
            if (DevInfo != null)
            {
                // Preset SMS and CS SMS lists are padded to ten entries with id 0xff.
                while (DevInfo.GetPresetSms().Count < 10)
                {
                    DBT_PRESET_SMS m;
                    m = default(DBT_PRESET_SMS);
                    m.ucSmsId = 0xff;
                    DevInfo.GetPresetSms().Add(m);
                }
                for (int i = 0; i < DevInfo.GetZones().Count; i++)
                {
                    ZoneManager Laction = new ZoneManager();
                    // Each zone is read, given its channels looked up from usnChArray, and stored
                    // back at the same index.
                    DBT_ZONE DT = DevInfo.GetZones()[i];
                    DT.LstChannel = new List<DBT_CHANNEL>();
                    DT.LstChannel = Laction.GetChannelsById(DevInfo,DT.usnChArray);
                    DevInfo.GetZones()[i] = DT;
                }
                for (int i = DevInfo.GetCsSms().Count; i < 10; i++)
                {
                    CS_DBT_SMS newS = new CS_DBT_SMS();
                    newS.ucSmsId = 0xff;
                    DevInfo.GetCsSms().Add(newS);
                }
                if (DevInfo.GetCsAlarms() != null)
                {
                    ContactManager LocalType = new ContactManager();
                    int usnsid = 0;
                    int nSmsId = 0;
                    // The alarm id is taken from the call id, decoded according to the model's
                    // contact version and the general call mode.
                    LocalType.DecodeCallId(DevInfo.GetCsAlarms().ulCallId, ref usnsid, ref nSmsId,
                        DevInfo.GetRadioModel().ContactVer, DevInfo.GetCsGeneralSettings().ucCallMode);
                    DevInfo.GetCsAlarms().ucAlarmId = (uint)nSmsId;
                }
            }
            return DevInfo;
        }
        catch
        {
            DevInfo = null;
            RadioProgrammer.ShowWarning(null, ModelCatalog.LocalizedStrings["ERROR"]);
            return null;
        }
       }
}

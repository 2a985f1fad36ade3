using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BFDX.Cryptography;
using BFDX.IO.USB;
using BFDX.TcpUdpCommunication;
using DM037_V2.Model;
using DM037_V2.Properties;

/// <summary>
/// Runs the CPS command protocol with a radio over USB or UDP. It builds framed commands, waits for
/// one reply at a time, and moves configuration tables, files and RF data between the radio and a
/// RadioDataStore. The methods return false and leave details in LastError rather than throwing on
/// a bad reply.
/// </summary>
public sealed class RadioProgrammer
{
    /// <summary>
    /// Shared by all instances; every constructor call replaces it, helper instances included.
    /// </summary>
    private static RSAsvr rsa;

    public AESsvr AesCipher;

    /// <summary>
    /// Shared by all instances and replaced by every constructor call. SetAesKey and HashKeyString
    /// both depend on it.
    /// </summary>
    private static MD5CryptoServiceProvider md5;

    private long fileSize;

    /// <summary>
    /// This is the single reply slot. The UDP handler or the USB receive fills it. Every request
    /// clears it before sending, and the next value that arrives is taken as the answer. A late
    /// reply to an earlier request that lands after the clear is therefore read as the answer to
    /// the new one, so only one request may be outstanding at a time.
    /// </summary>
    public byte[] LastReply; //receive buffer

    public UdpCommunication UdpLink;

    private ProUSB m_usb;

    private bool IsUSB;

    /// <summary>
    /// Pause in milliseconds, with messages pumped, after the final switch back to Normal mode.
    /// </summary>
    private int WaitTime = 800;

    private ModelCatalog modelCatalog = new ModelCatalog();

    private RadioDataBuilder dataBuilder = new RadioDataBuilder();

    private ModelParser parser = new ModelParser();

    private RadioConfigSerializer serializer = new RadioConfigSerializer();

    private readonly ContactManager contactManager = new ContactManager();

    /// <summary>
    /// Reply wait in milliseconds, applied in UDP mode only. ReceiveReply never waits less than
    /// 2000, and WriteFileHeader raises it to 10000 for its own reply.
    /// </summary>
    private int replyTimeout = 2000;

    public RadioProgrammer()
    {
        // The transport comes from the saved setting; SetUsbMode can change it later.
        SetUsbMode(Settings.Default.IfUSB);

        RadioProgrammer.rsa = new RSAsvr(StringLookup.FormatString(778271248));
        RadioProgrammer.md5 = new MD5CryptoServiceProvider();
    }

    /// <summary>
    /// This field is static, so it is shared by every instance and the latest failure anywhere
    /// overwrites it. ShowPendingError displays it and clears it.
    /// </summary>
    public static string LastError = string.Empty;/*暂存错误信息*/

    /// <summary>
    /// This value also sizes batch writes: WriteCpsBlocks packs (MaxBufferSize - 8) / itemSize
    /// records into each packet.
    /// </summary>
    public static int MaxBufferSize = 524;        //按照消息包大小，设定每次读取、写入大小

    public static bool SilentMode = false;

    /// <summary>
    /// Header line written before the hex data lines of an RF export file.
    /// </summary>
    private static string WriteTxtFirstLine = StringLookup.FormatString(778260689);

    public static byte[] KeySeedA = new byte[] {
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
    };

    public static byte[] KeySeedB = new byte[] {
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
    };

    #region 命令执行相关
    public ProUSB GetUsbDevice()
    {
        return m_usb;
    }

    public void SetUsbDevice(ProUSB usb)
    {
        m_usb = usb;
    }

    public bool IsUsbMode()
    {
        return IsUSB;
    }

    public void SetUsbMode(bool isUSB)
    {
        IsUSB = isUSB;
    }

    /// <summary>
    /// Must run before SetAesKey, EncryptPayload, DecryptPayload or any encrypted frame, since all
    /// of them use AesCipher. Only the IV is set here; SetAesKey supplies the key.
    /// </summary>
    public void InitializeAes()
    {
        AesCipher = new AESsvr();
        AesCipher.IV = Convert.FromBase64String(StringLookup.FormatString(778271518));
    }

    /// <summary>
    /// 解密
    /// </summary>
    public byte[] DecryptPayload(byte[] encryptedValue)
    {
        // Returns null both when no cipher exists and when the input is null.
        if (this.AesCipher == null)
        {
            return null;
        }

        if (encryptedValue == null)
        {
            return null;
        }

        return this.AesCipher.Decrypt(encryptedValue);
    }

    /// <summary>
    /// 加密
    /// </summary>
    public byte[] EncryptPayload(byte[] normalValue)
    {
        if (this.AesCipher == null)
        {
            return null;
        }

        if (normalValue == null)
        {
            return null;
        }

        return this.AesCipher.Encrypt(normalValue);
    }

    public void InitializeUdp()
    {
        // Listens on the catalogue's any-address and default port; replies arrive through
        // OnUDPDataReceived.
        UdpLink = new UdpCommunication(IpAddressResolver.Resolve(ModelCatalog.AnyAddress),
                                       ModelCatalog.DefaultPort,
                                       ModelCatalog.AnyAddress);
        UdpLink.ReceivedDatagram += new UdpEvent(OnUDPDataReceived);
    }

    /// <summary>
    /// UDP接收事件处理函数
    /// </summary>
    private void OnUDPDataReceived(object sender, UdpEventArgs e)
    {
        // Each datagram replaces LastReply. If two arrive before the waiter looks, only the later
        // one is seen.
        LastReply = e.udpMsg.ReceiveMessage;
    }

    /// <summary>
    /// USB/UDP发送函数
    /// </summary>
    public void SendFrame(byte[] commands)
    {
        // With no USB device or UDP link the frame is dropped silently. The caller then finds
        // LastReply still null and fails on the unpack.
        if (this.IsUsbMode())
        {
            if (this.GetUsbDevice() != null)
            {
                this.GetUsbDevice().Transmit(commands);
            }
        }
        else
        {
            if (UdpLink != null)
            {
                UdpLink.UdpSend(commands);
            }
        }
    }

    /// <summary>
    /// Polls until LastReply becomes non-null or ms milliseconds have passed. The subtraction stays
    /// correct when Environment.TickCount wraps past Int32.MaxValue, because the int arithmetic
    /// wraps the same way. Callers must null LastReply before sending, or a stale reply ends the
    /// wait at once. A timeout leaves LastReply null, and the following unpack then fails.
    /// </summary>
    public void WaitForReply(int ms)
    {
        int Start = Environment.TickCount;

        while ((System.Environment.TickCount - Start) < ms)
        {
            if (LastReply != null)
            {
                return;
            }

            // DoEvents lets the window repaint and handle input during the wait. Any handler that
            // starts another command runs in the middle of this exchange and shares the same
            // LastReply.
            System.Windows.Forms.Application.DoEvents();
        }
    }

    /// <summary>
    /// Busy-waits for ms milliseconds while pumping window messages. It is used for the short pause
    /// after a job completes.
    /// </summary>
    public static void PumpMessages(int ms)
    {
        int Start = Environment.TickCount;
        while ((Environment.TickCount - Start) < ms)
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// USB/UDP接收函数
    /// </summary>
    public void ReceiveReply()
    {
        // Fills LastReply for the request just sent. UDP waits for the datagram event; USB reads
        // directly into LastReply through the ref argument. With no link or device nothing is read
        // and LastReply stays null.
        if (!this.IsUsbMode())
        {
            if (UdpLink != null)
            {
                // The UDP wait never drops below 2000 ms, even if replyTimeout was set lower. The
                // USB path does not use replyTimeout at all.
                if (this.replyTimeout < 2000)
                {
                    this.replyTimeout = 2000;
                }

                this.WaitForReply(this.replyTimeout);
            }
        }
        else if (this.GetUsbDevice() != null)
        {
            this.GetUsbDevice().Receive(ref LastReply);
        }
    }
    #endregion

    #region 同步连接业务函数
    /// <summary>
    /// 组建CPS通讯命令结构
    /// </summary>
    public byte[] BuildCommandFrame(RadioEnums.CommandCode ucCpsCmd, byte encyptMode, byte[] paramBody)
    {
        // Builds one request frame. When encyptMode is non-zero the body is encrypted first, so
        // the length field and the CRC both describe the encrypted bytes. The CRC input is
        // command, mode, the 2-byte length and the body; for a 4-byte unencrypted body that is 8
        // bytes. AesCipher must exist and hold a key before any non-zero mode is used here.
        DBT_COMMCMD comm = new DBT_COMMCMD();
        comm.usFramePrefix = 0xA55A;
        comm.ucEncyptMode = encyptMode;
        if (encyptMode != 0)
        {
            paramBody = this.AesCipher.Encrypt(paramBody);
        }
        // The length is a ushort, so bodies longer than 65535 bytes do not fit the length field.
        comm.usParaLen = (ushort)paramBody.Length;
        comm.ucCpsCmd = (byte)ucCpsCmd;
        int pkgCrcLen = paramBody.Length + 4;
        byte[] cpsParam = new byte[pkgCrcLen];
        cpsParam[0] = (byte)ucCpsCmd;
        cpsParam[1] = comm.ucEncyptMode;
        // BitConverter writes in machine byte order; on little-endian Windows the low byte comes
        // first.
        byte[] len = BitConverter.GetBytes(comm.usParaLen);
        len.CopyTo(cpsParam, 2);
        paramBody.CopyTo(cpsParam, 4);
        comm.usCrcResult = Checksum.Crc16(cpsParam);
        comm.ucnPara = paramBody;
        return serializer.CommCommandBytes(comm);
    }

    /// <summary>
    /// 连接业务函数
    /// </summary>
    public bool TryIdentifyDevice(Form frm, ref bool isHighVersion, ref Model model)
    {
        // Succeeds only when the signature is accepted, product info is read in Connect mode, a
        // catalogue model matches it, and the radio accepts the switch back to Normal. Every
        // command here is unencrypted (mode 0).
        bool ret = false;
        if (VerifySignature(frm))
        {
            if (!SetWorkMode(frm, RadioEnums.WorkMode.Connect, 0, false)) return false;

            DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();
            if (this.ReadProductInfo(frm, ref productInfo, 0))
            {
                model = modelCatalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
                if (model == null)
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271793)]);
                    return false;
                }
                // isHighVersion is written only when a model was found.
                isHighVersion = model.HightVer;
            }
            else
            {
                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271771)]);
                return false;
            }

            if (!SetWorkMode(frm, RadioEnums.WorkMode.Normal, 0, false)) return false;

            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// 读取产品信息
    /// </summary>
    public Model ReadDeviceModel(Form frm)
    {
        // Returns null when the signature fails, Connect mode fails, product info cannot be read,
        // or no catalogue model matches. The switch back to Normal is attempted whenever Connect
        // succeeded, and its result does not change the return value.
        Model result = null;
        if (VerifySignature(frm))
        {
            if (!SetWorkMode(frm, RadioEnums.WorkMode.Connect, 0, false)) return null;
            DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();
            if (this.ReadProductInfo(frm, ref productInfo, 0))
            {
                result = modelCatalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
            }
            this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 0, false);
            return result;
        }
        return result;
    }

    public bool ReadConfiguration(Form frm, BackgroundWorker readWorker, ref RadioDataStore store, string password)
    {
        // The key must be in place before the first encrypted request; every exchange in this read
        // uses mode 2.
        this.SetAesKey(password);
        bool result = false;
        readWorker.ReportProgress(1);
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Connect, 2, false))
        {
            DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();
            if (this.ReadProductInfo(frm, ref productInfo, 2))
            {
                Model model = modelCatalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
                store = new RadioDataStore(model);
                OptionCatalog options = new OptionCatalog();
                // Byte 7 of the device info selects the optional-function set.
                store.SetOptionalFeatures(options.GetOptionalFunction(productInfo.ucnDeviceInfo[7]));
                if (model == null)
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271793)]);
                    return false;
                }
            }

            // Ver250 models use the ModelDataId table list. Other models pick their tables with
            // IsTableWritable and IsTableSupported.
            if (store.GetRadioModel().IsVer250)
            {
                if (!this.ReadAllTablesV250(frm, readWorker, store)) return false;
            }
            else
            {
                if (!this.ReadAllTables(frm, readWorker, store)) return false;
            }

            // Zones hold channel ids. They are resolved to channel objects only after every table,
            // channels included, has been read.
            for (int i = 0; i < store.GetZones().Count; i++)
            {
                ZoneManager builder = new ZoneManager();
                DBT_ZONE zone = store.GetZones()[i];
                zone.LstChannel = builder.GetChannelsById(store, zone.usnChArray);
                store.GetZones()[i] = zone;
            }

            // The resource version comes from a separate UI-info request. If that request fails,
            // the product info read from the tables stays as it is.
            bool readUiInfoSuccess = this.ReadUiInfo(frm, 2, ref productInfo.ResourceVer);
            if (readUiInfoSuccess)
            {
                // Builds a fresh product-info value. ResourceVer comes from the UI reply and the
                // listed fields from the stored record; any field not copied here takes its
                // default value.
                DBT_PRODUCT_INFO proInfo = new DBT_PRODUCT_INFO();
                proInfo.ResourceVer = productInfo.ResourceVer;
                proInfo.ucnDeviceInfo = store.GetProductInfo().ucnDeviceInfo;
                proInfo.usRfFreqLow = store.GetProductInfo().usRfFreqLow;
                proInfo.usRfFreqHigh = store.GetProductInfo().usRfFreqHigh;
                proInfo.fwVer = store.GetProductInfo().fwVer;
                proInfo.usFwModifiedVer = store.GetProductInfo().usFwModifiedVer;
                proInfo.uiVer = store.GetProductInfo().uiVer;
                proInfo.usDataBaseVer = store.GetProductInfo().usDataBaseVer;
                proInfo.FirmwareVersion = store.GetProductInfo().FirmwareVersion;
                store.SetProductInfo(proInfo);
            }

            //根据预置短信条数补全预置短信
            for (int i = store.GetPresetSms().Count; i < 10; i++)
            {
                // Empty preset slots get id 0xFF and a 282-byte zero buffer, topping the list up
                // to 10. A list already holding 10 or more entries is left alone.
                DBT_PRESET_SMS presetSms = new DBT_PRESET_SMS() { ucSmsId = 0xFF, strContent = new byte[282] };
                store.GetPresetSms().Add(presetSms);
            }

            //根据短信条数补全短信
            for (int i = store.GetCsSms().Count; i < 30; i++)
            {
                // Empty CS message slots get id 0xFF and a 48-byte buffer, topping the list up to
                // 30.
                CS_DBT_SMS cssms = new CS_DBT_SMS();
                cssms.ucSmsId = 0xFF;
                cssms.strContent = new byte[48];
                store.GetCsSms().Add(cssms);
            }
        }
        else
        {
            ShowPendingError(frm, null);
            return result;
        }

        // The read reports success only if the radio accepts the switch back to Normal, even
        // though the store is already filled by then.
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 2, false))
        {
            readWorker.ReportProgress(100);
            PumpMessages(this.WaitTime);
            result = true;
        }
        return result;
    }

    private bool ReadAllTablesV250(Form frm, BackgroundWorker readWorker, RadioDataStore store)
    {
        // Reads tables 1 to MaxCPSID. Tables in the legacy counted list are first asked for their
        // record count and then read in batches; all others are read with a single request.
        int maxCpsItemID = store.GetRadioModel().MaxCPSID;
        for (int i = 1; i <= maxCpsItemID; i++)
        {
            if (!IsValidCpsId(i)) continue;

            // The progress value is 1 + 2 * table id, so table 10 reports 21. Ids above 49 report
            // values over 100.
            int progress = 1;
            int listCount = 1;
            if (this.IsLegacyTable((RadioEnums.ModelDataId)i))
            {
                listCount = this.ReadItemCount(frm, (byte)i, 2);
                // -1 means the count request failed. A count of 0 is valid and simply skips the
                // loop below.
                if (listCount == -1) return false;
            }

            ushort startIndex = 0;
            ushort nextIndex = 0;
            progress += 2 * i;
            // Single-record tables make exactly one request. Counted tables repeat from the index
            // after the last returned record until nextIndex reaches the count. Example: 25
            // records arriving in batches of 10 are requested from 0, 10 and 20, and nextIndex 25
            // ends the loop. A count of 0 makes no request at all.
            while (listCount == 1 || nextIndex <= listCount - 1)
            {
                if (!this.WriteCpsRecord(frm, (byte)i, store, startIndex, ref nextIndex, 2))
                {
                    BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269945)]);
                    return false;
                }

                if (listCount == 1) break;
                startIndex = nextIndex;
            }
            readWorker.ReportProgress(progress);
        }
        return true;
    }

    private bool ReadAllTables(Form frm, BackgroundWorker readWorker, RadioDataStore store)
    {
        // Same loop as ReadAllTablesV250, but tables are picked with IsTableWritable and
        // IsTableSupported for the model's flags.
        int maxCpsItemID = store.GetRadioModel().MaxCPSID;
        for (int i = 1; i <= maxCpsItemID; i++)
        {
            if (!this.IsTableWritable(i, store.GetRadioModel().HightVer, store.GetRadioModel().IsR7F, store.GetRadioModel().HasCluster)) continue;

            int progress = 1;
            int listCount = 1;
            if (this.IsTableSupported(i, store.GetRadioModel().HightVer, store.GetRadioModel().HasCluster))
            {
                listCount = this.ReadItemCount(frm, (byte)i, 2);
                if (listCount == -1) return false;
            }

            ushort startIndex = 0;
            ushort nextIndex = 0;
            progress += 2 * i;
            while (listCount == 1 || nextIndex <= listCount - 1)
            {
                if (!this.WriteCpsRecord(frm, (byte)i, store, startIndex, ref nextIndex, 2))
                {
                    BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269945)]);
                    return false;
                }

                if (listCount == 1) break;
                startIndex = nextIndex;
            }
            readWorker.ReportProgress(progress);
        }
        return true;
    }

    private bool ReadUiInfo(Form frm, byte encyptMode, ref string resourceVersion)
    {
        // resourceVersion is emptied first, so a failed request leaves no stale text.
        resourceVersion = string.Empty;
        byte[] param = new byte[4];
        byte[] buffer = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_UI_INFO_DATA, encyptMode, param);
        LastReply = null;
        SendFrame(buffer);
        ReceiveReply();
        byte[] commData = new byte[MaxBufferSize];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd) && cpsReadyCmd == RadioEnums.CommandCode.CC_RSP_UI_INFO_DATA)
        {
            // The whole payload is decoded, so any trailing bytes, zeros included, end up in the
            // string.
            resourceVersion = Encoding.ASCII.GetString(commData);
            return true;
        }
        return false;
    }

    public bool IsTableSupported(int cpsItemID, bool isHighVer, bool hasCluster)
    {
        // A counted table is read with an item count, and written by clearing it and then sending
        // batches; other tables carry a single record. Cluster models use the extended list for
        // every id. Ids below 25 use the basic list whatever the version. Ids from 25 use the
        // high-version list only on high-version models.
        if (hasCluster)
        {
            return this.IsCountedExtendedTable((RadioEnums.ExtendedDataId)cpsItemID);
        }
        if (cpsItemID < 25)
        {
            return this.IsCountedTable((RadioEnums.DataId)cpsItemID);
        }
        if (isHighVer)
        {
            return this.IsCountedHighTable((RadioEnums.HighModelDataId)cpsItemID);
        }
        return this.IsCountedTable((RadioEnums.DataId)cpsItemID);
    }

    public bool IsTableWritable(int cpsItemID, bool isHighVer, bool isR7F, bool hasCluster)
    {
        // Cluster models include every id. R7F models skip 31 to 41. High-version models skip 11
        // and 31 to 41. All other models include everything.
        if (hasCluster)
        {
            return true;
        }
        if (isR7F)
        {
            if (cpsItemID == 11)
            {
                return true;
            }
            return cpsItemID <= 30 || cpsItemID >= 42;
        }
        if (isHighVer)
        {
            if (cpsItemID == 11)
            {
                return false;
            }
            if (cpsItemID > 30 && cpsItemID < 42)
            {
                return false;
            }
        }
        return true;
    }

    private bool IsCountedTable(RadioEnums.DataId cpsItemID)
    {
        switch (cpsItemID)
        {
            case RadioEnums.DataId.CPS_DB_ID_DAL:
            case RadioEnums.DataId.CPS_DB_ID_AAL:
            case RadioEnums.DataId.CPS_DB_ID_SL:
            case RadioEnums.DataId.CPS_DB_ID_RL:
            case RadioEnums.DataId.CPS_DB_ID_DEL:
            case RadioEnums.DataId.CPS_DB_ID_CG:
            case RadioEnums.DataId.CPS_DB_ID_CL:
            case RadioEnums.DataId.CPS_DB_ID_RXGL:
            case RadioEnums.DataId.CPS_DB_ID_PML:
            case RadioEnums.DataId.CPS_DB_ID_TTS:
            case RadioEnums.DataId.CPS_DB_ID_TTCL:
            case RadioEnums.DataId.CPS_DB_ID_TTF:
            case RadioEnums.DataId.CPS_DB_ID_FTCS:
            case RadioEnums.DataId.CPS_DB_ID_FTCM:
            case RadioEnums.DataId.CPS_DB_ID_FTDD:
            case RadioEnums.DataId.CPS_DB_ID_FTAA:
            case RadioEnums.DataId.CPS_DB_ID_FTS:
            case RadioEnums.DataId.CPS_DB_ID_FTCL:
            case RadioEnums.DataId.CPS_DB_ID_FTF:
            case RadioEnums.DataId.CPS_DB_ID_ZL:
            case RadioEnums.DataId.CPS_DB_ID_CHL:
            case RadioEnums.DataId.CPS_DB_ID_TEL:
                return true;
            default:
                return false;
        }
    }

    public bool IsValidCpsId(int cpsItemID)
    {
        // Table filter for Ver250 models: ids 11, 13, 14 and 31 to 41 are skipped.
        if (cpsItemID == 11 || cpsItemID == 14 || cpsItemID == 13)
        {
            return false;
        }
        if (cpsItemID >= 31 && cpsItemID <= 41)
        {
            return false;
        }
        return true;
    }

    public bool IsLegacyTable(RadioEnums.ModelDataId cpsItemID)
    {
        // Counted tables of the Ver250 id list, used both for reading and for writing.
        switch (cpsItemID)
        {
            case RadioEnums.ModelDataId.CPS_DB_ID_DAL:
            case RadioEnums.ModelDataId.CPS_DB_ID_AAL:
            case RadioEnums.ModelDataId.CPS_DB_ID_SL:
            case RadioEnums.ModelDataId.CPS_DB_ID_RL:
            case RadioEnums.ModelDataId.CPS_DB_ID_DEL:
            case RadioEnums.ModelDataId.CPS_DB_ID_DEL_ALT:
            case RadioEnums.ModelDataId.CPS_DB_ID_DEL_EXT:
            case RadioEnums.ModelDataId.CPS_DB_ID_CG:
            case RadioEnums.ModelDataId.CPS_DB_ID_CL:
            case RadioEnums.ModelDataId.CPS_DB_ID_RXGL:
            case RadioEnums.ModelDataId.CPS_DB_ID_PML:
            case RadioEnums.ModelDataId.CPS_DB_ID_TTS:
            case RadioEnums.ModelDataId.CPS_DB_ID_TTCL:
            case RadioEnums.ModelDataId.CPS_DB_ID_TTF:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTCS:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTCM:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTDD:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTAA:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTS:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTCL:
            case RadioEnums.ModelDataId.CPS_DB_ID_FTF:
            case RadioEnums.ModelDataId.CPS_DB_ID_ZL:
            case RadioEnums.ModelDataId.CPS_DB_ID_CHL:
                return true;
            default:
                return false;
        }
    }

    private bool IsCountedHighTable(RadioEnums.HighModelDataId cpsItemID)
    {
        switch (cpsItemID)
        {
            case RadioEnums.HighModelDataId.CPS_DB_ID_DEL_ALT:
            case RadioEnums.HighModelDataId.CPS_DB_ID_DEL_EXT:
            case RadioEnums.HighModelDataId.CPS_DB_ID_CG:
            case RadioEnums.HighModelDataId.CPS_DB_ID_CL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_RXGL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_PML:
            case RadioEnums.HighModelDataId.CPS_DB_ID_TTS:
            case RadioEnums.HighModelDataId.CPS_DB_ID_TTCL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_TTF:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTCS:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTCM:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTDD:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTAA:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTS:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTCL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_FTF:
            case RadioEnums.HighModelDataId.CPS_DB_ID_ZL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_CHL:
            case RadioEnums.HighModelDataId.CPS_DB_ID_TEL:
                return true;
            default:
                return false;
        }
    }

    private bool IsCountedExtendedTable(RadioEnums.ExtendedDataId cpsItemID)
    {
        switch (cpsItemID)
        {
            case RadioEnums.ExtendedDataId.CPS_DB_ID_NS_ONECALL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_DAL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_AAL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_SL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL_ALT:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL_EXT:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_RXGL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_PML:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_ZL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CHL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_ONECALL:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_FIXED_CH_LIST:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_FLEX_CH_LIST:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_KEY:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_ARC4_KEY:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_AES_KEY:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMRCONTACT_LIST:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_GROUP:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_SMS:
            case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_STATUS:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// 读取区域数据量
    /// </summary>
    private int ReadItemCount(Form frm, byte cpsItemID, byte encyptMode)
    {
        // Returns the record count of a table. It returns -1 when the reply is missing, fails to
        // unpack, or does not echo this table id with operation type 3. So -1 is kept distinct
        // from a valid count of 0.
        int result = -1;
        byte[] param = dataBuilder.BuildQueryCommand(cpsItemID, RadioEnums.OptionType.QueryCount);
        LastReply = null;
        byte[] buffer = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        SendFrame(buffer);
        ReceiveReply();
        byte[] commData = new byte[MaxBufferSize];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            DBT_COMMData comm = parser.ParseCommData(commData);
            if (comm.ucTableId == cpsItemID && comm.ucOptType == 3)
            {
                result = comm.usItemTotalNum;
            }
        }
        return result;
    }

    public bool ProgramDevice(Form frm, BackgroundWorker writeWorker, RadioEnums.ProgramMode mode, RadioDataStore store, object password, byte encyptMode, bool keepKey)
    {
        // Writes store to the radio. High-version and Ver250 models are identified in Connect mode
        // without encryption. They are then checked against the store's model code, RF range and
        // option code before Program mode is entered with encyptMode. Other models enter Program
        // mode first and are checked with encrypted requests. Any mismatch stops the write before
        // a single table is sent.
        writeWorker.ReportProgress(1);
        bool isHighVer = store.GetRadioModel().HightVer;
        bool isVer250 = store.GetRadioModel().IsVer250;
        bool hasCluster = store.GetRadioModel().HasCluster;

        if (isHighVer || isVer250)
        {
            if (!this.SetWorkMode(frm, RadioEnums.WorkMode.Connect, 0, false)) return false;

            DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();
            if (this.ReadProductInfo(frm, ref productInfo, 0))
            {
                Model deviceModel = modelCatalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
                if (deviceModel == null)
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271793)]);
                    return false;
                }
                // Models without option functions compare against the default option.
                OptionalFunction deviceOptions = OptionCatalog.DefaultOption;
                if (deviceModel.HasOptionFunction)
                {
                    OptionCatalog options = new OptionCatalog();
                    deviceOptions = options.GetOptionalFunction(productInfo.ucnDeviceInfo[7]);
                }
                RadioDataStore deviceStore = modelCatalog.BuildCodePlug(deviceModel, deviceOptions);
                // Model codes are compared through a code plug built for the detected model and
                // its options.
                if (deviceStore.GetRadioModel() == null || deviceStore.GetRadioModel().ModelCode != store.GetRadioModel().ModelCode)
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271793)]);
                    return false;
                }
                // Both ends of the RF range must match exactly.
                if (store.GetProductInfo().usRfFreqLow != productInfo.usRfFreqLow || store.GetProductInfo().usRfFreqHigh != productInfo.usRfFreqHigh)
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271788)]);
                    return false;
                }
                if (deviceStore.GetRadioModel().HasOptionFunction)
                {
                    OptionalFunction fileFunction = store.GetOptionalFeatures();
                    OptionalFunction deviceFunction = deviceStore.GetOptionalFeatures();
                    string message;
                    // A different option code only warns: OK continues the write, Cancel stops it.
                    if (!this.CompareOptionCodes(fileFunction, deviceFunction, out message) && DialogResult.OK != AskOkCancel(frm, message))
                    {
                        return false;
                    }
                }
            }
            else
            {
                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271771)]);
                return false;
            }

            if (!this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 0, false)) return false;

            // The key is set only after identification, which ran unencrypted. Program mode and
            // every table after it are framed with encyptMode. With keepKey set, the key from an
            // earlier call stays in place.
            if (!keepKey)
            {
                this.SetAesKey((string)password);
            }

            if (!this.SetWorkMode(frm, RadioEnums.WorkMode.Program, encyptMode, false))
            {
                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269940)]);
                return false;
            }
        }
        else
        {
            if (!keepKey)
            {
                this.SetAesKey((string)password);
            }
            writeWorker.ReportProgress(1);
            // Lists are sorted before anything is sent.
            store = modelCatalog.SortCodePlugLists(store);
            if (this.SetWorkMode(frm, RadioEnums.WorkMode.Program, encyptMode, false))
            {
                DBT_PRODUCT_INFO productInfo = new DBT_PRODUCT_INFO();
                if (this.ReadProductInfo(frm, ref productInfo, encyptMode))
                {
                    Model deviceModel = modelCatalog.FindModelByData(productInfo.ucnDeviceInfo, productInfo.fwVer.usFwSubVer);
                    if (deviceModel == null || deviceModel.ModelCode != store.GetRadioModel().ModelCode)
                    {
                        ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271793)]);
                        return false;
                    }
                    if (store.GetProductInfo().usRfFreqLow != productInfo.usRfFreqLow || store.GetProductInfo().usRfFreqHigh != productInfo.usRfFreqHigh)
                    {
                        ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271788)]);
                        return false;
                    }
                }
                else
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271771)]);
                    return false;
                }

                // Mode 3 also writes a 16-byte MD5 digest as a single record to both R_PK and
                // W_PK, before any table is written.
                if (encyptMode == 3)
                {
                    RadioEnums.DataId tableId = RadioEnums.DataId.CPS_DB_ID_R_PK;
                    byte[] keyData = HashKeyString(string.Empty);
                    if (!this.WriteRawBlock(frm, (byte)tableId, 1, 0, keyData.Length, keyData, 3, isHighVer, hasCluster, isVer250))
                    {
                        BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269923) + tableId.ToString());
                        return false;
                    }

                    tableId = RadioEnums.DataId.CPS_DB_ID_W_PK;
                    keyData = HashKeyString(string.Empty);
                    if (!this.WriteRawBlock(frm, (byte)tableId, 1, 0, keyData.Length, keyData, 3, isHighVer, hasCluster, isVer250))
                    {
                        BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269912) + tableId.ToString());
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        if (isVer250)
        {
            if (!this.WriteTablesV250(store, frm, writeWorker, encyptMode)) return false;
        }
        else
        {
            if (!this.WriteTables(store, frm, writeWorker, encyptMode, isHighVer, hasCluster)) return false;
        }

        // The completion dialog and the final 100% appear only when the radio accepts Normal mode.
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, encyptMode, false))
        {
            writeWorker.ReportProgress(100);
            PumpMessages(this.WaitTime);
            ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271757)]);
            return true;
        }
        return false;
    }

    private bool WriteTablesV250(RadioDataStore store, Form frm, BackgroundWorker writeWorker, byte encyptMode)
    {
        // Writes tables 5 to MaxCPSID; lower ids are never written by this loop. Counted tables
        // are cleared and then sent in batches, and a failed clear stops the whole write.
        // Single-record tables for which the data builder returns null are skipped.
        int logCount = 1;
        int maxCpsItemID = store.GetRadioModel().MaxCPSID;
        for (int i = 5; i <= maxCpsItemID; i++)
        {
            if (!IsValidCpsId(i)) continue;

            int itemCount = 1;
            logCount += 2; // 日志标识 -- 方便查找日志
            if (this.IsLegacyTable((RadioEnums.ModelDataId)i))
            {
                if (ClearTable(frm, (byte)i, encyptMode))
                {
                    if (!this.WriteCpsBlocks(frm, store, (byte)i, encyptMode))
                    {
                        return false;
                    }
                }
                else
                {
                    ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269905)]);
                    return false;
                }
            }
            else
            {
                byte[] sendData = dataBuilder.ReadDataByTableId((byte)i, store, 0, ref itemCount);
                if (sendData == null)
                {
                    continue;
                }
                // Single records are framed with the Ver250 flag and without the high-version or
                // cluster flags, whatever the model's settings.
                if (!this.WriteRawBlock(frm, (byte)i, itemCount, 0, sendData.Length, sendData, encyptMode, false, false, true))
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269900) + i.ToString());
                    return false;
                }
            }
            writeWorker.ReportProgress(logCount);
        }
        return true;
    }

    private bool WriteTables(RadioDataStore store, Form frm, BackgroundWorker writeWorker, byte encyptMode, bool isHighVer, bool hasCluster)
    {
        // Same sequence as WriteTablesV250, with tables picked and framed according to the model's
        // high-version, R7F and cluster settings.
        int logCount = 1;
        int maxCpsItemID = store.GetRadioModel().MaxCPSID;
        for (int i = 5; i <= maxCpsItemID; i++)
        {
            if (!this.IsTableWritable(i, store.GetRadioModel().HightVer, store.GetRadioModel().IsR7F, store.GetRadioModel().HasCluster)) continue;

            int itemCount = 1;
            logCount += 2; // 日志标识 -- 方便查找日志
            if (this.IsTableSupported(i, store.GetRadioModel().HightVer, store.GetRadioModel().HasCluster))
            {
                if (ClearTable(frm, (byte)i, encyptMode))
                {
                    if (!this.WriteCpsBlocks(frm, store, (byte)i, encyptMode))
                    {
                        return false;
                    }
                }
                else
                {
                    ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269905)]);
                    return false;
                }
            }
            else
            {
                byte[] sendData = dataBuilder.ReadDataByTableId((byte)i, store, 0, ref itemCount);
                if (sendData == null)
                {
                    continue;
                }
                if (!this.WriteRawBlock(frm, (byte)i, itemCount, 0, sendData.Length, sendData, encyptMode, isHighVer, hasCluster, false))
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269880) + i.ToString());
                    return false;
                }
            }
            writeWorker.ReportProgress(logCount);
        }
        return true;
    }

    private bool CompareOptionCodes(OptionalFunction fileFunction, OptionalFunction deviceFunction, out string message)
    {
        // Only the first character of the two option codes is compared, and a null side is
        // replaced by the default option. On a mismatch, message names both descriptions for the
        // confirmation dialog.
        message = string.Empty;
        if (fileFunction == null)
        {
            fileFunction = OptionCatalog.DefaultOption;
        }
        if (deviceFunction == null)
        {
            deviceFunction = OptionCatalog.DefaultOption;
        }
        byte[] fileCode = Encoding.ASCII.GetBytes(fileFunction.Code);
        byte[] deviceCode = Encoding.ASCII.GetBytes(deviceFunction.Code);
        if (fileCode[0] == deviceCode[0])
        {
            return true;
        }
        message = string.Format(ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269876)], fileFunction.Description, deviceFunction.Description);
        return false;
    }

    private bool ClearTable(Form frm, byte cpsItemID, byte encyptMode)
    {
        // Success requires the reply to echo this table id with operation type 2 and a remaining
        // item count of 0.
        bool result = false;
        byte[] param = dataBuilder.BuildQueryCommand(cpsItemID, RadioEnums.OptionType.Clear);
        LastReply = null;
        byte[] buffer = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        SendFrame(buffer);
        ReceiveReply();
        byte[] commData = new byte[MaxBufferSize];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            DBT_COMMData comm = parser.ParseCommData(commData);
            result = comm.ucTableId == cpsItemID && comm.ucOptType == 2 && comm.usItemTotalNum == 0;
        }
        return result;
    }

    public bool ReadFileFromDevice(Form frm, BackgroundWorker readWorker, ushort fileId, string password, string savePath)
    {
        // Every request in this transfer uses ReadFile mode with encryption mode 3, keyed from
        // password.
        bool result = false;
        this.SetAesKey(password);
        readWorker.ReportProgress(1);
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.ReadFile, 3, false))
        {
            int totalSize = (int)this.ReadFileSize(frm, fileId);
            // A size of 0 covers both an empty file and a failed size request, since ReadFileSize
            // returns 0 when the reply cannot be unpacked.
            if (totalSize == 0)
            {
                ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269848)]);
                return false;
            }

            using (FileStream fs = new FileStream(savePath, FileMode.Create, FileAccess.Write))
            {
                FileBlockModel block = new FileBlockModel();
                block.ucOffset = 0;
                // Each block is requested at the running offset, and the device chooses the block
                // size. A size of 0, which is also what a failed block reply yields, stops the
                // transfer.
                do
                {
                    block = this.ReadFileBlock(frm, block.ucOffset);
                    if (block.ucBlockSize == 0)
                    {
                        ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269847)]);
                        return false;
                    }
                    fs.Write(block.ucDataBlock, 0, (int)block.ucBlockSize);
                    block.ucOffset = block.ucOffset + block.ucBlockSize;
                    fs.Position = block.ucOffset;
                    // The uint product is cast to int before the division, so the percentage is
                    // right only while the offset is at most 21,474,836 bytes (offset * 100 ≤
                    // Int32.MaxValue).
                    readWorker.ReportProgress((int)(block.ucOffset * 100u) / totalSize);
                } while (block.ucOffset < totalSize);
            }

            if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 3, false))
            {
                readWorker.ReportProgress(100);
                PumpMessages(this.WaitTime);
                ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269826)]);
                result = true;
            }
        }
        else
        {
            ShowPendingError(frm, null);
        }
        return result;
    }

    public bool WriteFilesToDevice(Form frm, BackgroundWorker writeWorker, FileInfo[] files, string password, bool showResult)
    {
        // Each file is sent as a header (name and size) followed by 256-byte blocks at increasing
        // offsets, all with encryption mode 1. A missing file is reported and skipped. A failed
        // header or block stops the whole batch.
        bool result = false;
        this.SetAesKey(password);
        writeWorker.ReportProgress(1);
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.WriteFile, 1, false))
        {
            for (int i = 0; i < files.Length; i++)
            {
                if (File.Exists(files[i].FullName))
                {
                    using (FileStream fs = new FileStream(files[i].FullName, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        // The length is cast to int, so only files below 2 GiB keep their real
                        // size.
                        this.fileSize = (int)fs.Length;
                        int offset = 0;
                        if (!this.WriteFileHeader(frm, files[i].Name, fileSize))
                        {
                            return false;
                        }

                        byte[] block;
                        // This is a do/while loop, so an empty file still sends one block of
                        // length 0 at offset 0.
                        do
                        {
                            block = this.ReadChunk(fs, offset, 256, files[i].FullName);
                            if (!this.WriteFileBlock(frm, (ushort)block.Length, (uint)offset, block))
                            {
                                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269817)]);
                                return false;
                            }
                            // The offset advances by the bytes actually read, so a short read does
                            // not skip any data.
                            offset += block.Length;
                        } while (offset < fileSize);
                    }
                }
                else
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269812)]);
                }
                // Progress is reported after file i is done, as i / count: 0, 25, 50 and 75 for
                // four files. The final 100 follows the switch back to Normal.
                writeWorker.ReportProgress((int)((double)i / (double)files.Length * 100d));
            }

            if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 1, false))
            {
                writeWorker.ReportProgress(100);
                PumpMessages(this.WaitTime);
                if (showResult)
                {
                    ShowInfo(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269795)]);
                }
                result = true;
            }
        }
        else
        {
            ShowPendingError(frm, null);
        }
        return result;
    }

    public int GetPacketSize(bool isLarge)
    {
        if (isLarge)
        {
            return 46;
        }
        return 42;
    }

    public bool[] CreateFlagArray(int count, bool value)
    {
        bool[] flags = new bool[count];
        return flags;
    }

    private byte[] ReadChunk(FileStream fs, int offset, int size, string path)
    {
        // Returns at most size bytes starting at offset. The array is trimmed to the bytes read,
        // so it is empty at the end of the file.
        byte[] buffer = new byte[size];
        fs.Position = offset;
        int read = fs.Read(buffer, 0, size);
        if (read < size)
        {
            byte[] shortBuffer = new byte[read];
            Array.Copy(buffer, 0, shortBuffer, 0, read);
            return shortBuffer;
        }
        return buffer;
    }

    /// <summary>
    /// 分包写入区域数据
    /// </summary>
    public bool WriteCpsBlocks(Form frm, RadioDataStore store, byte cpsItemID, byte encyptMode)
    {
        int recordIndex = 0;
        ushort currStartIndex = 0;
        int itemTotalNum = 0;
        bool isHighVer = store.GetRadioModel().HightVer;
        bool hasCluster = store.GetRadioModel().HasCluster;
        bool isVer250 = store.GetRadioModel().IsVer250;

        // The record at index 0 fixes itemSize and itemTotalNum, and every record of the table is
        // assumed to have that size. A null result means the table has nothing to write, which
        // counts as success.
        byte[] raw = dataBuilder.ReadDataByTableId(cpsItemID, store, 0, ref itemTotalNum);
        if (raw == null)
        {
            return true;
        }

        int itemSize = raw.Length;
        // This is the number of records per packet. With the default MaxBufferSize, (524 - 8) / 48
        // gives 10 for 48-byte records.
        ushort oneTimeTransDataNum = (ushort)((MaxBufferSize - 8) / itemSize);
        int remaining = 0;
        byte[] dataBufTemp;

        // Example with 10 records per packet. 25 records go out as 10 at index 0, 10 at index 10,
        // and the remaining 5 at index 20. An exact multiple such as 20 sends 10 and then a final
        // 10, so the last packet is never empty.
        if (itemTotalNum > oneTimeTransDataNum)
        {
            remaining = itemTotalNum;
            for (; remaining > oneTimeTransDataNum; remaining -= oneTimeTransDataNum)
            {
                dataBufTemp = new byte[oneTimeTransDataNum * itemSize];
                for (int j = 0; j < oneTimeTransDataNum; j++)
                {
                    raw = dataBuilder.ReadDataByTableId(cpsItemID, store, recordIndex, ref itemTotalNum);
                    raw.CopyTo(dataBufTemp, j * itemSize);
                    recordIndex++;
                }
                if (!this.WriteRawBlock(frm, cpsItemID, oneTimeTransDataNum, currStartIndex, itemSize, dataBufTemp, encyptMode, isHighVer, hasCluster, isVer250))
                {
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269790) + cpsItemID.ToString());
                    return false;
                }
                // The next packet starts at the first record not yet sent.
                currStartIndex = (ushort)recordIndex;
            }

            dataBufTemp = new byte[remaining * itemSize];
            for (int j = 0; j < remaining; j++)
            {
                raw = dataBuilder.ReadDataByTableId(cpsItemID, store, recordIndex, ref itemTotalNum);
                raw.CopyTo(dataBufTemp, j * itemSize);
                recordIndex++;
            }
            if (!this.WriteRawBlock(frm, cpsItemID, remaining, currStartIndex, itemSize, dataBufTemp, encyptMode, isHighVer, hasCluster, isVer250))
            {
                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269780) + cpsItemID.ToString());
                return false;
            }
        }
        else
        {
            // A table that fits in one packet is sent in a single write starting at index 0.
            currStartIndex = 0;
            dataBufTemp = new byte[itemTotalNum * itemSize];
            for (int j = 0; j < itemTotalNum; j++)
            {
                try
                {
                    raw = dataBuilder.ReadDataByTableId(cpsItemID, store, recordIndex, ref itemTotalNum);
                    raw.CopyTo(dataBufTemp, recordIndex * itemSize);
                    recordIndex++;
                }
                catch (Exception)
                {
                }
            }
            if (!this.WriteRawBlock(frm, cpsItemID, itemTotalNum, currStartIndex, itemSize, dataBufTemp, encyptMode, isHighVer, hasCluster, isVer250))
            {
                ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778271766)] + StringLookup.FormatString(778269773) + cpsItemID.ToString());
                return false;
            }
        }
        return true;
    }

    public bool SetWorkMode(Form frm, RadioEnums.WorkMode wmCheck, byte encyptMode, bool showMessage)
    {
        // The mode goes in the first of four body bytes, and the command status in the reply
        // decides the result.
        bool result = false;
        LastReply = null;
        byte[] sendValue = new byte[4];
        sendValue[0] = (byte)wmCheck;
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_SET_WORK_MODE, encyptMode, sendValue);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            result = this.CheckCommandResult(frm, retValue);
        }
        return result;
    }

    public bool VerifySignature(Form frm)
    {
        // Sends the licence signature up to three times. A missing reply triggers a resend. On the
        // third attempt the reply is parsed even when absent, so that the failure can be reported.
        // The device's 128-byte answer is accepted when either the RSA check or
        // LicenseGate.CheckLicense passes; a parsed answer that fails both shows a warning and
        // stops the retries.
        bool lastTry = false;
        byte[] signature = LicenseGate.LicenseSignature();
        for (int attempt = 0; attempt < 3; attempt++)
        {
            LastReply = null;
            byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_SIGNATURE_VERIFY, 0, signature);
            SendFrame(command);
            ReceiveReply();
            if (LastReply != null || attempt >= 2)
            {
                byte[] reply = new byte[128];
                // Only the last attempt records refusal text and shows the pending error.
                if (attempt == 2)
                {
                    lastTry = true;
                }
                if (this.ReadSignatureReply(frm, LastReply, ref reply, lastTry))
                {
                    if (rsa.VerifySignature(LicenseGate.LicenseKey(), reply) || LicenseGate.CheckLicense(reply))
                    {
                        return true;
                    }
                    ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269754)]);
                    return false;
                }
                if (lastTry)
                {
                    ShowPendingError(frm, null);
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Does the same exchange as VerifySignature but shows no dialogs; callers only get the result.
    /// </summary>
    public bool VerifySignatureQuiet(Form frm)
    {
        bool lastTry = false;
        byte[] signature = LicenseGate.LicenseSignature();
        for (int attempt = 0; attempt < 3; attempt++)
        {
            LastReply = null;
            byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_SIGNATURE_VERIFY, 0, signature);
            SendFrame(command);
            ReceiveReply();
            if (LastReply != null || attempt >= 2)
            {
                byte[] reply = new byte[128];
                if (attempt == 2)
                {
                    lastTry = true;
                }
                if (this.ReadSignatureReply(frm, LastReply, ref reply, lastTry))
                {
                    return rsa.VerifySignature(LicenseGate.LicenseKey(), reply) || LicenseGate.CheckLicense(reply);
                }
                if (lastTry)
                {
                    return false;
                }
            }
        }
        return false;
    }

    public bool ReadProductInfo(Form frm, ref DBT_PRODUCT_INFO productInfo, byte encyptMode)
    {
        // Reads table 1 with the given encryption mode and parses the product record from the
        // reply data. On failure productInfo is left as it was passed in.
        bool result = false;
        byte[] param = dataBuilder.BuildProgramWriteCommand(1, 0, 0, 0, new byte[4]);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        LastReply = null;
        SendFrame(command);
        ReceiveReply();
        byte[] commData = new byte[16];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            DBT_COMMData comm = parser.ParseCommData(commData);
            productInfo = parser.ParseProductInfo(comm.ucnData);
            result = true;
        }
        return result;
    }

    public bool WriteProductInfo(Form frm, DBT_PRODUCT_INFO productInfo, byte encyptMode)
    {
        bool result = false;
        LastReply = null;
        RadioConfigSerializer productSerializer = new RadioConfigSerializer();
        byte[] body = productSerializer.ProductInfoBytes(productInfo);
        byte[] param = dataBuilder.BuildWriteCommand(1, 1, 0, body.Length, body, false, false, false);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        SendFrame(command);
        ReceiveReply();
        byte[] commData = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            if (CheckTableResult(frm, commData))
            {
                result = true;
            }
        }
        return result;
    }

    public bool ReadPowerOnFlag(Form frm, byte encyptMode)
    {
        // Reads table 5 in Connect mode and parses it with the cluster general-settings layout. It
        // returns true unless ucPowerOnMode is 1. Whenever Connect succeeded, the radio is sent
        // back to Normal with mode 0.
        bool result = false;
        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Connect, encyptMode, false))
        {
            LastReply = null;
            byte[] param = dataBuilder.BuildProgramWriteCommand(5, 0, 0, 0, new byte[4]);
            byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
            SendFrame(command);
            ReceiveReply();
            RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_NONE;
            byte[] commData = new byte[MaxBufferSize];
            this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd);
            DBT_COMMData comm = parser.ParseCommData(commData);
            DBT_GS generalSettings = parser.ParseGeneralSettingsCluster(comm.ucnData);
            result = generalSettings.ucPowerOnMode != 1;
            this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, 0, false);
        }
        return result;
    }

    public bool WriteCpsRecord(Form frm, byte cpsItemID, RadioDataStore store, ushort startIndex, ref ushort nextIndex, byte encyptMode)
    {
        // Requests the records of a table starting at startIndex and appends whatever the reply
        // holds to store. nextIndex receives the index after the last record returned, and stays
        // unchanged when the reply holds none.
        bool result = false;
        LastReply = null;
        byte[] param = dataBuilder.BuildProgramWriteCommand(cpsItemID, 0, startIndex, 0, new byte[4]);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        SendFrame(command);
        ReceiveReply();
        if (this.ParseDataResponse(frm, LastReply, store, ref nextIndex))
        {
            result = true;
        }
        return result;
    }

    public bool WriteRawBlock(Form frm, byte cpsItemID, int itemCount, ushort currStartIndex, int itemSize, byte[] commandData,
                              byte encyptMode, bool isHighVer, bool hasCluster, bool isCpsVer250)
    {
        // Sends itemCount records of itemSize bytes starting at currStartIndex; the three flags
        // choose the layout BuildWriteCommand uses. Success needs a table status of 0.
        bool result = false;
        LastReply = null;
        byte[] param = dataBuilder.BuildWriteCommand(cpsItemID, itemCount, currStartIndex, itemSize, commandData, isHighVer, hasCluster, isCpsVer250);
        byte[] sendData = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, encyptMode, param);
        SendFrame(sendData);
        ReceiveReply();
        byte[] commData = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            if (CheckTableResult(frm, commData))
            {
                result = true;
            }
        }
        return result;
    }

    public IList<FM_PARA_T> ReadParameterList(Form frm, RadioEnums.DataId tableId, ref DBT_COMMData commData)
    {
        // Always unencrypted. If the reply fails, this returns an empty list and leaves commData
        // as it was passed; the backup callers treat a table id of 0 as that failure.
        IList<FM_PARA_T> parameters = new List<FM_PARA_T>();
        LastReply = null;
        byte[] param = dataBuilder.BuildProgramWriteCommand((byte)tableId, 0, 0, 0, new byte[4]);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, 0, param);
        SendFrame(command);
        ReceiveReply();
        this.ParseReadResponse(frm, LastReply, ref parameters, ref commData);
        return parameters;
    }
    #endregion

    #region 射频参数配置
    public DBT_RF_DATA_DT ReadRfData(Form frm, byte tableId)
    {
        // The reply is read as raw bytes with no prefix check, no CRC check and no decryption.
        // Anything shorter than 12 bytes counts as no data.
        byte[] request = this.BuildRfRequest(tableId);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_RF_PARA_OPER, 0, request);
        LastReply = null;
        SendFrame(command);
        ReceiveReply();
        if (LastReply == null || LastReply.Length < 12)
        {
            return null;
        }
        DBT_RF_DATA_DT rfData = new DBT_RF_DATA_DT();
        this.ParseRfData(tableId, LastReply, ref rfData, false);
        return rfData;
    }

    public void ParseRfData(byte tableId, byte[] data, ref DBT_RF_DATA_DT rfData, bool fromPayload)
    {
        // Reply frames (fromPayload false) carry the count at byte 8 and records from byte 12.
        // Saved payloads carry the table id at 0, the count at 1 and records from byte 4. Each
        // record is 12 bytes: Rx uint32, Tx uint32, a uint16 value, and 2 skipped bytes. The count
        // read from the data drives the loop, so a frame with 3 records must be at least 12 + 36 =
        // 48 bytes long.
        int offset = 8;
        int headerSkip = 2;
        rfData.ucTableId = tableId;
        if (fromPayload)
        {
            headerSkip = 1;
            offset = 0;
            rfData.ucTableId = data[0];
            offset++;
        }
        rfData.ucSubItemCnt = data[offset];
        offset += headerSkip;
        offset += 2;
        rfData.lstRMPara = new List<CCP_DB_RF_PARA_DT>();
        for (int i = 0; i < rfData.ucSubItemCnt; i++)
        {
            CCP_DB_RF_PARA_DT para = new CCP_DB_RF_PARA_DT();
            para.ulRxFreq = BitConverter.ToUInt32(data, offset);
            offset += 4;
            para.ulTxFreq = BitConverter.ToUInt32(data, offset);
            offset += 4;
            para.usParaValue = BitConverter.ToUInt16(data, offset);
            offset += 2;
            offset += 2;
            rfData.lstRMPara.Add(para);
        }
    }

    /// <summary>
    /// 写射频参数
    /// </summary>
    public bool WriteRfData(Form frm, DBT_RF_DATA_DT rfData)
    {
        // Success is any one of three cases: command byte 131; command byte 129 with byte 9 equal
        // to 0; or bytes 8 and 9 equal to 0 and 2. The reply is not CRC-checked.
        byte[] payload = this.BuildRfPayload(rfData);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_RF_PARA_OPER, 0, payload);
        LastReply = null;
        SendFrame(command);
        ReceiveReply();
        if (LastReply == null || LastReply.Length < 12)
        {
            return false;
        }
        if (LastReply[4] == 131)
        {
            return true;
        }
        if (LastReply[4] == 129 && LastReply[9] == 0)
        {
            return true;
        }
        int statusIndex = 8;
        if (LastReply[statusIndex] == 0 && LastReply[statusIndex + 1] == 2)
        {
            return true;
        }
        return false;
    }

    public byte[] BuildRfPayload(DBT_RF_DATA_DT rfData)
    {
        // Layout: sub-item count, 3, 2, table id, then 12 bytes per parameter. The buffer is sized
        // from the list rather than from ucSubItemCnt, so 3 parameters give 40 bytes.
        byte[] payload = new byte[12 * rfData.lstRMPara.Count + 4];
        int offset = 0;
        payload[offset++] = rfData.ucSubItemCnt;
        payload[offset++] = 3;
        payload[offset++] = 2;
        payload[offset++] = rfData.ucTableId;
        for (int i = 0; i < rfData.lstRMPara.Count; i++)
        {
            byte[] item = this.SerializeRfParameter(rfData.lstRMPara[i]);
            item.CopyTo(payload, offset);
            offset += 12;
        }
        return payload;
    }

    public byte[] BuildRfRequest(byte tableId)
    {
        // The first four of the eight bytes carry 1, 4, 2 and the table id; the rest stay zero.
        byte[] request = new byte[8];
        request[0] = 1;
        request[1] = 4;
        request[2] = 2;
        request[3] = tableId;
        return request;
    }

    public byte[] BuildRfPayloadAlt(DBT_RF_DATA_DT rfData)
    {
        // Layout: table id, sub-item count, two zero bytes, then 12 bytes per parameter. This is
        // the layout ParseRfData reads with fromPayload set.
        byte[] payload = new byte[12 * rfData.lstRMPara.Count + 4];
        int offset = 0;
        payload[offset++] = rfData.ucTableId;
        payload[offset++] = rfData.ucSubItemCnt;
        offset += 2;
        for (int i = 0; i < rfData.lstRMPara.Count; i++)
        {
            byte[] item = this.SerializeRfParameter(rfData.lstRMPara[i]);
            item.CopyTo(payload, offset);
            offset += 12;
        }
        return payload;
    }

    private byte[] SerializeRfParameter(CCP_DB_RF_PARA_DT para)
    {
        // Rx (4 bytes), Tx (4 bytes) and value (2 bytes) in machine byte order; bytes 10 and 11
        // stay zero.
        byte[] item = new byte[12];
        int offset = 0;
        BitConverter.GetBytes(para.ulRxFreq).CopyTo(item, offset);
        offset += 4;
        BitConverter.GetBytes(para.ulTxFreq).CopyTo(item, offset);
        offset += 4;
        BitConverter.GetBytes(para.usParaValue).CopyTo(item, offset);
        return item;
    }

    public bool BackupRfData(Form frm, string filePath)
    {
        // Reads tables 49 to 77. A single missing reply stops the backup before anything is saved.
        List<DBT_RF_DATA_DT> rfList = new List<DBT_RF_DATA_DT>();
        for (byte tableId = 49; tableId < 78; tableId++)
        {
            DBT_RF_DATA_DT rfData = ReadRfData(frm, tableId);
            if (rfData == null)
            {
                BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269745)]);
                return false;
            }
            rfList.Add(rfData);
        }
        GroupFileStore.Save(filePath, (RadioDataStore)null, (IList<DBT_COMMData>)null, rfList);
        return true;
    }

    public static void ExportRfCsv(string filePath, IList<DBT_RF_DATA_DT> rfList)
    {
        // A separate instance supplies the cipher; constructing it also replaces the shared rsa
        // and md5. After the header, each line is the hex text of one encrypted record in the
        // BuildRfPayloadAlt layout. With a null or empty list nothing is written and any existing
        // file is kept.
        RadioProgrammer programmer = new RadioProgrammer();
        programmer.InitializeAes();
        programmer.SetAesKey(string.Empty);
        BFDX_Common.TXTManager txtManager = new BFDX_Common.TXTManager();
        IList<string> lines = new List<string>();
        if (rfList != null && rfList.Count > 0)
        {
            lines.Add(WriteTxtFirstLine);
            foreach (DBT_RF_DATA_DT rfData in rfList)
            {
                byte[] data = programmer.BuildRfPayloadAlt(rfData);
                data = programmer.EncryptPayload(data);
                lines.Add(BFDX_Common.BFDX_EncodingConvert.ByteArrayToHexString(data));
            }
        }
        if (lines.Count > 0)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            txtManager.WriteTxt(filePath, lines);
        }
    }

    public bool WriteCommData(Form frm, byte tableId, DBT_COMMData commData)
    {
        // Unencrypted write of a saved parameter table, using the item count and size stored with
        // it.
        bool result = false;
        LastReply = null;
        byte[] param = dataBuilder.BuildWriteCommand(tableId, commData.usItemTotalNum, 0, commData.usItemSize, commData.ucnData, false, false, false);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, 0, param);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (CheckTableResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }

    public bool SetRfTxControl(Form frm, RF_TX_CONTROL control)
    {
        bool result = false;
        LastReply = null;
        byte[] body = StructConverter.ToBytes(control);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_RF_TX_CONTROL, 0, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (this.CheckCommandResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }

    public bool RebootDevice(Form frm)
    {
        bool result = false;
        LastReply = null;
        byte[] body = new byte[4];
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DEVICE_REBOOT, 0, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (this.CheckCommandResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }

    public bool WriteFmParameter(Form frm, byte tableId, FM_PARA_T parameter)
    {
        // Declares one 8-byte item at index 0, whatever the marshalled size of FM_PARA_T.
        bool result = false;
        LastReply = null;
        byte[] body = StructConverter.ToBytes(parameter);
        byte[] command = dataBuilder.BuildWriteCommand(tableId, 1, 0, 8, body, false, false, false);
        command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_DB_OPER, 0, command);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (CheckTableResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }
    #endregion

    #region 基础数据转换方法
    /// <summary>
    /// 校验并解析应答帧
    /// </summary>
    private bool TryUnpackFrame(Form frm, byte[] frame, ref byte[] payload, ref RadioEnums.CommandCode command)
    {
        // Checks a reply frame and extracts its payload. The layout read here is: bytes 0-1 prefix
        // 0xA55A, bytes 2-3 CRC, byte 4 command, byte 5 encryption flag, bytes 6-7 payload length,
        // payload from byte 8. A frame of 8 bytes or fewer is rejected, so a reply with an empty
        // payload counts as a failure. The payload array passed in is replaced, so its starting
        // size never limits what is returned. On failure the method returns false and leaves the
        // reason in LastError.
        if (frame == null || frame.Length <= 8)
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269709)];
            return false;
        }

        // This is set before any check, so callers see the command byte even when the frame is
        // rejected below.
        command = (RadioEnums.CommandCode)frame[4];
        byte[] prefix = new byte[2];
        Array.Copy(frame, 0, prefix, 0, 2);
        byte[] crcBytes = new byte[2];
        byte[] lenBytes = new byte[2];
        byte[] crcBody = new byte[frame.Length - 4];
        Array.Copy(frame, 4, crcBody, 0, frame.Length - 4);
        // The CRC covers everything from byte 4 to the end: command, encryption flag, length and
        // payload. The prefix and the CRC field itself are outside it.
        int crc = Checksum.Crc16(crcBody, 0x1021ul, 0ul, 0ul, 0xFFFFul);
        Array.Copy(frame, 2, crcBytes, 0, 2);
        int expectedCrc = Checksum.ReadUInt16(crcBytes);
        Array.Copy(frame, 6, lenBytes, 0, 2);
        int paraLen = Checksum.ReadUInt16(lenBytes);

        if (BitConverter.ToUInt16(prefix, 0) != 0xA55A)
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269740)];
            return false;
        }
        if (crc != expectedCrc)
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269723)];
            return false;
        }
        // The frame must be exactly header plus payload. A declared length of 4 needs a 12-byte
        // frame, and trailing extra bytes fail just as a short frame does.
        if (paraLen + 8 != frame.Length)
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269718)];
            return false;
        }

        // A non-zero flag means the payload was encrypted with the current AES key. A wrong key or
        // corrupted data shows up as a null decrypt result and is reported as a failure.
        if (frame[5] != 0)
        {
            byte[] encrypted = new byte[frame.Length - 8];
            Array.Copy(frame, 8, encrypted, 0, frame.Length - 8);
            payload = AesCipher.Decrypt(encrypted);
            if (payload == null)
            {
                LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269940)];
                return false;
            }
        }
        else
        {
            payload = new byte[frame.Length - 8];
            Array.Copy(frame, 8, payload, 0, frame.Length - 8);
        }
        return true;
    }

    private bool CheckCommandResult(Form frm, byte[] reply)
    {
        // reply[0] echoes the command and reply[1] is its status. 0 means success; 1 to 10 put a
        // localised reason in LastError. Any other status returns false and leaves LastError
        // untouched. A reply shorter than 2 bytes throws inside and is reported as a generic
        // error.
        bool result = false;
        try
        {
            RadioEnums.CommandCode command = (RadioEnums.CommandCode)reply[0];
            string prefix = command.ToString() + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270200)];
            switch (reply[1])
            {
                case 0:
                    result = true;
                    break;
                case 1:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778260362)];
                    break;
                case 2:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270199)];
                    break;
                case 3:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270178)];
                    break;
                case 4:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269940)];
                    break;
                case 5:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270169)];
                    break;
                case 6:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270164)];
                    break;
                case 7:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270147)];
                    break;
                case 8:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270142)];
                    break;
                case 9:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270133)];
                    break;
                case 10:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778207721)];
                    break;
            }
        }
        catch
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270112)];
        }
        return result;
    }

    private bool CheckTableResult(Form frm, byte[] reply)
    {
        // Table replies carry the table id in reply[0] and the status in reply[2], one byte
        // further on than command replies. The status meanings match CheckCommandResult except for
        // the text of 10.
        bool result = false;
        try
        {
            RadioEnums.DataId tableId = (RadioEnums.DataId)reply[0];
            string prefix = tableId.ToString() + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270200)];
            switch (reply[2])
            {
                case 0:
                    result = true;
                    break;
                case 1:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778260362)];
                    break;
                case 2:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270199)];
                    break;
                case 3:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270178)];
                    break;
                case 4:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269940)];
                    break;
                case 5:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270169)];
                    break;
                case 6:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270164)];
                    break;
                case 7:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270147)];
                    break;
                case 8:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270142)];
                    break;
                case 9:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270133)];
                    break;
                case 10:
                    LastError = prefix + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778207730)];
                    break;
            }
        }
        catch
        {
            LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270112)];
        }
        return result;
    }

    private bool ReadSignatureReply(Form frm, byte[] frame, ref byte[] signature, bool reportError)
    {
        // Payload byte 0 is the status. A status of 0 copies the 128-byte answer from offset 4, so
        // the payload must then hold at least 132 bytes. A status of 1 is a refusal, and its text
        // is kept only when reportError is set.
        bool result = false;
        byte[] payload = new byte[132];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref payload, ref cpsReadyCmd))
        {
            if (payload[0] == 0)
            {
                result = true;
                Array.Copy(payload, 4, signature, 0, 128);
            }
            else if (payload[0] == 1)
            {
                result = false;
                if (reportError)
                {
                    LastError = ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270111)];
                }
            }
        }
        return result;
    }

    public bool ParseDataResponse(Form frm, byte[] frame, RadioDataStore store, ref ushort nextIndex)
    {
        // A CC_RSP_COMMON reply carries a status instead of records. It is checked only so that
        // LastError gets filled, and the result stays false. Data replies are dispatched by the
        // table id the reply names, not by the id that was requested.
        bool result = false;
        byte[] commData = new byte[MaxBufferSize];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref commData, ref cpsReadyCmd))
        {
            if (cpsReadyCmd == RadioEnums.CommandCode.CC_RSP_COMMON)
            {
                this.CheckCommandResult(frm, commData);
            }
            else
            {
                DBT_COMMData comm = parser.ParseCommData(commData);
                // A reply holding no records counts as success and leaves nextIndex as it was.
                if (comm.usItemTotalNum != 0)
                {
                    // The sum is cast to ushort, so it wraps: a start of 65530 with 10 records
                    // gives 4.
                    nextIndex = (ushort)(comm.usCurItemStartIndex + comm.usItemTotalNum);
                    result = this.ParseCpsRecords((RadioEnums.DataId)comm.ucTableId, store, comm.usCurItemStartIndex, nextIndex, comm.usItemSize, comm.ucnData, store.GetRadioModel().IsVer250);
                }
                else
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 根据区域转换数据内容
    /// </summary>
    public bool ParseCpsRecords(RadioEnums.DataId cpsTableId, RadioDataStore store, ushort startIndex, ushort endIndex, ushort itemSize, byte[] commData, bool isVer250)
    {
        // Routes one batch of records to the store. Ver250 models use the ModelDataId list.
        // Cluster models handle PI, II and R_PK here and send every other id to the extended list.
        // Other models send ids from 25 to the high-version or common list, and handle lower ids
        // in the switch below. Lists are appended to, never replaced, so a full read must start
        // from an empty store. Any exception makes the result false, and records added before it
        // stay in the store.
        bool isSuccessful = true;
        byte[] item;
        if (isVer250)
        {
            return this.ParseLegacyRecords((RadioEnums.ModelDataId)cpsTableId, store, startIndex, endIndex, itemSize, commData);
        }
        try
        {
            byte rawId = (byte)cpsTableId;
            Model model = store.GetRadioModel();
            if (model.HasCluster)
            {
                switch (cpsTableId)
                {
                    case RadioEnums.DataId.CPS_DB_ID_PI:
                        store.SetProductInfo(parser.ParseProductInfo(commData));
                        return true;
                    case RadioEnums.DataId.CPS_DB_ID_II:
                        store.SetIdentityInfo(parser.ParseIdentityInfoWithSen(commData));
                        return true;
                    case RadioEnums.DataId.CPS_DB_ID_R_PK:
                        // The program key is never taken from the device data; a default value is
                        // stored instead.
                        store.SetProgramKey(default(DBT_PROGRAM_KEY));
                        return true;
                    default:
                        return this.ParseNewRecords((RadioEnums.ExtendedDataId)rawId, store, startIndex, endIndex, itemSize, commData);
                }
            }

            // Ids from 25 onward differ between the high-version and common lists.
            if (rawId > 24)
            {
                if (model.HightVer)
                {
                    return this.ParseExtendedRecords((RadioEnums.HighModelDataId)rawId, store, startIndex, endIndex, itemSize, commData);
                }
                return this.ParseCommonRecords(cpsTableId, store, startIndex, endIndex, itemSize, commData);
            }

            switch (cpsTableId)
            {
                case RadioEnums.DataId.CPS_DB_ID_PI:
                    store.SetProductInfo(parser.ParseProductInfo(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_II:
                    store.SetIdentityInfo(parser.ParseIdentityInfo(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_R_PK:
                    store.SetProgramKey(default(DBT_PROGRAM_KEY));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_GS:
                    store.SetGeneralSettings(parser.ParseGeneralSettings(commData, model.ModelFunction.GeneralSetting.DataAdv));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_UI:
                    store.SetUiPrompts(parser.ParseUiPrompt(commData, model.HightVer || model.IsR7F));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_BS:
                    store.SetButtonSettings(parser.ParseButtonsDispatch(commData, model.HightVer));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_MENU:
                    store.SetMenuSettings(parser.ParseMenu(commData, model.HightVer, model.IsR7F, model.IsVer250, modelCatalog.IsDxeDxdOrDxfModel(model.ModelCode)));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_GPS:
                    if (model.HightVer || model.IsVer250)
                    {
                        store.SetGpsSettings(parser.ParseGpsExtended(commData));
                    }
                    else
                    {
                        store.SetGpsSettings(parser.ParseGpsBasic(commData));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_BLUETOOTH:
                    // On models without the high-version flag this id holds patrol-system data.
                    if (model.HightVer)
                    {
                        store.SetBluetoothSettings(parser.ParseBluetooth(commData));
                    }
                    else
                    {
                        store.SetPatrolSystem(parser.ParsePatrolSys(commData));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_PS:
                    store.SetPatrolSystem(parser.ParsePatrolSys(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_GPIO:
                    store.SetGpioSettings(parser.ParseGpio(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_RC:
                    store.SetTelemetry(parser.ParseTelemetry(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_LW:
                    store.SetWorkAlone(parser.ParseWorkAlone(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_DAL:
                    // Record i starts at i * itemSize in the packet; index only counts from
                    // startIndex up to endIndex. With 48-byte records and 10 items, offsets run
                    // from 0 to 432 and commData must hold 480 bytes. A shorter buffer throws, and
                    // the whole parse reports false.
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalAlarms().Add(parser.ParseDigitalAlarm(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_AAL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetAnalogAlarms().Add(parser.ParseAnalogAlarm(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_SCAN:
                    store.SetScanBasic(parser.ParseScanBasic(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_SL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetScans().Add(parser.ParseScan(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_ROAM:
                    store.SetRoamBasic(parser.ParseRoamBasic(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_RL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRoams().Add(parser.ParseRoam(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_DB:
                    store.SetDmrBasic(parser.ParseDmrBasic(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_DE:
                    store.SetDmrEncryptKey(parser.ParseDmrEncryptKey(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_DEL:
                    DBT_DMR_ENCRYPT_KEY_T pel = new DBT_DMR_ENCRYPT_KEY_T();
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDmrEncryptKeyEntries().Add(pel.ToModel(item, 0, model.HightVer));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_W_PK:
                case RadioEnums.DataId.CPS_DB_ID_PD:
                default:
                    break;
            }
        }
        catch
        {
            isSuccessful = false;
        }
        return isSuccessful;
    }

    public bool ParseCommonRecords(RadioEnums.DataId cpsTableId, RadioDataStore store, ushort startIndex, ushort endIndex, ushort itemSize, byte[] commData)
    {
        // Dispatch for ids from 25 on models without the high-version flag. Group lists and
        // channels use the basic layout here.
        bool isSuccessful = true;
        byte[] item;
        try
        {
            switch (cpsTableId)
            {
                case RadioEnums.DataId.CPS_DB_ID_CG:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDcgs().Add(parser.ParseDcg(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_CL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalContacts().Add(parser.ParseDcontact(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_RXGL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRxGroupLists().Add(parser.ParseRxGroupList(item, false, false));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_PML:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPresetSms().Add(parser.ParsePresetSms(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_TTS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneSystems().Add(parser.Parse2ToneSystem(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_TTCL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneContacts().Add(parser.Parse2ToneContact(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_TTF:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneProperties().Add(parser.Parse2ToneProperty(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTSS:
                    store.SetFiveToneSignalConfig(parser.Parse5ToneSignalConfig(commData));
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTCS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneCodeSequences().Add(parser.Parse5ToneCodeSeq(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTCM:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneCodeTelegrams().Add(parser.Parse5ToneCodeTelegram(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTDD:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneDecodeDefs().Add(parser.Parse5ToneDecodeDef(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTAA:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneAutoAcks().Add(parser.Parse5ToneAutoAck(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneSystems().Add(parser.Parse5ToneSystem(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTCL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneContacts().Add(parser.Parse5ToneContact(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_FTF:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneProperties().Add(parser.Parse5ToneProperty(item));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_ZL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        DBT_ZONE zone = parser.ParseZoneFlagged(store, item, false);
                        zone.Position = store.GetZones().Count + 1;//从1开始
                        store.GetZones().Add(zone);
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_CHL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetChannels().Add(parser.ParseChannel(item, false, false, store.GetRadioModel().ModelFunction.DigitCh.IsSVT, store.GetRadioModel().IsVer250));
                    }
                    break;
                case RadioEnums.DataId.CPS_DB_ID_TEL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPersonalContacts().Add(parser.ParsePhoneContact(item));
                    }
                    break;
                default:
                    break;
            }
        }
        catch
        {
            isSuccessful = false;
        }
        return isSuccessful;
    }

    public bool ParseExtendedRecords(RadioEnums.HighModelDataId cpsTableId, RadioDataStore store, ushort startIndex, ushort endIndex, ushort itemSize, byte[] commData)
    {
        // Dispatch for ids from 25 on high-version models. Group lists and channels use the
        // high-version layout, with the R7F flag passed on.
        bool isSuccessful = true;
        byte[] item;
        try
        {
            switch (cpsTableId)
            {
                case RadioEnums.HighModelDataId.CPS_DB_ID_DEL_ALT:
                    DBT_DMR_ENCRYPT_KEY_T altKey = new DBT_DMR_ENCRYPT_KEY_T();
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDmrEncryptKeyAlternates().Add(altKey.ToModel(item, 5, true));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_DEL_EXT:
                    DBT_DMR_ENCRYPT_KEY_T extKey = new DBT_DMR_ENCRYPT_KEY_T();
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDmrEncryptKeyExtras().Add(extKey.ToModel(item, 6, true));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_CG:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDcgs().Add(parser.ParseDcg(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_CL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalContacts().Add(parser.ParseDcontact(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_RXGL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRxGroupLists().Add(parser.ParseRxGroupList(item, true, store.GetRadioModel().IsR7F));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_PML:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPresetSms().Add(parser.ParsePresetSms(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_TTS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneSystems().Add(parser.Parse2ToneSystem(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_TTCL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneContacts().Add(parser.Parse2ToneContact(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_TTF:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetTwoToneProperties().Add(parser.Parse2ToneProperty(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTSS:
                    store.SetFiveToneSignalConfig(parser.Parse5ToneSignalConfig(commData));
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTCS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneCodeSequences().Add(parser.Parse5ToneCodeSeq(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTCM:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneCodeTelegrams().Add(parser.Parse5ToneCodeTelegram(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTDD:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneDecodeDefs().Add(parser.Parse5ToneDecodeDef(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTAA:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneAutoAcks().Add(parser.Parse5ToneAutoAck(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneSystems().Add(parser.Parse5ToneSystem(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTCL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneContacts().Add(parser.Parse5ToneContact(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_FTF:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetFiveToneProperties().Add(parser.Parse5ToneProperty(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_ZL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        DBT_ZONE zone = parser.ParseZoneFlagged(store, item, true);
                        zone.Position = store.GetZones().Count + 1;//从1开始
                        store.GetZones().Add(zone);
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_CHL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetChannels().Add(parser.ParseChannel(item, true, store.GetRadioModel().IsR7F, store.GetRadioModel().ModelFunction.DigitCh.IsSVT, store.GetRadioModel().IsVer250));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_TEL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPersonalContacts().Add(parser.ParsePhoneContact(item));
                    }
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_VIRTUAL_CLUSTER:
                    store.SetVirtualCluster(parser.ParseVirtualCluster(commData));
                    break;
                case RadioEnums.HighModelDataId.CPS_DB_ID_SITE_INFO:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.SiteInfos.Add(parser.ParseSiteInfo(item));
                    }
                    break;
                default:
                    break;
            }
        }
        catch
        {
            isSuccessful = false;
        }
        return isSuccessful;
    }

    public bool ParseNewRecords(RadioEnums.ExtendedDataId cpsTableId, RadioDataStore store, ushort startIndex, ushort endIndex, ushort itemSize, byte[] commData)
    {
        bool isSuccessful = true;
        byte[] item;
        try
        {
            switch (cpsTableId)
            {
                case RadioEnums.ExtendedDataId.CPS_DB_ID_GS:
                    store.SetGeneralSettings(parser.ParseGeneralSettingsCluster(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_UI:
                    store.SetUiPrompts(parser.ParseUiPromptCluster(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_WORK_ALONE:
                    store.SetWorkAlone(parser.ParseWorkAloneV2(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_GPIO:
                    store.SetGpioSettings(parser.ParseGpio2(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_GPS:
                    store.SetGpsSettings(parser.ParseGpsSimple(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_BLUETOOTH:
                    store.SetBluetoothSettings(parser.ParseBluetoothV2(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_NS_GS:
                    store.SetSecondaryGeneralSettings(parser.ParseGeneralSettingsNs(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_VOICE:
                    store.SetCsVoice(parser.ParseCsVoice(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_BUTTON:
                    store.SetButtonSettings(parser.ParseButtonsFunctionKeys(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_NS_ONECALL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetNsOneCalls().Add(parser.ParseNsOneCall(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_MENU:
                    store.SetMenuSettings(parser.ParseMenuCluster(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DAL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalAlarms().Add(parser.ParseDigitalAlarmV2(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_AAL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetAnalogAlarms().Add(parser.ParseAnalogAlarmV2(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_SCAN:
                    store.SetScanBasic(parser.ParseScanSampleTime(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_SL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetScans().Add(parser.ParseScanV2(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DB:
                    store.SetDmrBasic(parser.ParseDmrBasicV2(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DE:
                    store.SetDmrEncryptKey(parser.ParseDmrEncryptKeyV2(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyEntries().Add(keyConverter.ToModel(item, 0, true));
                        }
                        break;
                    }
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL_ALT:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyAlternates().Add(keyConverter.ToModel(item, 5, true));
                        }
                        break;
                    }
                case RadioEnums.ExtendedDataId.CPS_DB_ID_DEL_EXT:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyExtras().Add(keyConverter.ToModel(item, 6, true));
                        }
                        break;
                    }
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalContacts().Add(parser.ParseDcontact(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_RXGL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRxGroupLists().Add(parser.ParseRxGroupListV2(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_PML:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPresetSms().Add(parser.ParsePresetSmsV2(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_ZL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        DBT_ZONE zone = parser.ParseZoneFlagged(store, item, true);
                        // Positions are 1-based and follow the order in which zones arrive.
                        zone.Position = store.GetZones().Count + 1;
                        store.GetZones().Add(zone);
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CHL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetChannels().Add(parser.ParseChannelBasic(item, store.GetRadioModel().IsVer250));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_VOICE_EXT:
                    store.SetCsVoiceSecondary(parser.ParseCsVoiceChecked(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_BUTTON:
                    store.SetCsButtons(parser.ParseCsButton(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_ONECALL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetCsOneCalls().Add(parser.ParseCsOneCall(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_MENU:
                    store.SetCsMenu(parser.ParseCsMenu(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_ALARM:
                    store.SetCsAlarms(parser.ParseCsAlarm(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_NET:
                    store.SetCsNet(parser.ParseCsNet(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_SCAN:
                    store.SetCsScan(parser.ParseCsScan(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_FIXED_CH_LIST:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        // Parsing uses the CS scan settings already in the store at this point.
                        CS_DBT_FIXED_CH_LIST fixedList = parser.ParseCsFixedChList(item, store.GetCsScan());
                        // Records beyond Limits.MaxChannelLists are dropped without an error.
                        if (store.GetCsFixedChannelLists().Count < Limits.MaxChannelLists)
                        {
                            store.GetCsFixedChannelLists().Add(fixedList);
                        }
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_FLEX_CH_LIST:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        CS_DBT_FLEX_CH_LIST flexList = parser.ParseCsFlexChList(item);
                        if (store.GetCsFlexChannelLists().Count < Limits.MaxChannelLists)
                        {
                            store.GetCsFlexChannelLists().Add(flexList);
                        }
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_GS:
                    store.SetCsGeneralSettings(parser.ParseCsGs(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_ENCRYPT_KEY:
                    store.SetCsDmrEncryptKey(parser.ParseCsDmrEncryptKey(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_KEY:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        // A fresh key object is made for each record, because every one is added
                        // to the list.
                        CS_DBT_DMR_ENCRYPT_KEY_T key = new CS_DBT_DMR_ENCRYPT_KEY_T(0, null, null);
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        key.ToModel(item);
                        store.GetCsDmrEncryptKeyEntries().Add(key);
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_ARC4_KEY:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key = new CS_DBT_DMR_ENCRYPT_KEY_T_ARC4(0, 0, null, null);
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        key.ToModel(item);
                        store.GetCsDmrArc4Keys().Add(key);
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMR_AES_KEY:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        CS_DBT_DMR_ENCRYPT_KEY_T_AES key = new CS_DBT_DMR_ENCRYPT_KEY_T_AES(0, 0, null, null);
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        key.ToModel(item);
                        store.GetCsDmrAesKeys().Add(key);
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_DMRCONTACT_LIST:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        CS_DBT_DMRCONTACT_LIST contact = parser.ParseCsDmrContactList(item);
                        // A contact is kept only while HasFreeCallSlot allows it. The check uses
                        // the call mode from the CS general settings already in the store at this
                        // point.
                        if (contactManager.HasFreeCallSlot(contact, store.GetCsDmrContactLists(), store.GetRadioModel().ContactVer, store.GetCsGeneralSettings().ucCallMode))
                        {
                            store.GetCsDmrContactLists().Add(contact);
                        }
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_GROUP:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetCsGroups().Add(parser.ParseCsGroup(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_GROUP_LIST:
                    store.SetCsGroupList(parser.ParseCsGroupList(commData));
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_SMS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetCsSms().Add(parser.ParseCsSms(item));
                    }
                    break;
                case RadioEnums.ExtendedDataId.CPS_DB_ID_CS_STATUS:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetCsStatuses().Add(parser.ParseCsStatus(item));
                    }
                    break;
                default:
                    break;
            }
        }
        catch
        {
            isSuccessful = false;
        }
        return isSuccessful;
    }

    public bool ParseLegacyRecords(RadioEnums.ModelDataId cpsTableId, RadioDataStore store, ushort startIndex, ushort endIndex, ushort itemSize, byte[] commData)
    {
        // Dispatch for Ver250 models. Group lists and channels always use the high-version layout
        // here, while the key list follows the model's own high-version flag.
        bool isSuccessful = true;
        byte[] item;
        try
        {
            switch (cpsTableId)
            {
                case RadioEnums.ModelDataId.CPS_DB_ID_PI:
                    store.SetProductInfo(parser.ParseProductInfo(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_II:
                    store.SetIdentityInfo(parser.ParseIdentityInfo(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_R_PK:
                    store.SetProgramKey(default(DBT_PROGRAM_KEY));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_GS:
                    store.SetGeneralSettings(parser.ParseGeneralSettings(commData, store.GetRadioModel().ModelFunction.GeneralSetting.DataAdv));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_UI:
                    store.SetUiPrompts(parser.ParseUiPrompt(commData, store.GetRadioModel().HightVer || store.GetRadioModel().IsR7F));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_BS:
                    store.SetButtonSettings(parser.ParseButtonsDispatch(commData, store.GetRadioModel().HightVer));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_MENU:
                    store.SetMenuSettings(parser.ParseMenu(commData, store.GetRadioModel().HightVer, store.GetRadioModel().IsR7F, store.GetRadioModel().IsVer250, modelCatalog.IsDxeDxdOrDxfModel(store.GetRadioModel().ModelCode)));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_GPS:
                    if (store.GetRadioModel().HightVer || store.GetRadioModel().IsVer250)
                    {
                        store.SetGpsSettings(parser.ParseGpsExtended(commData));
                    }
                    else
                    {
                        store.SetGpsSettings(parser.ParseGpsBasic(commData));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_BLUETOOTH:
                    store.SetBluetoothSettings(parser.ParseBluetooth(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_GPIO:
                    store.SetGpioSettings(parser.ParseGpio(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_RC:
                    store.SetTelemetry(parser.ParseTelemetry(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_LW:
                    store.SetWorkAlone(parser.ParseWorkAlone(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_DAL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalAlarms().Add(parser.ParseDigitalAlarm(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_AAL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetAnalogAlarms().Add(parser.ParseAnalogAlarm(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_SCAN:
                    store.SetScanBasic(parser.ParseScanBasic(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_SL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetScans().Add(parser.ParseScan(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_ROAM:
                    store.SetRoamBasic(parser.ParseRoamBasic(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_RL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRoams().Add(parser.ParseRoam(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_DB:
                    store.SetDmrBasic(parser.ParseDmrBasic(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_DE:
                    store.SetDmrEncryptKey(parser.ParseDmrEncryptKey(commData));
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_DEL:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyEntries().Add(keyConverter.ToModel(item, 0, store.GetRadioModel().HightVer));
                        }
                        break;
                    }
                case RadioEnums.ModelDataId.CPS_DB_ID_DEL_ALT:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyAlternates().Add(keyConverter.ToModel(item, 5, true));
                        }
                        break;
                    }
                case RadioEnums.ModelDataId.CPS_DB_ID_DEL_EXT:
                    {
                        DBT_DMR_ENCRYPT_KEY_T keyConverter = new DBT_DMR_ENCRYPT_KEY_T();
                        for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                        {
                            item = new byte[itemSize];
                            Array.Copy(commData, i * itemSize, item, 0, itemSize);
                            store.GetDmrEncryptKeyExtras().Add(keyConverter.ToModel(item, 6, true));
                        }
                        break;
                    }
                case RadioEnums.ModelDataId.CPS_DB_ID_CG:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDcgs().Add(parser.ParseDcg(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_CL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetDigitalContacts().Add(parser.ParseDcontact(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_RXGL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetRxGroupLists().Add(parser.ParseRxGroupList(item, true, false));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_PML:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetPresetSms().Add(parser.ParsePresetSms(item));
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_ZL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        DBT_ZONE zone = parser.ParseZoneFlagged(store, item, true);
                        zone.Position = store.GetZones().Count + 1;//从1开始
                        store.GetZones().Add(zone);
                    }
                    break;
                case RadioEnums.ModelDataId.CPS_DB_ID_CHL:
                    for (int index = startIndex, i = 0; index < endIndex; index++, i++)
                    {
                        item = new byte[itemSize];
                        Array.Copy(commData, i * itemSize, item, 0, itemSize);
                        store.GetChannels().Add(parser.ParseChannel(item, true, store.GetRadioModel().IsR7F, store.GetRadioModel().ModelFunction.DigitCh.IsSVT, store.GetRadioModel().IsVer250));
                    }
                    break;
                default:
                    break;
            }
        }
        catch
        {
            isSuccessful = false;
        }
        return isSuccessful;
    }

    public void ParseReadResponse(Form frm, byte[] frame, ref IList<FM_PARA_T> parameters, ref DBT_COMMData commData)
    {
        // Leaves parameters and commData untouched when the reply fails to unpack.
        byte[] payload = new byte[40];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref payload, ref cpsReadyCmd))
        {
            commData = parser.ParseCommData(payload);
            parameters = parser.ParseFmParams(commData.ucnData, commData.usItemTotalNum, commData.usItemSize);
        }
    }
    #endregion

    public void ShowPendingError(Form frm, string detail)
    {
        // With detail, LastError is shown with detail appended, even when LastError is empty.
        // Without detail, nothing is shown or cleared unless LastError holds text. Whatever is
        // shown is then cleared.
        if (detail != null)
        {
            BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, LastError + StringLookup.FormatString(778270090) + detail);
        }
        else if (string.Empty != LastError)
        {
            BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, LastError);
        }
        else
        {
            return;
        }
        LastError = string.Empty;
    }

    #region 文件读写
    public uint ReadFileSize(Form frm, ushort fileId)
    {
        // Returns 0 when the reply is missing or invalid, because the default reply value is
        // returned in that case.
        ReadFileModel request = new ReadFileModel();
        LastReply = null;
        request.ucFileId = fileId;
        request.ucnReserved = new byte[2];
        byte[] body = StructConverter.ToBytes(request);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_READ_FILE, 3, body);
        SendFrame(command);
        ReceiveReply();
        return ParseFileSizeReply(frm, LastReply);
    }

    private uint ParseFileSizeReply(Form frm, byte[] frame)
    {
        RSPReadFile reply = new RSPReadFile();
        int size = Marshal.SizeOf(typeof(RSPReadFile));
        byte[] payload = new byte[size];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref payload, ref cpsReadyCmd))
        {
            reply = (RSPReadFile)StructConverter.ToStruct(payload, typeof(RSPReadFile));
        }
        return reply.ucFileLength;
    }

    public FileBlockModel ReadFileBlock(Form frm, uint offset)
    {
        LastReply = null;
        byte[] body = StructConverter.ToBytes(new DM037_V2.Model.ReadFileBlock() { ucOffSet = offset });
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_READ_FILE_BLOCK, 3, body);
        SendFrame(command);
        ReceiveReply();
        return ParseFileBlockReply(frm, LastReply);
    }

    private FileBlockModel ParseFileBlockReply(Form frm, byte[] frame)
    {
        // A failed reply yields an empty block of size 0.
        FileBlockModel block = new FileBlockModel();
        int size = Marshal.SizeOf(typeof(FileBlockModel));
        byte[] payload = new byte[size];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref payload, ref cpsReadyCmd))
        {
            block = parser.ParseFileBlock(payload);
        }
        return block;
    }

    public bool WriteFileHeader(Form frm, string fileName, long length)
    {
        bool result = false;
        WriteFile header = new WriteFile();
        LastReply = null;
        // The name is UTF-8 in a 32-byte field, and the length is sent as a uint.
        header.ucnFileName = modelCatalog.EncodeUtf8Bytes(fileName, 32);
        header.ucFileSize = (uint)length;
        byte[] body = StructConverter.ToBytes(header);
        // The UDP wait is raised to 10 s for this one reply only and set back to 2000 ms after it,
        // whatever the outcome.
        this.replyTimeout = 10000;
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_WRITE_FILE, 1, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (this.CheckCommandResult(frm, retValue))
            {
                result = true;
            }
        }
        this.replyTimeout = 2000;
        return result;
    }

    public bool WriteFileBlock(Form frm, ushort blockSize, uint offset, byte[] data)
    {
        bool result = false;
        FileBlockModel block = new FileBlockModel();
        LastReply = null;
        block.ucBlockSize = blockSize;
        block.ucOffset = offset;
        block.ucDataBlock = data;
        byte[] body = serializer.FileBlockBytes(block);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_WRITE_FILE_BLOCK, 1, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[MaxBufferSize];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (this.CheckCommandResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }
    #endregion

    public void Noop()
    {
    }

    public bool RestoreRfData(Form frm, byte encyptMode)
    {
        bool result = false;
        LastReply = null;
        RadioConfigSerializer rfSerializer = new RadioConfigSerializer();
        byte[] body = rfSerializer.CcpSaveRfDataBytes(default(CCP_IND_SAVE_RF_DATA));
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_RESTORE_RF_DATA, encyptMode, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (CheckTableResult(frm, retValue))
            {
                result = true;
            }
        }
        return result;
    }

    public bool RestoreFactoryData(Form frm, string filePath)
    {
        bool result = false;
        LastReply = null;
        RadioConfigSerializer factorySerializer = new RadioConfigSerializer();
        byte[] body = factorySerializer.CcpRestoreFactoryDataBytes(default(CCP_IND_RESTORE_FACTORY_DATA));
        this.SetAesKey(string.Empty);
        byte[] command = this.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_RESTORE_FACTORY_DATA, 0, body);
        SendFrame(command);
        ReceiveReply();
        byte[] retValue = new byte[4];
        RadioEnums.CommandCode cpsReadyCmd = RadioEnums.CommandCode.CC_IND_CMD_NUM;
        if (this.TryUnpackFrame(frm, LastReply, ref retValue, ref cpsReadyCmd))
        {
            if (this.CheckCommandResult(frm, retValue))
            {
                result = true;
            }
            else
            {
                BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778207721)] + StringLookup.FormatString(778270090) + ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270083)]);
            }
        }
        return result;
    }

    public void SetAesKey(string password)
    {
        // Null and empty passwords are treated the same. The key is the MD5 of the ASCII bytes, so
        // it is always 16 bytes long. Non-ASCII characters encode as '?', so passwords that differ
        // only in such characters give the same key. AesCipher must already exist (see
        // InitializeAes).
        if (string.IsNullOrEmpty(password))
        {
            password = string.Empty;
        }
        byte[] key = Encoding.ASCII.GetBytes(password);
        key = md5.ComputeHash(key);
        AesCipher.Key = key;
    }

    public byte[] HashKeyString(string password)
    {
        // Uses the same derivation as SetAesKey but returns the digest instead of installing it.
        if (string.IsNullOrEmpty(password))
        {
            password = string.Empty;
        }
        byte[] key = Encoding.ASCII.GetBytes(password);
        key = md5.ComputeHash(key);
        return key;
    }

    public void SetRadioId(RadioDataStore store, int radioId)
    {
        // A negative radioId wraps in the uint cast: -1 becomes 4294967295.
        DBT_DMR_BASIC dmrBasic = store.GetDmrBasic();
        dmrBasic.ulRadioId = (uint)radioId;
        store.SetDmrBasic(dmrBasic);
    }

    public bool TryParseHex(string hex, out byte[] bytes)
    {
        // Returns false only for null or empty input. Odd-length text gets a leading '0', so "ABC"
        // becomes "0ABC" and gives 0x0A, 0xBC.
        if (string.IsNullOrEmpty(hex))
        {
            bytes = null;
            return false;
        }
        string text = hex;
        if (text.Length % 2 == 1)
        {
            text = "0" + text;
        }
        bytes = new byte[text.Length / 2];
        for (int i = 0; i < text.Length / 2; i++)
        {
            byte value;
            if (byte.TryParse(text.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                bytes[i] = value;
            }
            else
            {
                // An invalid pair becomes 0 and parsing carries on; the method still returns true.
                bytes[i] = 0;
            }
        }
        return true;
    }

    public bool BackupCpsToFile(Form frm, BackgroundWorker readWorker, string password, string filePath, bool includeRfData)
    {
        // Identifies the radio first with ReadDeviceModel, which leaves it in Normal mode. It then
        // reads every table in Backup mode with encryption mode 2 and resolves zones. Finally it
        // saves the store together with either RF tables 49 to 78 or parameter tables 48 to 68.
        bool result = false;
        this.SetAesKey(password);
        readWorker.ReportProgress(1);
        int progress = 1;
        byte encyptMode = 2;
        IList<DBT_COMMData> commList = new List<DBT_COMMData>();
        IList<DBT_RF_DATA_DT> rfList = new List<DBT_RF_DATA_DT>();
        Model model = this.ReadDeviceModel(frm);
        if (model == null)
        {
            ShowPendingError(frm, null);
            return false;
        }
        RadioDataStore store = new RadioDataStore(model);
        bool isR7F = model.IsR7F;
        bool hasCluster = model.HasCluster;

        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Backup, encyptMode, false))
        {
            int maxCpsItemID = store.GetRadioModel().MaxCPSID;
            for (int i = 1; i <= maxCpsItemID; i++)
            {
                int step = 1;
                if (!this.IsTableWritable(i, includeRfData, isR7F, hasCluster)) continue;

                int listCount = 1;
                if (this.IsTableSupported(i, includeRfData, hasCluster))
                {
                    listCount = this.ReadItemCount(frm, (byte)i, encyptMode);
                    if (listCount == -1) return false;
                }

                ushort startIndex = 0;
                ushort nextIndex = 0;
                step += 2 * i;
                while (listCount == 1 || nextIndex <= listCount - 1)
                {
                    if (!this.WriteCpsRecord(frm, (byte)i, store, startIndex, ref nextIndex, encyptMode))
                    {
                        BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269945)]);
                        return false;
                    }
                    if (listCount == 1) break;
                    startIndex = nextIndex;
                }
                readWorker.ReportProgress(step);
                progress = step;
            }

            for (int i = 0; i < store.GetZones().Count; i++)
            {
                ZoneManager builder = new ZoneManager();
                DBT_ZONE zone = store.GetZones()[i];
                zone.LstChannel = builder.GetChannelsById(store, zone.usnChArray);
                store.GetZones()[i] = zone;
            }

            if (includeRfData)
            {
                for (int tableId = 49; tableId <= 78; tableId++)
                {
                    progress++;
                    readWorker.ReportProgress(progress);
                    DBT_RF_DATA_DT rfData = ReadRfData(frm, (byte)tableId);
                    // A table with no sub-items is treated like a missing reply and stops the
                    // backup.
                    if (rfData == null || rfData.ucSubItemCnt == 0)
                    {
                        ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269745)]);
                        return false;
                    }
                    rfList.Add(rfData);
                }
                GroupFileStore.Save(filePath, store, (IList<DBT_COMMData>)null, rfList);
            }
            else
            {
                for (int tableId = 48; tableId <= 68; tableId++)
                {
                    progress++;
                    readWorker.ReportProgress(progress);
                    DBT_COMMData commData = new DBT_COMMData();
                    this.ReadParameterList(frm, (RadioEnums.DataId)tableId, ref commData);
                    // A table id of 0 means no valid reply was parsed.
                    if (commData.ucTableId == 0)
                    {
                        ShowWarning(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269745)]);
                        return false;
                    }
                    commList.Add(commData);
                }
                GroupFileStore.Save(filePath, store, commList, (IList<DBT_RF_DATA_DT>)null);
            }
        }
        else
        {
            ShowWarning(frm, LastError);
            return false;
        }

        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, encyptMode, false))
        {
            readWorker.ReportProgress(100);
            PumpMessages(this.WaitTime);
            BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270078)]);
            result = true;
        }
        return result;
    }

    public bool SetRfFrequency(Form frm, uint frequency, byte id, byte state)
    {
        // true only means that no exception was thrown. The radio's status from SetRfTxControl is
        // not part of the result.
        try
        {
            RF_TX_CONTROL control = new RF_TX_CONTROL();
            control.ucFrequency = frequency;
            control.ucID = id;
            control.ucState = state;
            this.SetRfTxControl(frm, control);
            return true;
        }
        catch
        {
        }
        return false;
    }

    public bool ProgramFromFile(Form frm, BackgroundWorker writeWorker, string password, string filePath, byte encyptMode, bool isHighVer, bool skipModeSwitch, bool showResult)
    {
        // Loads a backup file and writes it to the radio. Table selection and framing match
        // WriteTables, starting at id 5. A failed clear or write stops the restore, leaving the
        // tables already written in place.
        this.SetAesKey(password);
        writeWorker.ReportProgress(1);
        int progress = 1;
        RadioProgrammer helper = new RadioProgrammer();
        bool modeSet;
        if (!skipModeSwitch)
        {
            modeSet = this.SetWorkMode(frm, RadioEnums.WorkMode.Restore, encyptMode, false);
        }
        else
        {
            modeSet = true;
        }

        if (modeSet)
        {
            IList<DBT_COMMData> commList = new List<DBT_COMMData>();
            IList<DBT_RF_DATA_DT> rfList = new List<DBT_RF_DATA_DT>();
            RadioDataStore store = GroupFileStore.Load(filePath, out commList, out rfList, isHighVer);
            // When the file holds no store, the isHighVer argument is used.
            bool highVer = isHighVer;
            if (store != null)
            {
                highVer = store.GetRadioModel().HightVer;
            }

            if (store != null)
            {
                int maxCpsItemID = store.GetRadioModel().MaxCPSID;
                bool isR7F = store.GetRadioModel().IsR7F;
                bool hasCluster = store.GetRadioModel().HasCluster;
                bool isVer250 = store.GetRadioModel().IsVer250;
                for (int i = 5; i <= maxCpsItemID; i++)
                {
                    if (!this.IsTableWritable(i, highVer, isR7F, hasCluster)) continue;

                    int itemCount = 1;
                    progress += 2;
                    if (helper.IsTableSupported(i, highVer, hasCluster))
                    {
                        if (ClearTable(frm, (byte)i, encyptMode))
                        {
                            if (!this.WriteCpsBlocks(frm, store, (byte)i, encyptMode))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269905)]);
                            return false;
                        }
                    }
                    else
                    {
                        byte[] sendData = dataBuilder.ReadDataByTableId((byte)i, store, 0, ref itemCount);
                        if (sendData == null)
                        {
                            continue;
                        }
                        if (!this.WriteRawBlock(frm, (byte)i, itemCount, 0, sendData.Length, sendData, encyptMode, highVer, hasCluster, isVer250))
                        {
                            BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270069)]);
                            return false;
                        }
                    }
                    writeWorker.ReportProgress(progress);
                }
            }

            // When the file has RF data, the parameter tables are not written, and the RF data
            // itself is written only for high-version stores.
            if (rfList != null)
            {
                if (highVer)
                {
                    foreach (DBT_RF_DATA_DT rfData in rfList)
                    {
                        if (this.WriteRfData(frm, rfData))
                        {
                            progress++;
                            writeWorker.ReportProgress(progress);
                        }
                        else
                        {
                            BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270019)]);
                            return false;
                        }
                    }
                }
            }
            else if (commList != null)
            {
                foreach (DBT_COMMData commData in commList)
                {
                    if (this.WriteCommData(frm, commData.ucTableId, commData))
                    {
                        progress++;
                        writeWorker.ReportProgress(progress);
                    }
                    else
                    {
                        BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270019)]);
                        return false;
                    }
                }
            }
        }
        else
        {
            BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, LastError);
            return false;
        }

        Thread.Sleep(200);
        // With skipModeSwitch the radio stays in Restore or its current mode and no completion
        // dialog is shown; the caller handles both.
        if (skipModeSwitch)
        {
            return true;
        }

        if (this.SetWorkMode(frm, RadioEnums.WorkMode.Normal, encyptMode, true))
        {
            writeWorker.ReportProgress(100);
            PumpMessages(this.WaitTime);
            if (showResult)
            {
                BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270014)]);
            }
            return true;
        }
        return false;
    }

    private bool ReadIdentityTable(Form frm, RadioDataStore store, byte encyptMode)
    {
        // Reads table 2 into store with a single request.
        ushort nextIndex = 0;
        if (!this.WriteCpsRecord(frm, 2, store, 0, ref nextIndex, encyptMode))
        {
            BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269945)]);
            return false;
        }
        return true;
    }

    public bool TryWriteSetup(Form frm, RadioDataStore store, byte encyptMode)
    {
        LastReply = null;
        if (!this.ReadIdentityTable(frm, store, encyptMode))
        {
            return false;
        }
        return true;
    }

    public bool BackupCpsTables(Form frm, string filePath)
    {
        // Reads tables 48 to 68 unencrypted. One failed table stops the backup before anything is
        // saved.
        IList<DBT_COMMData> commList = new List<DBT_COMMData>();
        for (int tableId = 48; tableId <= 68; tableId++)
        {
            DBT_COMMData commData = new DBT_COMMData();
            this.ReadParameterList(frm, (RadioEnums.DataId)tableId, ref commData);
            if (commData.ucTableId == 0)
            {
                BFDX_Common.BFDX_MessageBox.ErrorMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778269745)]);
                return false;
            }
            commList.Add(commData);
        }
        GroupFileStore.Save(filePath, (RadioDataStore)null, commList, (IList<DBT_RF_DATA_DT>)null);
        return true;
    }

    public void RestoreFromFile(Form frm, string filePath)
    {
        // Writes only the parameter tables from the file, unencrypted. The first failure stops the
        // rest, and the tables written before it stay on the radio.
        IList<DBT_COMMData> commList = new List<DBT_COMMData>();
        IList<DBT_RF_DATA_DT> rfList = new List<DBT_RF_DATA_DT>();
        GroupFileStore.Load(filePath, out commList, out rfList, false);
        foreach (DBT_COMMData commData in commList)
        {
            if (!this.WriteCommData(frm, commData.ucTableId, commData))
            {
                BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270019)]);
                return;
            }
        }
        BFDX_Common.BFDX_MessageBox.DefaultMessage(frm, ModelCatalog.LocalizedStrings[StringLookup.FormatString(778270005)]);
    }

    public static DialogResult AskOkCancel(Form frm, string text)
    {
        return MessageBox.Show(frm, text, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
    }

    public static DialogResult ShowInfo(Form frm, string text)
    {
        return MessageBox.Show(frm, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    public static DialogResult ShowWarning(Form frm, string text)
    {
        return MessageBox.Show(frm, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    public static DialogResult ShowAlert(Form frm, string text)
    {
        return MessageBox.Show(frm, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public static DialogResult AskYesNoCancel(Form frm, string text, string caption)
    {
        return MessageBox.Show(frm, text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    }
}

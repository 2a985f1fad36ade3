// Stand-in for the radio itself: the device at the other end of the USB link (ProUSB) and of the
// UDP link (UdpCommunication to a loopback address), which isn't here. It is a plain in-memory
// radio that answers RadioProgrammer's frames: work mode, product info and identity (seeded from a
// code plug that ModelCatalog builds), count, clear, read and write of every table, UI info, file
// transfer, RF parameters, reboot and the restores, and the signature request, which it answers
// but cannot sign.

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BFDX.Cryptography;
using DM037_V2.Model;

/// <summary>
/// The one radio behind both links. A request is checked (prefix, CRC, length) and its parameter
/// decrypted when byte 5 is not 0, with the AES key and IV that RadioProgrammer uses; every request
/// gets exactly one reply, in plain (byte 5 = 0). Tables are kept as written and given back on read.
/// </summary>
public sealed class RadioStandIn
{
    /// <summary>
    /// The radio's password, empty; its MD5 is the AES key of encrypted requests.
    /// </summary>
    private const string Password = "";

    private const ushort FramePrefix = 0xA55A;

    private const int HeaderLength = 8;

    /// <summary>
    /// Table operations as RadioDataBuilder sends them, beside RadioEnums.OptionType's.
    /// </summary>
    private const byte ListWrite = 1;

    private const byte RecordWrite = 3;

    private const byte ReadItems = 4;

    /// <summary>
    /// RF parameter operations as BuildRfRequest and BuildRfPayload send them.
    /// </summary>
    private const byte RfWrite = 3;

    private const byte RfRead = 4;

    private const byte StatusOk = 0;

    private const byte StatusRefused = 1;

    /// <summary>
    /// The status that CheckCommandResult words as the decrypt failure.
    /// </summary>
    private const byte StatusDecryptFailed = 4;

    private const int SignatureLength = 128;

    private const string ResourceVersion = "1.0.0";

    /// <summary>
    /// A data reply carries its request's command with the reply bit set, as CC_RSP_UI_INFO_DATA
    /// does CC_IND_UI_INFO_DATA's (and WriteRfData takes 131 for RF_PARA_OPER's).
    /// </summary>
    private static readonly byte ReplyBit = (byte)(RadioEnums.CommandCode.CC_RSP_UI_INFO_DATA ^ RadioEnums.CommandCode.CC_IND_UI_INFO_DATA);

    private static readonly object sync = new object();

    private static RadioStandIn radio;

    private static UdpClient udpListener;

    private readonly Dictionary<byte, Table> tables = new Dictionary<byte, Table>();

    private readonly Dictionary<byte, byte[]> rfTables = new Dictionary<byte, byte[]>();

    private readonly List<StoredFile> files = new List<StoredFile>();

    private StoredFile fileBeingWritten;

    private StoredFile fileBeingRead;

    private RadioStandIn(Model model, OptionalFunction option)
    {
        RadioDataStore codePlug = new ModelCatalog().BuildCodePlug(model, option);
        RadioDataBuilder builder = new RadioDataBuilder();
        int count = 1;
        StoreRecord((byte)RadioEnums.DataId.CPS_DB_ID_PI, builder.ReadDataByTableId((byte)RadioEnums.DataId.CPS_DB_ID_PI, codePlug, 0, ref count));
        StoreRecord((byte)RadioEnums.DataId.CPS_DB_ID_II, builder.ReadDataByTableId((byte)RadioEnums.DataId.CPS_DB_ID_II, codePlug, 0, ref count));
    }

    /// <summary>
    /// The radio both links talk to: a PresetModel01 without option functions until Seed is called.
    /// </summary>
    internal static RadioStandIn Shared
    {
        get
        {
            lock (sync)
            {
                if (radio == null)
                {
                    radio = new RadioStandIn(ModelCatalog.PresetModel01, OptionCatalog.DefaultOption);
                }
                return radio;
            }
        }
    }

    /// <summary>
    /// Puts a fresh radio of the given model and options behind both links: its product info and
    /// identity come from the code plug ModelCatalog builds for them; it holds no other tables.
    /// </summary>
    public static void Seed(Model model, OptionalFunction option)
    {
        lock (sync)
        {
            radio = new RadioStandIn(model, option);
        }
    }

    /// <summary>
    /// Starts answering datagrams sent to the end point, each to its sender; only the first call
    /// starts the listener.
    /// </summary>
    internal static void ListenUdp(IPEndPoint endPoint)
    {
        lock (sync)
        {
            if (udpListener != null)
            {
                return;
            }
            udpListener = new UdpClient(endPoint);
        }
        Thread server = new Thread(ServeUdp);
        server.IsBackground = true;
        server.Start();
    }

    private static void ServeUdp()
    {
        while (true)
        {
            IPEndPoint sender = null;
            byte[] request;
            try
            {
                request = udpListener.Receive(ref sender);
            }
            catch (SocketException)
            {
                continue;
            }
            byte[] reply = Shared.Answer(request);
            udpListener.Send(reply, reply.Length, sender);
        }
    }

    /// <summary>
    /// The one reply frame to a request frame.
    /// </summary>
    internal byte[] Answer(byte[] frame)
    {
        lock (sync)
        {
            if (frame.Length < HeaderLength)
            {
                return CommonResult(RadioEnums.CommandCode.CC_NONE, StatusRefused);
            }
            RadioEnums.CommandCode command = (RadioEnums.CommandCode)frame[4];
            byte[] crcBody = new byte[frame.Length - 4];
            Array.Copy(frame, 4, crcBody, 0, crcBody.Length);
            if (BitConverter.ToUInt16(frame, 0) != FramePrefix
                || BitConverter.ToUInt16(frame, 2) != Checksum.Crc16(crcBody)
                || BitConverter.ToUInt16(frame, 6) + HeaderLength != frame.Length)
            {
                return CommonResult(command, StatusRefused);
            }
            byte[] param = new byte[frame.Length - HeaderLength];
            Array.Copy(frame, HeaderLength, param, 0, param.Length);
            if (frame[5] != 0)
            {
                param = Decrypt(param);
                if (param == null)
                {
                    return CommonResult(command, StatusDecryptFailed);
                }
            }

            switch (command)
            {
                case RadioEnums.CommandCode.CC_IND_SET_WORK_MODE:
                case RadioEnums.CommandCode.CC_IND_DEVICE_REBOOT:
                case RadioEnums.CommandCode.CC_IND_RESTORE_RF_DATA:
                case RadioEnums.CommandCode.CC_IND_RESTORE_FACTORY_DATA:
                    return CommonResult(command, StatusOk);
                case RadioEnums.CommandCode.CC_IND_DB_OPER:
                    return AnswerTable(param);
                case RadioEnums.CommandCode.CC_IND_RF_PARA_OPER:
                    return AnswerRf(param);
                case RadioEnums.CommandCode.CC_IND_UI_INFO_DATA:
                    return BuildFrame((byte)RadioEnums.CommandCode.CC_RSP_UI_INFO_DATA, Encoding.ASCII.GetBytes(ResourceVersion));
                case RadioEnums.CommandCode.CC_IND_SIGNATURE_VERIFY:
                    // Status 0, 3 spare bytes, then the signature: this radio cannot sign, so zeros.
                    return DataReply(command, new byte[4 + SignatureLength]);
                case RadioEnums.CommandCode.CC_IND_READ_FILE:
                    return AnswerReadFile(param);
                case RadioEnums.CommandCode.CC_IND_READ_FILE_BLOCK:
                    return AnswerReadFileBlock(param);
                case RadioEnums.CommandCode.CC_IND_WRITE_FILE:
                    return AnswerWriteFile(param);
                case RadioEnums.CommandCode.CC_IND_WRITE_FILE_BLOCK:
                    return AnswerWriteFileBlock(param);
                default:
                    return CommonResult(command, StatusRefused);
            }
        }
    }

    private byte[] Decrypt(byte[] data)
    {
        AESsvr aes = new AESsvr();
        aes.IV = Convert.FromBase64String(StringLookup.FormatString(778271518));
        using (MD5 md5 = MD5.Create())
        {
            aes.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(Password));
        }
        return aes.Decrypt(data);
    }

    /// <summary>
    /// A table operation: [table id, operation, item count, item size, start index, items].
    /// </summary>
    private byte[] AnswerTable(byte[] param)
    {
        byte tableId = param[0];
        byte operation = param[1];
        ushort total = BitConverter.ToUInt16(param, 2);
        ushort size = BitConverter.ToUInt16(param, 4);
        ushort start = BitConverter.ToUInt16(param, 6);
        Table table;
        tables.TryGetValue(tableId, out table);

        if (operation == (byte)RadioEnums.OptionType.Clear)
        {
            tables.Remove(tableId);
            return TableReply(tableId, operation, 0, 0, 0, new byte[0]);
        }
        // A count and a record write share the operation; a count carries no items.
        if (operation == (byte)RadioEnums.OptionType.QueryCount && total == 0)
        {
            ushort count = (ushort)(table == null ? 0 : table.Items.Count);
            return TableReply(tableId, operation, count, 0, 0, new byte[0]);
        }
        if (operation == ReadItems)
        {
            if (table == null || start >= table.Items.Count)
            {
                return TableReply(tableId, operation, 0, 0, start, new byte[0]);
            }
            int perReply = Math.Max(1, (RadioProgrammer.MaxBufferSize - HeaderLength) / Math.Max(1, table.ItemSize));
            int count = Math.Min(perReply, table.Items.Count - start);
            byte[] data = new byte[count * table.ItemSize];
            for (int i = 0; i < count; i++)
            {
                table.Items[start + i].CopyTo(data, i * table.ItemSize);
            }
            return TableReply(tableId, operation, (ushort)count, (ushort)table.ItemSize, start, data);
        }
        if (operation == RecordWrite)
        {
            byte[] record = new byte[param.Length - HeaderLength];
            Array.Copy(param, HeaderLength, record, 0, record.Length);
            StoreRecord(tableId, record);
            return DataReply(RadioEnums.CommandCode.CC_IND_DB_OPER, new byte[] { tableId, operation, StatusOk, 0 });
        }
        if (operation == ListWrite)
        {
            if (table == null)
            {
                table = new Table();
                tables[tableId] = table;
            }
            table.ItemSize = size;
            for (int i = 0; i < total; i++)
            {
                byte[] item = new byte[size];
                Array.Copy(param, HeaderLength + i * size, item, 0, size);
                if (start + i < table.Items.Count)
                {
                    table.Items[start + i] = item;
                }
                else
                {
                    table.Items.Add(item);
                }
            }
            return DataReply(RadioEnums.CommandCode.CC_IND_DB_OPER, new byte[] { tableId, operation, StatusOk, 0 });
        }
        return CommonResult(RadioEnums.CommandCode.CC_IND_DB_OPER, StatusRefused);
    }

    private void StoreRecord(byte tableId, byte[] record)
    {
        Table table = new Table();
        table.ItemSize = record.Length;
        table.Items.Add(record);
        tables[tableId] = table;
    }

    private static byte[] TableReply(byte tableId, byte operation, ushort total, ushort size, ushort start, byte[] data)
    {
        byte[] payload = new byte[HeaderLength + data.Length];
        payload[0] = tableId;
        payload[1] = operation;
        BitConverter.GetBytes(total).CopyTo(payload, 2);
        BitConverter.GetBytes(size).CopyTo(payload, 4);
        BitConverter.GetBytes(start).CopyTo(payload, 6);
        data.CopyTo(payload, HeaderLength);
        return DataReply(RadioEnums.CommandCode.CC_IND_DB_OPER, payload);
    }

    /// <summary>
    /// An RF parameter operation: [item count, operation, 2, table id, 12-byte items]. RadioProgrammer
    /// reads the reply frame as it comes: the count at byte 8, the items from byte 12.
    /// </summary>
    private byte[] AnswerRf(byte[] param)
    {
        byte tableId = param[3];
        if (param[1] == RfWrite)
        {
            byte[] written = new byte[param.Length];
            param.CopyTo(written, 0);
            rfTables[tableId] = written;
            return DataReply(RadioEnums.CommandCode.CC_IND_RF_PARA_OPER, new byte[] { param[0], param[1], param[2], tableId });
        }
        if (param[1] == RfRead)
        {
            byte[] stored;
            if (!rfTables.TryGetValue(tableId, out stored))
            {
                stored = new byte[] { 0, param[1], param[2], tableId };
            }
            byte[] reply = new byte[stored.Length];
            stored.CopyTo(reply, 0);
            reply[1] = RfRead;
            return DataReply(RadioEnums.CommandCode.CC_IND_RF_PARA_OPER, reply);
        }
        return CommonResult(RadioEnums.CommandCode.CC_IND_RF_PARA_OPER, StatusRefused);
    }

    /// <summary>
    /// Opens a file for reading by its id, its place in the order the files were first written
    /// (from 0), and answers its length (0 for an id it doesn't hold).
    /// </summary>
    private byte[] AnswerReadFile(byte[] param)
    {
        ReadFileModel request = (ReadFileModel)StructConverter.ToStruct(param, typeof(ReadFileModel));
        fileBeingRead = request.ucFileId < files.Count ? files[request.ucFileId] : null;
        RSPReadFile reply = new RSPReadFile();
        reply.ucFileLength = fileBeingRead == null ? 0u : (uint)fileBeingRead.Data.Length;
        return DataReply(RadioEnums.CommandCode.CC_IND_READ_FILE, StructConverter.ToBytes(reply));
    }

    /// <summary>
    /// The block of the open file at the offset, at most FileBlockModel.BlockSize bytes; size 0
    /// past its end.
    /// </summary>
    private byte[] AnswerReadFileBlock(byte[] param)
    {
        DM037_V2.Model.ReadFileBlock request = (DM037_V2.Model.ReadFileBlock)StructConverter.ToStruct(param, typeof(DM037_V2.Model.ReadFileBlock));
        FileBlockModel block = new FileBlockModel();
        block.ucOffset = request.ucOffSet;
        block.ucDataBlock = new byte[0];
        if (fileBeingRead != null && request.ucOffSet < fileBeingRead.Data.Length)
        {
            block.ucBlockSize = (ushort)Math.Min(FileBlockModel.BlockSize, fileBeingRead.Data.Length - request.ucOffSet);
            block.ucDataBlock = new byte[block.ucBlockSize];
            Array.Copy(fileBeingRead.Data, request.ucOffSet, block.ucDataBlock, 0, block.ucBlockSize);
        }
        return DataReply(RadioEnums.CommandCode.CC_IND_READ_FILE_BLOCK, new RadioConfigSerializer().FileBlockBytes(block));
    }

    /// <summary>
    /// Starts a file of the given name and size; a file of the same name is replaced and keeps
    /// its id.
    /// </summary>
    private byte[] AnswerWriteFile(byte[] param)
    {
        WriteFile header = (WriteFile)StructConverter.ToStruct(param, typeof(WriteFile));
        string name = Encoding.UTF8.GetString(header.ucnFileName).TrimEnd('\0');
        StoredFile file = files.Find(f => f.Name == name);
        if (file == null)
        {
            file = new StoredFile();
            file.Name = name;
            files.Add(file);
        }
        file.Data = new byte[header.ucFileSize];
        fileBeingWritten = file;
        return CommonResult(RadioEnums.CommandCode.CC_IND_WRITE_FILE, StatusOk);
    }

    /// <summary>
    /// A block of the file being written: [size, 2 reserved, offset, data].
    /// </summary>
    private byte[] AnswerWriteFileBlock(byte[] param)
    {
        if (fileBeingWritten == null)
        {
            return CommonResult(RadioEnums.CommandCode.CC_IND_WRITE_FILE_BLOCK, StatusRefused);
        }
        ushort size = BitConverter.ToUInt16(param, 0);
        uint offset = BitConverter.ToUInt32(param, 4);
        Array.Copy(param, HeaderLength, fileBeingWritten.Data, offset, size);
        return CommonResult(RadioEnums.CommandCode.CC_IND_WRITE_FILE_BLOCK, StatusOk);
    }

    /// <summary>
    /// The common result: [request command, status, 0, 0] under CC_RSP_COMMON.
    /// </summary>
    private static byte[] CommonResult(RadioEnums.CommandCode command, byte status)
    {
        return BuildFrame((byte)RadioEnums.CommandCode.CC_RSP_COMMON, new byte[] { (byte)command, status, 0, 0 });
    }

    private static byte[] DataReply(RadioEnums.CommandCode command, byte[] payload)
    {
        return BuildFrame((byte)((byte)command | ReplyBit), payload);
    }

    /// <summary>
    /// A plain frame: prefix, CRC-16 over byte 4 to the end, command, 0, payload length, payload.
    /// </summary>
    private static byte[] BuildFrame(byte command, byte[] payload)
    {
        byte[] frame = new byte[HeaderLength + payload.Length];
        BitConverter.GetBytes(FramePrefix).CopyTo(frame, 0);
        frame[4] = command;
        frame[5] = 0;
        BitConverter.GetBytes((ushort)payload.Length).CopyTo(frame, 6);
        payload.CopyTo(frame, HeaderLength);
        byte[] crcBody = new byte[frame.Length - 4];
        Array.Copy(frame, 4, crcBody, 0, crcBody.Length);
        BitConverter.GetBytes(Checksum.Crc16(crcBody)).CopyTo(frame, 2);
        return frame;
    }

    /// <summary>
    /// A table as written: its items of one size (a record table holds one item).
    /// </summary>
    private sealed class Table
    {
        public int ItemSize;

        public List<byte[]> Items = new List<byte[]>();
    }

    private sealed class StoredFile
    {
        public string Name;

        public byte[] Data;
    }
}

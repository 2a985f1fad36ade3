using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using BFDX.IO.USB;
using DM037_V2.Model;
using Xunit;

public class RadioTests : Fixture
{
    /// <summary>The catalog text of a hidden key, as the program shows it.</summary>
    private static string Text(int id)
    {
        return ModelCatalog.LocalizedStrings[StringLookup.FormatString(id)];
    }

    /// <summary>
    /// BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is set, so any worker
    /// handed to the programmer needs it.
    /// </summary>
    private static BackgroundWorker Worker()
    {
        return new BackgroundWorker { WorkerReportsProgress = true };
    }

    private static RadioProgrammer Usb()
    {
        RadioProgrammer programmer = new RadioProgrammer();
        programmer.InitializeAes();
        programmer.SetUsbDevice(new ProUSB());
        // Every programmer starts in USB mode; the UDP pass below switches it off itself.
        programmer.SetUsbMode(true);
        return programmer;
    }

    [Fact]
    public void CodePlugWrittenToTheRadioReadsBackEqualOverUsbAndUdp()
    {
        Model m = ModelCatalog.PresetModel01;
        IPAddress address = ModelCatalog.AnyAddress;
        int port = ModelCatalog.DefaultPort;
        using (Boxes boxes = new Boxes())
        {
            try
            {
                foreach (bool usb in new[] { true, false })
                {
                    // Reseeded on each pass, so the UDP pass starts from the same radio state as
                    // the USB pass and not from what the USB pass wrote.
                    RadioStandIn.Seed(m, OptionCatalog.DefaultOption);
                    RadioProgrammer programmer = Usb();
                    if (!usb)
                    {
                        // These are static, so the finally below must restore them or later tests
                        // would talk to the loopback port.
                        ModelCatalog.AnyAddress = IPAddress.Loopback;
                        ModelCatalog.DefaultPort = UdpPort;
                        programmer.SetUsbMode(false);
                        programmer.InitializeUdp();
                    }
                    RadioDataStore store = Plug(m), back = null;
                    // The collected message-box texts are the failure message, so a refused write
                    // shows why.
                    Assert.True(programmer.ProgramDevice(null, Worker(), default(RadioEnums.ProgramMode), store, "", 2, false), boxes.All);
                    Assert.True(programmer.ReadConfiguration(null, Worker(), ref back, ""), boxes.All);
                    AssertSameTables(store, back, WrittenTables(m));
                }
            }
            finally
            {
                ModelCatalog.AnyAddress = address;
                ModelCatalog.DefaultPort = port;
            }
        }
    }

    [Fact]
    public void RadioIsRestoredFromAFileAndItsRfDataBackedUp()
    {
        Model m = ModelCatalog.PresetModel01;
        string plugFile = Path.GetTempFileName(), rfFile = Path.GetTempFileName();
        using (Boxes boxes = new Boxes())
        {
            try
            {
                RadioStandIn.Seed(m, OptionCatalog.DefaultOption);
                RadioProgrammer programmer = Usb();
                Assert.True(programmer.BackupRfData(null, rfFile), boxes.All);
                IList<DBT_COMMData> rf;
                IList<DBT_RF_DATA_DT> dt;
                GroupFileStore.Load(rfFile, out rf, out dt, true);
                Assert.Equal(29, dt.Count);

                RadioDataStore store = Plug(m), back = null;
                DBT_GS gs = store.GetGeneralSettings();
                // A value off the seed's default, so the read-back proves the file's contents
                // reached the radio.
                gs.usVoxDelayTime = 4321;
                store.SetGeneralSettings(gs);
                GroupFileStore.Save(plugFile, store, null, null);
                Assert.True(programmer.ProgramFromFile(null, Worker(), "", plugFile, 2, false, false, false), boxes.All);
                Assert.True(programmer.ReadConfiguration(null, Worker(), ref back, ""), boxes.All);
                AssertSameTables(store, back, WrittenTables(m));
            }
            finally
            {
                File.Delete(plugFile);
                File.Delete(rfFile);
            }
        }
    }

    [Fact]
    public void RadioRefusesBadFramesUnsignedRadiosAndOtherModels()
    {
        using (Boxes boxes = new Boxes())
        {
            RadioStandIn.Seed(ModelCatalog.PresetModel02, OptionCatalog.DefaultOption);
            RadioProgrammer programmer = Usb();

            // A reply whose CRC doesn't match is refused by the unpacking.
            programmer.GetUsbDevice().Transmit(programmer.BuildCommandFrame(RadioEnums.CommandCode.CC_IND_SET_WORK_MODE, 0, new byte[4]));
            byte[] reply = null;
            programmer.GetUsbDevice().Receive(ref reply);
            // The same args array serves both calls; only the reply bytes change between them.
            object[] args = { null, reply, new byte[4], RadioEnums.CommandCode.CC_IND_CMD_NUM };
            Assert.True((bool)Call(programmer, "TryUnpackFrame", args));
            // XOR with 0xFF always changes the byte, so the CRC can no longer match.
            reply[2] ^= 0xFF;
            Assert.False((bool)Call(programmer, "TryUnpackFrame", args));
            Assert.Equal(Text(778269723), RadioProgrammer.LastError);
            // LastError is static and must be cleared, or the checks below and later tests would
            // see this error.
            RadioProgrammer.LastError = string.Empty;

            // The radio answers the signature request but cannot sign: the licence check refuses.
            Assert.False(programmer.VerifySignature(null));
            Assert.Contains(Text(778269754), boxes.All);

            // A code plug of another model than the radio's is not written.
            Assert.False(programmer.ProgramDevice(null, Worker(), default(RadioEnums.ProgramMode), Plug(ModelCatalog.PresetModel03), "", 2, false));
            Assert.Contains(Text(778271793), boxes.All);

            // Nor one of the radio's model for another band, though its low limit is the radio's.
            RadioDataStore otherBand = Plug(ModelCatalog.PresetModel02);
            DBT_PRODUCT_INFO info = otherBand.GetProductInfo();
            // Only the high limit moves, so the refusal can come from the band alone.
            info.usRfFreqHigh += 10;
            otherBand.SetProductInfo(info);
            Assert.False(programmer.ProgramDevice(null, Worker(), default(RadioEnums.ProgramMode), otherBand, "", 2, false));
            Assert.Contains(Text(778271788), boxes.All);
        }
    }
}

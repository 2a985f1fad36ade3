using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DM037_V2.Model;
using Xunit;

public class SerializationTests : Fixture
{
    [Fact]
    public void TablesAndRecordsParseBackToTheSameBytes()
    {
        RadioProgrammer programmer = new RadioProgrammer();
        foreach (Model m in new[] { ModelCatalog.PresetModel01, ModelCatalog.PresetModel14 })
        {
            RadioDataStore store = Plug(m);
            RadioDataStore back = new RadioDataStore(m);
            // Set before any table is parsed, so back starts with the same features as store.
            back.SetOptionalFeatures(store.GetOptionalFeatures());
            foreach (int id in WrittenTables(m))
            {
                // A counted table goes record by record in the size of record 0; any other as one record.
                bool counted = id > 2 && (m.IsVer250 ? programmer.IsLegacyTable((RadioEnums.ModelDataId)id) : programmer.IsTableSupported(id, m.HightVer, m.HasCluster));
                List<byte[]> records = Table(store, id).Take(counted ? int.MaxValue : 1).ToList();
                // A table with no record 0 has nothing to parse and is skipped.
                if (records[0] != null)
                {
                    // Every record is sized as record 0, so all of a counted table's records must
                    // share one length.
                    Assert.True(programmer.ParseCpsRecords((RadioEnums.DataId)id, back, 0, (ushort)records.Count, (ushort)records[0].Length, records.SelectMany(r => r).ToArray(), m.IsVer250), "table " + id);
                }
            }
            // As ReadConfiguration does after the tables: each zone's channels from its channel ids.
            for (int i = 0; i < back.GetZones().Count; i++)
            {
                DBT_ZONE zone = back.GetZones()[i];
                // Zone channels are not part of the parsed bytes; without this the zone comparison
                // would fail.
                zone.LstChannel = new ZoneManager().GetChannelsById(back, zone.usnChArray);
                // Written back by index, so the change holds even if DBT_ZONE is a value type.
                back.GetZones()[i] = zone;
            }
            AssertSameTables(store, back, WrittenTables(m));
        }

        // A cluster record with values off the defaults.
        CS_DBT_GS gs = new CS_DBT_GS { ucPowerLev = 2, ucCallMode = 1, ucCallerID = 0x01F4A3B2, ulCallId = 32820901, ucGroupDTransTime = 0xBEEF };
        gs.Part1.ucAreaCall = true;
        gs.Part1.ucUrgentCall = true;
        // The key's last byte is set so the round trip covers the far end of the array.
        gs.ucAuthenticationKey[31] = 0x5A;
        byte[] bytes = gs.ToBytes();
        CS_DBT_GS parsed = new CS_DBT_GS();
        Assert.True(parsed.ToModel(bytes));
        Assert.Equal(bytes, parsed.ToBytes());
        Assert.Equal(0x01F4A3B2u, parsed.ucCallerID);
        Assert.True(parsed.Part1.ucUrgentCall && !parsed.Part1.ucWhileCall);
        // A buffer one byte short is refused instead of being partly read.
        Assert.False(parsed.ToModel(new byte[CS_DBT_GS.Size - 1]));
    }

    [Fact]
    public void SavedCodePlugLoadsBackTheSame()
    {
        string path = Path.GetTempFileName();
        IList<DBT_COMMData> rf;
        IList<DBT_RF_DATA_DT> dt;
        try
        {
            using (Boxes boxes = new Boxes())
            {
                Model m = ModelCatalog.PresetModel02;
                RadioDataStore store = Plug(m);
                GroupFileStore.Save(path, store, null, null);
                RadioDataStore back = GroupFileStore.Load(path, out rf, out dt, false);
                // Loading yields the catalog's own model instance, not a copy.
                Assert.Same(m, back.GetRadioModel());
                AssertSameTables(store, back, Enumerable.Range(1, m.MaxCPSID));
                // A good load shows no message box at all.
                Assert.Empty(boxes.Texts);

                File.WriteAllText(path, "not a code plug");
                Assert.Null(GroupFileStore.Load(path, out rf, out dt, false));
                Assert.Contains(ModelCatalog.LocalizedStrings["ERROR"], boxes.All);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}

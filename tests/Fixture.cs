using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DM037_V2.Model;
using Xunit;

// WinForms and the program's static state (catalog, presets, the stand-in radio) take one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared setup: the language catalog is loaded once (MainForm and MainForm2 read it in their
/// static fields), modal boxes are answered from the test, and stores are compared table by table.
/// </summary>
public abstract class Fixture
{
    protected static readonly string Catalog = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Fixture).Assembly.CodeBase).LocalPath), "CattedFile", "English.json");
    protected static readonly ModelCatalog Models = new ModelCatalog();
    protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// A free port for the stand-in radio's UDP link (it listens on the first port it is given).
    /// </summary>
    protected static readonly int UdpPort;

    static Fixture()
    {
        TranslationLoader.LoadTextEntries(Catalog, true);
        using (System.Net.Sockets.UdpClient probe = new System.Net.Sockets.UdpClient(0))
        {
            UdpPort = ((System.Net.IPEndPoint)probe.Client.LocalEndPoint).Port;
        }
        // MainForm starts the UDP link when the IfUSB setting is off: as App.config does, at this
        // machine, where the stand-in answers, on the radio tests' port.
        DM037_V2.Properties.Settings.Default.UDPIP = "127.0.0.1";
        DM037_V2.Properties.Settings.Default.UDPPORT = UdpPort;
    }

    protected static object Field(object o, string name)
    {
        return o.GetType().GetField(name, Any).GetValue(o);
    }

    protected static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }

    protected static IEnumerable<Control> All(Control c)
    {
        foreach (Control x in c.Controls)
        {
            yield return x;
            foreach (Control y in All(x))
            {
                yield return y;
            }
        }
    }

    /// <summary>
    /// The stand-in's model codes are 24-character placeholders, so ModelCatalog.FindModelByData (7
    /// characters of the product info + fix(778195395)) finds no model. While this is held every
    /// catalog model has a distinct code of the real form; Dispose puts the originals back.
    /// </summary>
    protected sealed class RealModelCodes : IDisposable
    {
        private readonly Dictionary<Model, string> codes = new Dictionary<Model, string>();
        private readonly PropertyInfo code = typeof(Model).GetProperty("ModelCode");

        public RealModelCodes()
        {
            foreach (Model m in Models.GetAllModels())
            {
                codes[m] = m.ModelCode;
                code.SetValue(m, "DM0" + codes.Count.ToString("00") + "AB" + StringLookup.fix(778195395));
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<Model, string> c in codes)
            {
                code.SetValue(c.Key, c.Value);
            }
        }
    }

    /// <summary>
    /// While held, a timer on the test's thread answers every modal form the flow opens: answer
    /// gets the first look at it (true: handled); any other is closed with OK and its text kept.
    /// </summary>
    protected sealed class Boxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Boxes(Func<Form, bool> answer = null)
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (answer != null && answer(f))
                    {
                        continue;
                    }
                    Texts.Add(string.Join("/", f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string) && !x.IsStatic).Select(x => (string)x.GetValue(f))));
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            timer.Start();
        }

        public string All
        {
            get { return string.Join(" | ", Texts); }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>The default code plug of a model, its alternate keys cut as CutAlternateKeys says.</summary>
    protected static RadioDataStore Plug(Model model)
    {
        RadioDataStore store = Models.BuildCodePlug(model, OptionCatalog.DefaultOption);
        CutAlternateKeys(store);
        return store;
    }

    /// <summary>
    /// A new alternate key holds 10 hex digits + the hidden fix(778209611), which the placeholder
    /// makes 17 bytes where the type-5 layout keeps 6: the value is cut to those 6, so that the
    /// key table can round-trip.
    /// </summary>
    protected static void CutAlternateKeys(RadioDataStore store)
    {
        IList<DBT_DMR_ENCRYPT_KEY_T> keys = store.GetDmrEncryptKeyAlternates();
        for (int i = 0; i < keys.Count; i++)
        {
            DBT_DMR_ENCRYPT_KEY_T key = keys[i];
            key.ucKeyValue = key.ucKeyValue.Take(6).ToArray();
            keys[i] = key;
        }
    }

    /// <summary>The records of one table as RadioDataBuilder serializes them (null: no table).</summary>
    protected static List<byte[]> Table(RadioDataStore store, int id)
    {
        RadioDataBuilder builder = new RadioDataBuilder();
        int count = 1;
        byte[] first = builder.ReadDataByTableId((byte)id, store, 0, ref count);
        List<byte[]> records = new List<byte[]> { first };
        for (int k = 1; first != null && k < count; k++)
        {
            int c = count;
            records.Add(builder.ReadDataByTableId((byte)id, store, k, ref c));
        }
        return records;
    }

    /// <summary>
    /// The tables the write path sends (as WriteTables / WriteTablesV250 choose them) and the two
    /// the radio holds of its own (product info, identity).
    /// </summary>
    protected static IEnumerable<int> WrittenTables(Model m)
    {
        RadioProgrammer p = new RadioProgrammer();
        return new[] { 1, 2 }.Concat(Enumerable.Range(5, m.MaxCPSID - 4).Where(i => m.IsVer250 ? p.IsValidCpsId(i) : p.IsTableWritable(i, m.HightVer, m.IsR7F, m.HasCluster)));
    }

    /// <summary>
    /// Asserts that both stores serialize each table to the same bytes. Both are serialized in the
    /// same second, as the general settings carry the clock.
    /// </summary>
    protected static void AssertSameTables(RadioDataStore expected, RadioDataStore actual, IEnumerable<int> tables)
    {
        foreach (int id in tables)
        {
            List<byte[]> a, b;
            int second;
            do
            {
                second = DateTime.Now.Second;
                a = Table(expected, id);
                b = Table(actual, id);
            }
            while (DateTime.Now.Second != second);
            Assert.True(a.Count == b.Count && a.Zip(b, (x, y) => x == null ? y == null : y != null && x.SequenceEqual(y)).All(e => e), "table " + id + " differs");
        }
    }
}

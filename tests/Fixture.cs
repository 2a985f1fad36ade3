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

    /// <summary>The default code plug of a model.</summary>
    protected static RadioDataStore Plug(Model model)
    {
        return Models.BuildCodePlug(model, OptionCatalog.DefaultOption);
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

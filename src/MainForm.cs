using JALBETIX.IO.USB;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    private readonly ModelCatalog modelCatalog;
    private RadioProgrammer radioProgrammer;
    private ProUSB usb;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    private ToolStripButton toolStripButton3;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolStripButton4;
    private ToolStripButton toolStripButton5;
    private ToolStripButton toolStripButton6;
    private MenuStrip menuStrip;
    private ToolStripMenuItem menuItem1;
    private ToolStripMenuItem menuItem2;
    private ToolStripMenuItem menuItem3;
    private ToolStripMenuItem menuItem4;
    private ToolStripMenuItem menuItem5;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem menuItem6;
    private ToolStripMenuItem menuItem7;
    private ToolStripMenuItem menuItem8;
    private ToolStripMenuItem menuItem9;
    private ToolStripMenuItem menuItem10;
    private ToolStripMenuItem menuItem11;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripMenuItem menuItem15;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem menuItem22;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel1;
    private ToolStripStatusLabel statusLabel2;
    private ToolStripStatusLabel statusLabel3;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;
    private ToolStripMenuItem menuItem34;
    private ToolStripMenuItem menuItem35;
    private ToolStripMenuItem menuItem36;
    private ToolStripMenuItem menuItem37;
    private ToolStripMenuItem menuItem38;
    private ImageList imageList;
    private ToolStripMenuItem menuItem39;
    private ToolStripMenuItem menuItem40;
    public MainForm()
    {
        // Must come before InitializeComponent so that anything set up there can already see the
        // catalog and programmer.
        InitializeFields(ref this.modelCatalog, ref this.radioProgrammer);
        this.InitializeComponent();
    }
    private void RefreshView() => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "fT\"V>gtgiE", (object) this);
    private void RefreshStatus() => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "R_7A/gtgiE", (object) this);
    /// <summary>
    /// Each handler forwards the form, the sender and the event args to the runner under its own
    /// key. Keep the argument order unchanged, because the runner receives them positionally.
    /// </summary>
    private void OnCommand1(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "QIX^DgtgiE", (object) this, sender, (object) e);
    private void OnCommand2(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "bf/;jgtgiE", (object) this, sender, (object) e);
    private void OnCommand3(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "8b:ZjgtgiE", (object) this, sender, (object) e);
    private void OnCommand4(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), ",59gGgtgiE", (object) this, sender, (object) e);
    private void OnCommand5(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "!pnXqgtgiE", (object) this, sender, (object) e);
    private void OnCommand6(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "/E,=;gtgiE", (object) this, sender, (object) e);
    private void UpdateMenus() => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "e?dl`gtgiE", (object) this);
    private void OnCommand7(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "4Q>)LgtgiE", (object) this, sender, (object) e);
    private void OnCommand8(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "?fg\"rgtgiE", (object) this, sender, (object) e);
    private void OnCommand9(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "hWNVIgtgiE", (object) this, sender, (object) e);
    private void OnCommand10(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "rL)BogtgiE", (object) this, sender, (object) e);
    private void OnCommand11(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "][,<dgtgiE", (object) this, sender, (object) e);
    private void OnCommand12(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "%f4o6gtgiE", (object) this, sender, (object) e);
    private void OnCommand13(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "hY#UWgtgiE", (object) this, sender, (object) e);
    private void OnCommand14(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), ",3[b8gtgiE", (object) this, sender, (object) e);
    private void OnCommand15(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), ")XlD7gtgiE", (object) this, sender, (object) e);
    private void OnCommand16(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "I,N`5gtgiE", (object) this, sender, (object) e);
    private void OnCommand17(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "qrQPdgtgiE", (object) this, sender, (object) e);
    private void OnCommand18(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "?KBhpgtgiE", (object) this, sender, (object) e);
    private void OnCommand19(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "lK?mUgtgiE", (object) this, sender, (object) e);
    private void OnCommand20(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "Kp^TKgtgiE", (object) this, sender, (object) e);
    private void OnCommand21(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "'>W>VgtgiE", (object) this, sender, (object) e);
    private void OnCommand22(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "r:/LqgtgiE", (object) this, sender, (object) e);
    private void OnCommand23(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "&bXl4gtgiE", (object) this, sender, (object) e);
    private void OnCommand24(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "<p\\PpgtgiE", (object) this, sender, (object) e);
    private void OnCommand25(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "#k$F$gtgiE", (object) this, sender, (object) e);
    private void OnCommand26(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "'][p%gtgiE", (object) this, sender, (object) e);
    private void OnCommand27(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "KB:hAgtgiE", (object) this, sender, (object) e);
    private void OnCommand28(object sender, EventArgs e) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "!p&(igtgiE", (object) this, sender, (object) e);
    /// <summary>
    /// Disposal is also handed to the runner, so releasing components and the USB handle happens
    /// there, not in this class.
    /// </summary>
    protected override void Dispose(bool disposing) => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "lK6gTgtgiE", (object) this, (object) disposing);
    private void ApplyTexts() => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "dTkM\\gtgiE", (object) this);
    /// <summary>
    /// Runs the packaged step that fills the catalog and programmer. A readonly field can be passed
    /// by ref only from a constructor, which is why this is static and called before
    /// InitializeComponent.
    /// </summary>
    private static void InitializeFields(ref ModelCatalog catalog, ref RadioProgrammer programmer)
    {
        // The runner receives the values boxed in an array. Whatever it stores back into slots 0
        // and 1 becomes the new field value.
        object[] objArray = new object[2]
        {
      (object) catalog,
      (object) programmer
        };
        // The copy-back sits in finally, so the refs are reassigned even when the run throws. They
        // then hold whatever the array contained at that point, which may be the values passed in.
        // Slot contents other than the expected types throw InvalidCastException here.
        try
        {
            ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "JX>*FgtgiE", objArray);
        }
        finally
        {
            catalog = (ModelCatalog)objArray[0];
            programmer = (RadioProgrammer)objArray[1];
        }
    }
    private void InitializeComponent() => ResourceLoader.GetRunner().Run(ResourceLoader.GetStream(), "BpRK-gtgiE", (object) this);
}
/// <summary>
/// Holds a single int and converts other numeric kinds into it. Narrowing casts here are unchecked,
/// so most out-of-range values wrap silently instead of throwing.
/// </summary>
internal sealed class IntegerVariant : ValueHolder
{
    private int value;

    public int GetValue() => this.value;

    public void SetValue(int a) => this.value = a;

    public override object ToObject() => (object)this.GetValue();

    /// <summary>
    /// Explicit casts wrap at 32 bits. A long of 4294967301 (2^32 + 5) becomes 5, and a uint of
    /// 4294967295 becomes -1.
    /// </summary>
    public override void SetValue(object a)
    {
        switch (a)
        {
            case long _:
                this.SetValue((int) (long) a);
                break;
            case ushort _:
                this.SetValue((int) (ushort) a);
                break;
            case uint _:
                this.SetValue((int) (uint) a);
                break;
            case ulong _:
                this.SetValue((int) (ulong) a);
                break;
            // Float and double casts truncate toward zero, so 2.9 gives 2 and -2.9 gives -2.
            // Convert.ToInt32 would round to even instead and throw on overflow.
            case float _:
                this.SetValue((int) (float) a);
                break;
            case double _:
                this.SetValue((int) (double) a);
                break;
            // Any other kind goes through Convert.ToInt32. A null becomes 0, a decimal is rounded
            // to even, a string is parsed, and values out of range raise OverflowException rather
            // than wrapping.
            default:
                this.SetValue(Convert.ToInt32(a));
                break;
        }
    }

    /// <summary>
    /// The copy carries both the value and the tag, so it is independent of this instance.
    /// </summary>
    public override ValueHolder Clone()
    {
        IntegerVariant copy = new IntegerVariant();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    public override StateKind GetKind() => StateKind.Integer;

    /// <summary>
    /// Unlike Clone, this overwrites this instance in place and returns it.
    /// </summary>
    public override ValueHolder Merge(ValueHolder a)
    {
        // The tag is copied before the kind is checked. If the switch throws, this holder keeps
        // the new tag alongside its old value.
        this.SetTag(a.GetTag());
        switch (a.GetKind())
        {
            case StateKind.Bool:
                // true becomes 1 and false becomes 0.
                this.SetValue((int) Convert.ToByte(((BoolHolder) a).GetValue()));
                break;
            case StateKind.Long:
                this.SetValue((int) ((LongHolder) a).GetValue());
                break;
            case StateKind.UInt:
                this.SetValue((int) ((UIntHolder) a).GetValue());
                break;
            case StateKind.Integer:
                this.SetValue(((IntegerVariant) a).GetValue());
                break;
            case StateKind.Short:
                this.SetValue((int) ((ShortHolder) a).GetValue());
                break;
            case StateKind.UShort:
                this.SetValue((int) ((UShortHolder) a).GetValue());
                break;
            // This path goes through Convert, so a ulong above int.MaxValue throws
            // OverflowException. By contrast, the ULong case in SetValue(object) wraps.
            case StateKind.ULong:
                this.SetValue(Convert.ToInt32(((ULongHolder) a).GetValue()));
                break;
            // A null held object becomes 0. Objects that are not convertible make Convert throw.
            case StateKind.Object:
                this.SetValue(Convert.ToInt32((object) ((ObjectHolder) a).GetValue()));
                break;
            // A char becomes its UTF-16 code, so 'A' gives 65.
            case StateKind.Char:
                this.SetValue(Convert.ToInt32(((CharHolder) a).GetValue()));
                break;
            case StateKind.IntPtr:
                this.SetValue((int) ((IntPtrHolder) a).GetValue());
                break;
            // The value is narrowed to uint first, so values from 2^31 to 2^32-1 then wrap to
            // negative ints.
            case StateKind.UIntPtr:
                this.SetValue((int) (uint) ((UIntPtrHolder) a).GetValue());
                break;
            case StateKind.Float:
                this.SetValue((int) ((FloatHolder) a).GetValue());
                break;
            case StateKind.Double:
                this.SetValue((int) ((DoubleHolder) a).GetValue());
                break;
            case StateKind.SByte:
                this.SetValue((int) ((SByteHolder) a).GetValue());
                break;
            case StateKind.Byte:
                this.SetValue((int) ((ByteHolder) a).GetValue());
                break;
            // Kinds without a listed conversion are rejected. The tag has already been replaced by
            // this point.
            default:
                throw new ArgumentOutOfRangeException();
        }
        return (ValueHolder) this;
    }
}

// Stand-in for the protector's value types: the base classes, kinds and marker types that the
// program's support files (field.cs, StateMachines.cs, IntegerVariant in MainForm.cs,
// SessionInfo.cs, DeviceSettings.cs, TypeMaskHelper.cs and SystemSettings) derive from or name.
// Only the members those files use or override are here.

using System;

internal abstract class ValueHolder
{
    private object tag;

    public object GetTag()
    {
        return tag;
    }

    public void SetTag(object value)
    {
        tag = value;
    }

    public abstract StateKind GetKind();

    public abstract ValueHolder Clone();

    public virtual object ToObject()
    {
        return null;
    }

    public virtual void SetValue(object value)
    {
        throw new NotSupportedException();
    }

    public virtual ValueHolder Merge(ValueHolder other)
    {
        return CopyFrom(other);
    }

    public virtual ValueHolder CopyFrom(ValueHolder other)
    {
        throw new NotSupportedException();
    }
}

internal abstract class StateBase : ValueHolder
{
}

internal enum StateKind
{
    Bool,
    Byte,
    SByte,
    Char,
    Short,
    UShort,
    Integer,
    UInt,
    Long,
    ULong,
    Float,
    Double,
    IntPtr,
    UIntPtr,
    Object,
    Field
}

internal abstract class ValueHolder<T> : ValueHolder
{
    public T GetValue()
    {
        return default(T);
    }

    public override ValueHolder Clone()
    {
        ValueHolder<T> copy = (ValueHolder<T>)MemberwiseClone();
        return copy;
    }
}

internal sealed class BoolHolder : ValueHolder<bool> { public override StateKind GetKind() { return StateKind.Bool; } }
internal sealed class ByteHolder : ValueHolder<byte> { public override StateKind GetKind() { return StateKind.Byte; } }
internal sealed class SByteHolder : ValueHolder<sbyte> { public override StateKind GetKind() { return StateKind.SByte; } }
internal sealed class CharHolder : ValueHolder<char> { public override StateKind GetKind() { return StateKind.Char; } }
internal sealed class ShortHolder : ValueHolder<short> { public override StateKind GetKind() { return StateKind.Short; } }
internal sealed class UShortHolder : ValueHolder<ushort> { public override StateKind GetKind() { return StateKind.UShort; } }
internal sealed class UIntHolder : ValueHolder<uint> { public override StateKind GetKind() { return StateKind.UInt; } }
internal sealed class LongHolder : ValueHolder<long> { public override StateKind GetKind() { return StateKind.Long; } }
internal sealed class ULongHolder : ValueHolder<ulong> { public override StateKind GetKind() { return StateKind.ULong; } }
internal sealed class FloatHolder : ValueHolder<float> { public override StateKind GetKind() { return StateKind.Float; } }
internal sealed class DoubleHolder : ValueHolder<double> { public override StateKind GetKind() { return StateKind.Double; } }
internal sealed class IntPtrHolder : ValueHolder<IntPtr> { public override StateKind GetKind() { return StateKind.IntPtr; } }
internal sealed class UIntPtrHolder : ValueHolder<UIntPtr> { public override StateKind GetKind() { return StateKind.UIntPtr; } }
internal sealed class ObjectHolder : ValueHolder<object> { public override StateKind GetKind() { return StateKind.Object; } }

internal interface IAwaitable<T> { }
internal interface IAwaiter<T> { }
internal interface IStateMachine { }
internal interface ICompletion { }
internal interface IAsyncStateMachine { }

internal sealed class CounterHolder { }
internal sealed class KeySlot { }
internal sealed class ContextData { }

internal abstract class DisplayMode
{
    public abstract ItemKind GetItemKind();
}

internal enum ItemKind
{
    ControlTable
}

internal enum MaskType
{
}

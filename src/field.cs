/*
 * Stores an object value alongside a reflected FieldInfo as a state of kind Field, and supports
 * copying from another Field holder or cloning.
 */
using System;
using System.Reflection;

internal sealed class field : StateBase
{
    private Object val;
    private FieldInfo field1;
    public Object GetValue() { return val; }
    public void SetValue(Object value) { val = value; }
    public FieldInfo GetField() { return field1; }
    public void SetField(FieldInfo value) { field1 = value; }
    [global::System.Runtime.CompilerServices.SpecialName]
    public override StateKind GetKind()
    {
        return StateKind.Field;
    }
    /// <summary>
    /// Sets the tag first, then the value and field; a source of any other kind throws
    /// ArgumentOutOfRangeException, but this holder's tag has already been overwritten.
    /// </summary>
    public override ValueHolder CopyFrom(ValueHolder context)
    {
        SetTag(context.GetTag());
        switch (context.GetKind())
        {
            case StateKind.Field:
                SetValue(((field)context).GetValue());
                SetField(((field)context).GetField());
                break;
            default:
                {
                    throw new ArgumentOutOfRangeException();
                }
        }
        return this;
    }
    /// <summary>
    /// The new holder shares this one's value and FieldInfo references.
    /// </summary>
    public override ValueHolder Clone()
    {
        field wrapper = new field();
        wrapper.SetValue(val);
        wrapper.SetField(field1);
        wrapper.SetTag(GetTag());
        return wrapper;
    }
}

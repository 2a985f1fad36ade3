/*
 * Provides a helper that keeps only the top byte of an id as a MaskType, and a slot that stores a
 * CallbackHandler together with an object state, both set and cleared as a pair.
 */
using System.Windows.Forms;

internal static class TypeMaskHelper
{
    /// <summary>
    /// Masking with 0xFF000000 zeroes the lower three bytes, so 0x12345678 becomes 0x12000000. The
    /// unchecked cast is needed because that constant exceeds int.MaxValue.
    /// </summary>
    public static MaskType ExtractHighByte(int sourceId)
    {
        //获取对象大类数字
        int temp2 = sourceId & unchecked((int)0xFF000000);

        return (MaskType)(temp2);
    }
}

//外设对话框配置辅助类
internal sealed class CallbackSlot
{
    //外设指针
    private CallbackHandler callback;
    //外设空间
    private object state;

    internal CallbackHandler GetCallback()
    {
        return callback;
    }

    public object GetState()
    {
        return state;
    }

    public void Clear()
    {
        // Resets both the handler and its state together, so GetCallback and GetState then return
        // default values.
        this.callback = default(CallbackHandler);
        this.state = null;
    }

    public void SetCallback(CallbackHandler handler, object value)
    {
        this.callback = handler;
        this.state = value;
    }
}

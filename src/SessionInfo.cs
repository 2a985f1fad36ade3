/// <summary>
/// Holds a context object, an integer mode and a display mode for one session through plain get/set
/// pairs, with no validation or link between the three values.
/// </summary>
internal sealed class SessionInfo
{
    private ContextData context;
    private int mode;
    private DisplayMode display;

    public ContextData GetContext()
    {
        return this.context;
    }

    public void SetContext(ContextData value)
    {
        this.context = value;
    }

    public int GetMode()
    {
        return this.mode;
    }

    public void SetMode(int value)
    {
        this.mode = value;
    }

    public DisplayMode GetDisplay()
    {
        return this.display;
    }

    public void SetDisplay(DisplayMode value)
    {
        this.display = value;
    }
}

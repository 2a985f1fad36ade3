/*
 * Holds plain settings for a display entry of kind ControlTable: two flags, a title, two single
 * SessionInfo values and two SessionInfo arrays, each kept in a private field with no checks on
 * set.
 */
#region Other classes

internal sealed class DeviceSettings : DisplayMode
{

    #region Data members

    private bool bCnt;
    private bool bDsp;
    private SessionInfo vkDsp;
    private string sDsp;
    private SessionInfo[] avkCnt;
    private SessionInfo[] avkDsp;
    private SessionInfo vkVlm;

    #endregion Data members

    #region Properties

    public bool IsEnabled
    {
        get { return bCnt; }
        set { bCnt = value; }
    }
    public bool IsSelected
    {
        get { return bDsp; }
        set { bDsp = value; }
    }
    public SessionInfo PrimaryItem
    {
        get { return vkDsp; }
        set { vkDsp = value; }
    }
    public string Title
    {
        get { return sDsp; }
        set { sDsp = value; }
    }
    /// <summary>
    /// The arrays are stored and returned by reference, so a change made through one reference
    /// shows in the other.
    /// </summary>
    public SessionInfo[] Items
    {
        get { return avkCnt; }
        set { avkCnt = value; }
    }
    public SessionInfo[] SecondaryItems
    {
        get { return avkDsp; }
        set { avkDsp = value; }
    }
    public SessionInfo DefaultItem
    {
        get { return vkVlm; }
        set { vkVlm = value; }
    }

    #endregion Properties

    #region Public methods

    /// <summary>
    /// The kind is fixed and does not depend on any property value.
    /// </summary>
    public override ItemKind GetItemKind()
    {
        return ItemKind.ControlTable;
    }

    #endregion Public methods

}

#endregion

using DM037_V2.Model;

/// <summary>
/// Makes a new DMR key for one of the three key tables, through EncryptionManager: table 5 is the
/// alternates, table 6 the extras and any other table (0) the primary entries, as the channels'
/// encrypt types pick them. The key is not added to its table; the caller does that.
/// </summary>
public sealed class KeyFactory
{
    private readonly EncryptionManager encryptionManager = new EncryptionManager();

    public DBT_DMR_ENCRYPT_KEY_T CreateKey(RadioDataStore data, int keyTable)
    {
        if (keyTable == 5)
        {
            return encryptionManager.CreateKeySecondary(data);
        }

        if (keyTable == 6)
        {
            return encryptionManager.CreateKeyTertiary(data);
        }

        return encryptionManager.CreateKey(data);
    }

    /// <summary>
    /// The first key of a table in a new code plug; made the same way as CreateKey.
    /// </summary>
    public DBT_DMR_ENCRYPT_KEY_T CreateKeyEntry(RadioDataStore data, int keyTable)
    {
        return CreateKey(data, keyTable);
    }
}

using DM037_V2.Model;

/// <summary>
/// Ids and names for new DCGs, the name check and the deletion.
/// </summary>
public sealed class DcgHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id below Limits.MaxDcgCount that no DCG uses. When every id is in use the result
    /// stays 0.
    /// </summary>
    public byte getId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetDcgs(), dcg => dcg.ucDcgId, Limits.MaxDcgCount);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no DCG has. When every
    /// candidate is taken, the last one tried is returned.
    /// </summary>
    public string getName(RadioDataStore dataStore)
    {
        // 0xFF excludes no DCG, so every existing name counts.
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_DCG"], Limits.MaxDcgCount, name => IsNameTaken(name, 0xFF, dataStore));
    }

    /// <summary>
    /// True when a DCG other than the one with this id already has the name, so a DCG may keep
    /// its own name.
    /// </summary>
    public bool IsNameTaken(string name, byte id, RadioDataStore dataStore)
    {
        foreach (DBT_DCG dcg in dataStore.GetDcgs())
        {
            if (modelCatalog.DecodeUnicodeString(dcg.strName) == name && dcg.ucDcgId != id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Deletes the first DCG with this id. No other table refers to a DCG.
    /// </summary>
    public void Delete(byte id, RadioDataStore dataStore)
    {
        for (int index = 0; index < dataStore.GetDcgs().Count; index++)
        {
            if (dataStore.GetDcgs()[index].ucDcgId == id)
            {
                dataStore.GetDcgs().RemoveAt(index);
                break;
            }
        }
    }
}

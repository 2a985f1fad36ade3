using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Id for a new five-tone code sequence.
/// </summary>
public sealed class FiveToneSeqHelper
{
    /// <summary>
    /// The lowest id that no code sequence uses; 255 marks an empty entry and is not given out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneCodeSequences(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id for a new five-tone code telegram.
/// </summary>
public sealed class FiveToneTelegramHelper
{
    /// <summary>
    /// The lowest id that no code telegram uses; 255 marks an empty entry and is not given out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneCodeTelegrams(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id for a new five-tone decode definition.
/// </summary>
public sealed class FiveToneDecodeHelper
{
    /// <summary>
    /// The lowest id that no decode definition uses; 255 marks an empty entry and is not given
    /// out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneDecodeDefs(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id for a new five-tone automatic acknowledge.
/// </summary>
public sealed class FiveToneAckHelper
{
    /// <summary>
    /// The lowest id that no automatic acknowledge uses; 255 marks an empty entry and is not given
    /// out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneAutoAcks(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id for a new five-tone system.
/// </summary>
public sealed class FiveToneSysHelper
{
    /// <summary>
    /// The lowest id that no five-tone system uses; 255 marks an empty entry and is not given out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneSystems(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id for a new five-tone property.
/// </summary>
public sealed class FiveTonePropertyHelper
{
    /// <summary>
    /// The lowest id that no five-tone property uses; 255 marks an empty entry and is not given
    /// out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneProperties(), item => item.ucParaId, byte.MaxValue);
    }
}

/// <summary>
/// Id, sort id and name for a new five-tone contact.
/// </summary>
public sealed class FiveToneContactHelper
{
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    /// <summary>
    /// The lowest id that no five-tone contact uses; 255 marks an empty entry and is not given
    /// out.
    /// </summary>
    public byte GetId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneContacts(), item => item.ucParaId, byte.MaxValue);
    }

    /// <summary>
    /// The lowest sort id that no five-tone contact uses.
    /// </summary>
    public byte GetSortId(RadioDataStore dataStore)
    {
        return (byte)FreeIdSearch.LowestFreeId(dataStore.GetFiveToneContacts(), item => item.ucSortId, byte.MaxValue);
    }

    /// <summary>
    /// The localized prefix plus the first number from 1 whose name no five-tone contact has.
    /// </summary>
    public string GetName(RadioDataStore dataStore)
    {
        return FreeIdSearch.FirstFreeName(ModelCatalog.LocalizedStrings["STR_5TONE_CONTACT"], byte.MaxValue,
            name => dataStore.GetFiveToneContacts().Any(item => modelCatalog.DecodeUnicodeString(item.strName) == name));
    }
}

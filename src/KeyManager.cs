/*
 * Manages the three encryption key lists of a RadioDataStore, reached through
 * GetCsDmrEncryptKeyEntries, GetCsDmrArc4Keys and GetCsDmrAesKeys, along with the general
 * settings' encrypt flag and key id. Each list gets the same operations: find a free id, code and
 * alias; build a new key with a random value; remove, replace or reset a key found by its ucKeyId;
 * and test whether an id, code or alias exists. The Create methods only build a key and never add
 * it to a list, so the Find helpers keep returning the same free values until the caller adds it.
 * The store is the only shared state: every method reads it fresh and writes back through a list
 * indexer or SetCsGeneralSettings, while the ModelCatalog field supplies random text, hex parsing
 * and the byte encoding of aliases and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;
using System.Windows.Forms;

public sealed class KeyManager
{
    /// <summary>
    /// Helper used for random text, hex parsing and the encoding and decoding of aliases and
    /// values; the localized alias prefix comes from the static ModelCatalog.LocalizedStrings, not
    /// from this instance.
    /// </summary>
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    public KeyManager()
    {
    }

    /// <summary>
    /// 总加密开关
    /// </summary>
    /// <param name="store"></param>
    /// <param name="enabled"></param>
    public void SetEncryptEnabled(RadioDataStore store, bool enabled)
    {
        // Only ubEncrypt is altered; the key id and encrypt type read here go back unchanged, and
        // the change reaches the store only through the SetCsGeneralSettings call below.
        CS_DBT_GS gs = store.GetCsGeneralSettings();
        gs.Part5.ubEncrypt = enabled;
        store.SetCsGeneralSettings(gs);
    }

    /// <summary>
    /// 自动生成TEA秘钥ID
    /// </summary>
    /// <param name="store"></param>
    public byte FindFreeDmrKeyId(RadioDataStore store)
    {
        // 0xFF is what the caller gets when every id from 0 to Limits.MaxKeyCount - 1 is already
        // taken. Callers must check for it before storing the key.
        byte keyId = 0xFF;
        // The lowest unused id is returned, so gaps left by removed keys are reused first: with
        // ids 0, 1 and 3 taken, the loop stops at 2.
        for (int index = 0; index < Limits.MaxKeyCount; index++)
        {
            // The store is scanned again for every candidate id, so the cost grows with
            // Limits.MaxKeyCount times the number of keys.
            IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T> matches = (from X in store.GetCsDmrEncryptKeyEntries()
                                                             where X.ucKeyId == index
                                                             select X).Cast<CS_DBT_DMR_ENCRYPT_KEY_T>();
            if (matches.Count() <= 0)
            {
                keyId = (byte)index;
                break;
            }
        }
        return keyId;
    }

    /// <summary>
    /// 自动生成TEA密钥名称
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public string FindFreeDmrAlias(RadioDataStore store)
    {
        // Candidate aliases are numbered from 1, so i = 0 gives the localized prefix plus separator
        // plus "1". If every candidate up to Limits.MaxKeyCount is taken, the last candidate built
        // is returned.
        string alias = string.Empty;
        // i counts attempts, and the loop ends at the first candidate alias that no existing entry
        // carries.
        int i = 0;
        while (i < Limits.MaxKeyCount)
        {
            bool found = false;
            // With entries whose aliases decode to the candidates for 1 and 2, the loop builds the
            // candidate for 3, finds no match and stops there.
            alias = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T item in store.GetCsDmrEncryptKeyEntries())
            {
                // Stored aliases are decoded before comparing, so a key renamed by hand to a
                // matching text also blocks that number.
                if (modelCatalog.DecodeUnicodeString(item.ucKeyAlias) == alias)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
            i++;
        }
        return alias;
    }

    /// <summary>
    /// 创建TEA密钥
    /// </summary>
    /// <returns></returns>
    public CS_DBT_DMR_ENCRYPT_KEY_T CreateDmrKey(RadioDataStore store)
    {
        // Nothing is reserved here, because the returned key is not added to the list. Two calls
        // made before the first key is stored return the same id and alias.
        CS_DBT_DMR_ENCRYPT_KEY_T key = new CS_DBT_DMR_ENCRYPT_KEY_T(0, null, null);
        key.ucKeyId = FindFreeDmrKeyId(store);
        // For this key type the code simply mirrors the id, while the ARC4 and AES keys search for
        // their own codes from 1; an id of 0xFF is copied into the code unchanged.
        key.ucKeyCode = key.ucKeyId;
        // The value is 10 random letters written as ASCII into an 11-byte field by
        // EncodeAsciiPadded.
        key.ucKeyValue = modelCatalog.EncodeAsciiPadded(modelCatalog.GenerateRandomLetters(10), 11);
        // The alias is encoded into a 34-byte field, the same size the ARC4 and AES creators use.
        key.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(FindFreeDmrAlias(store), 34);
        key.ucReserve = new byte[2];
        key.ifHide = false;
        return key;
    }

    /// <summary>
    /// 删除Tea秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void RemoveDmrKey(RadioDataStore store, byte keyId)
    {
        // The list is fetched again on every pass, and the method returns right after RemoveAt, so
        // the shift of later entries never reaches the loop. Only the first entry with the id is
        // removed, and an unknown id leaves the list unchanged.
        for (int index = 0; index < store.GetCsDmrEncryptKeyEntries().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T entry = store.GetCsDmrEncryptKeyEntries()[index];
            if (entry.ucKeyId == keyId)
            {
                store.GetCsDmrEncryptKeyEntries().RemoveAt(index);
                return;
            }
        }
    }

    /// <summary>
    /// 编辑Tea秘钥
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="store"></param>
    /// <param name="source"></param>
    /// <param name="replacement"></param>
    public void ReplaceDmrKey(Form owner, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T source, CS_DBT_DMR_ENCRYPT_KEY_T replacement)
    {
        // Matching uses source.ucKeyId only. The replacement goes into that slot as given, so it
        // may carry a different id, code or alias, and nothing here checks those for uniqueness.
        // If no entry has the id, nothing is stored.
        for (int index = 0; index < store.GetCsDmrEncryptKeyEntries().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T entry = store.GetCsDmrEncryptKeyEntries()[index];
            if (entry.ucKeyId == source.ucKeyId)
            {
                store.GetCsDmrEncryptKeyEntries()[index] = replacement;
                return;
            }
        }
    }

    /// <summary>
    /// RESET Tea秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void ResetDmrKeyValue(RadioDataStore store, byte keyId)
    {
        int index = 0;
        // If no entry has the id, the loop runs out and the list is left untouched.
        while (index < store.GetCsDmrEncryptKeyEntries().Count)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T entry = store.GetCsDmrEncryptKeyEntries()[index];
            if (entry.ucKeyId == keyId)
            {
                entry.ucKeyValue = new byte[11];
                // Only the value and the hide flag change, and the id, code and alias are kept.
                // The new value is built exactly as in CreateDmrKey.
                entry.ucKeyValue = modelCatalog.EncodeAsciiPadded(modelCatalog.GenerateRandomLetters(10), 11);
                entry.ifHide = false;
                // Key entries are value types, since the class wraps them in Nullable, so entry is
                // a copy; this assignment back into the slot is what puts the new value into the
                // store.
                store.GetCsDmrEncryptKeyEntries()[index] = entry;
                return;
            }
            index++;
        }
    }

    /// <summary>
    /// Check whether a key with this id exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool HasDmrKeyId(RadioDataStore store, byte keyId)
    {
        byte targetId = keyId;
        // True when at least one entry carries the id, so a list holding the id twice also gives
        // true; an empty list gives false.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T> matches = from X in store.GetCsDmrEncryptKeyEntries().Cast<CS_DBT_DMR_ENCRYPT_KEY_T>()
                                                        where X.ucKeyId == targetId
                                                        select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether a key with this code exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HasDmrKeyCode(RadioDataStore store, byte keyCode)
    {
        byte targetCode = keyCode;
        // Keys built by CreateDmrKey have a code equal to their id, so for those keys this gives
        // the same answer as HasDmrKeyId.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T> matches = from X in store.GetCsDmrEncryptKeyEntries().Cast<CS_DBT_DMR_ENCRYPT_KEY_T>()
                                                        where X.ucKeyCode == targetCode
                                                        select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether the alias is already used
    /// </summary>
    /// <param name="keyAlias"></param>
    /// <returns></returns>
    public bool HasDmrKeyAlias(RadioDataStore store, byte[] keyAlias)
    {
        // The scan stops at the first entry whose decoded alias equals the decoded argument, so
        // two byte arrays count as equal when their decoded text matches. The argument should be
        // encoded the same way as stored aliases, which CreateDmrKey does with EncodeUnicodeBytes.
        CS_DBT_DMR_ENCRYPT_KEY_T? current = null;
        bool found = false;
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T item in store.GetCsDmrEncryptKeyEntries())
        {
            current = item;
            if (modelCatalog.DecodeUnicodeString(current.Value.ucKeyAlias) == modelCatalog.DecodeUnicodeString(keyAlias))
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// set chs encrypt type
    /// </summary>
    /// <param name="store"></param>
    /// <param name="oldKeyId"></param>
    /// <param name="newKeyId"></param>
    public void ChangeDmrEncryptKeyId(RadioDataStore store, byte oldKeyId, byte newKeyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        // Acts only when the general settings point at oldKeyId; any other current id returns
        // without a write.
        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKeyId)
        {
            return;
        }
        // Types 5 and 6 are left alone here. The ARC4 variant acts only for 5 and the AES variant
        // only for 6, so for a given type at most one of the three Change methods alters the
        // settings.
        if (5 == gS.Part5.ueEncryptType || gS.Part5.ueEncryptType == 6)
        {
            return;
        }
        // Repointing also clears ubEncrypt, so encryption has to be switched on again, for example
        // with SetEncryptEnabled. Example: with key id 3 and type 0, a call with 3 and 7 leaves id
        // 7 with encryption off, while a call with 2 and 7 changes nothing.
        gS.Part5.ubEncrypt = false;
        gS.ucEncryptKeyId = newKeyId;
        store.SetCsGeneralSettings(gS);
    }

    /// <summary>
    /// 判断秘钥是否被通道引用
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool IsDmrEncryptKeyInUse(RadioDataStore store, byte keyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        // Decides from the general settings alone, using the same two tests as
        // ChangeDmrEncryptKeyId. It returns true exactly when that method, called with this id as
        // oldKeyId, would change the settings.
        if (store.GetCsGeneralSettings().ucEncryptKeyId != keyId)
        {
            return false;
        }
        if (5 == gS.Part5.ueEncryptType || gS.Part5.ueEncryptType == 6)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 自动生成ARC4次密钥ID
    /// </summary>
    /// <param name="store"></param>
    public byte FindFreeArc4KeyId(RadioDataStore store)
    {
        // When every id below Limits.MaxKeyCount is taken, the result stays 0, which is the same
        // value returned when id 0 is free; HasArc4KeyId can tell the two cases apart.
        byte keyId = 0;
        for (int index = 0; index < Limits.MaxKeyCount; index++)
        {
            // The explicit range type in the query casts each list element to the ARC4 key type
            // before ucKeyId is compared.
            IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> matches = from CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 X in store.GetCsDmrArc4Keys()
                                                                 where X.ucKeyId == index
                                                                 select X;
            if (matches.Count() <= 0)
            {
                keyId = (byte)index;
                break;
            }
        }
        return keyId;
    }

    /// <summary>
    /// 自动生成ARC4密钥ID
    /// </summary>
    /// <param name="store"></param>
    public byte FindFreeArc4KeyCode(RadioDataStore store)
    {
        byte keyCode = 0;
        // Codes start at 1, so 0 is never handed out as a free code. A return of 0 means every
        // code up to Limits.MaxKeyCode - 1 is taken.
        for (int index = 1; index < Limits.MaxKeyCode; index++)
        {
            // Example: with codes 1 and 2 in use and 5 also taken, the loop stops at 3, so the
            // lowest unused code wins.
            IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> matches = from CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 X in store.GetCsDmrArc4Keys()
                                                                 where X.ucKeyCode == index
                                                                 select X;
            if (matches.Count() <= 0)
            {
                keyCode = (byte)index;
                break;
            }
        }
        return keyCode;
    }

    /// <summary>
    /// 自动生成ARC4密钥名称
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public string FindFreeArc4Alias(RadioDataStore store)
    {
        string alias = string.Empty;
        int i = 0;
        while (i < Limits.MaxKeyCount)
        {
            bool found = false;
            // Aliases are unique only within the ARC4 list. The DMR and AES finders build the same
            // candidate texts, so a new ARC4 key can get an alias an existing DMR or AES key
            // already has.
            alias = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 item in store.GetCsDmrArc4Keys())
            {
                if (modelCatalog.DecodeUnicodeString(item.ucKeyAlias) == alias)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
            i++;
        }
        return alias;
    }

    /// <summary>
    /// 创建ARC4密钥
    /// </summary>
    /// <returns></returns>
    public CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 CreateArc4Key(RadioDataStore store)
    {
        CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key = new CS_DBT_DMR_ENCRYPT_KEY_T_ARC4(0, 0, null, null);
        // As with CreateDmrKey, the id, code and alias found here are not reserved until the
        // caller adds the key to the ARC4 list.
        key.ucKeyId = FindFreeArc4KeyId(store);
        key.ucKeyCode = FindFreeArc4KeyCode(store);
        byte[] keyValue = new byte[11];
        // The hex text is 10 generated characters, padded with 'F' only if shorter, followed by a
        // suffix from StringLookup.
        string hex = modelCatalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
        // keyValue is assigned through the out parameter, so the 11-byte array allocated above is
        // replaced by whatever TryParseHexBytes produces.
        modelCatalog.TryParseHexBytes(hex, out keyValue);
        key.ucKeyValue = keyValue;
        key.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(FindFreeArc4Alias(store), 34);
        // For this key type ucReserve is a single value set to 0, not a byte array as in the DMR
        // key.
        key.ucReserve = 0;
        key.ifHide = false;
        return key;
    }

    /// <summary>
    /// 删除ARC4秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void RemoveArc4Key(RadioDataStore store, byte keyId)
    {
        // Same first-match removal as RemoveDmrKey: the loop returns right after RemoveAt, and an
        // unknown id changes nothing.
        for (int index = 0; index < store.GetCsDmrArc4Keys().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 entry = store.GetCsDmrArc4Keys()[index];
            if (entry.ucKeyId == keyId)
            {
                store.GetCsDmrArc4Keys().RemoveAt(index);
                return;
            }
        }
    }

    /// <summary>
    /// 编辑ARC4秘钥
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="store"></param>
    /// <param name="source"></param>
    /// <param name="replacement"></param>
    public void ReplaceArc4Key(Form owner, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 source, CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 replacement)
    {
        // Matches on source.ucKeyId only and stores replacement unchecked in that slot, as
        // ReplaceDmrKey does.
        for (int index = 0; index < store.GetCsDmrArc4Keys().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 entry = store.GetCsDmrArc4Keys()[index];
            if (entry.ucKeyId == source.ucKeyId)
            {
                store.GetCsDmrArc4Keys()[index] = replacement;
                return;
            }
        }
    }

    /// <summary>
    /// RESET ARC4秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void ResetArc4KeyValue(RadioDataStore store, byte keyId)
    {
        int index = 0;
        while (index < store.GetCsDmrArc4Keys().Count)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 entry = store.GetCsDmrArc4Keys()[index];
            if (entry.ucKeyId == keyId)
            {
                byte[] keyValue = new byte[11];
                // The new value is generated exactly as in CreateArc4Key; the id, code and alias
                // of the entry stay as they were.
                string hex = modelCatalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
                modelCatalog.TryParseHexBytes(hex, out keyValue);
                entry.ucKeyValue = new byte[6];
                // The value assigned just before is discarded, because keyValue from
                // TryParseHexBytes is what the entry keeps.
                entry.ucKeyValue = keyValue;
                entry.ifHide = false;
                // The entry is a value-type copy, so writing it back into the slot is required for
                // the new value to reach the store.
                store.GetCsDmrArc4Keys()[index] = entry;
                return;
            }
            index++;
        }
    }

    /// <summary>
    /// Check whether a key with this id exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool HasArc4KeyId(RadioDataStore store, byte keyId)
    {
        byte targetId = keyId;
        // True when one or more ARC4 entries carry the id; an empty list gives false.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> matches = from X in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                                                             where X.ucKeyId == targetId
                                                             select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether a key with this code exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HasArc4KeyCode(RadioDataStore store, byte keyCode)
    {
        byte targetCode = keyCode;
        // Codes are searched separately from ids, since ARC4 keys get their code from
        // FindFreeArc4KeyCode rather than from their id.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4> matches = from X in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                                                             where X.ucKeyCode == targetCode
                                                             select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether the alias is already used
    /// </summary>
    /// <param name="keyAlias"></param>
    /// <returns></returns>
    public bool HasArc4KeyAlias(RadioDataStore store, byte[] keyAlias)
    {
        CS_DBT_DMR_ENCRYPT_KEY_T_ARC4? current = null;
        bool found = false;
        // Compares decoded alias text against the decoded argument and stops at the first match;
        // only the ARC4 list is searched.
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 item in store.GetCsDmrArc4Keys())
        {
            current = item;
            if (modelCatalog.DecodeUnicodeString(current.Value.ucKeyAlias) == modelCatalog.DecodeUnicodeString(keyAlias))
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// set chs arc4 encrypt type
    /// </summary>
    /// <param name="store"></param>
    /// <param name="oldKeyId"></param>
    /// <param name="newKeyId"></param>
    public void ChangeArc4EncryptKeyId(RadioDataStore store, byte oldKeyId, byte newKeyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        // Uses the same id test as ChangeDmrEncryptKeyId: the settings must currently point at
        // oldKeyId.
        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKeyId)
        {
            return;
        }
        // Acts only for ueEncryptType 5. When it does act, it also clears ubEncrypt and writes the
        // settings back with newKeyId.
        if (gS.Part5.ueEncryptType != 5)
        {
            return;
        }
        gS.Part5.ubEncrypt = false;
        gS.ucEncryptKeyId = newKeyId;
        store.SetCsGeneralSettings(gS);
    }

    /// <summary>
    /// 判断秘钥是否被通道引用
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool IsArc4EncryptKeyInUse(RadioDataStore store, byte keyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        // True only when the settings point at keyId and ueEncryptType is 5, which mirrors the
        // conditions of ChangeArc4EncryptKeyId.
        if (store.GetCsGeneralSettings().ucEncryptKeyId != keyId)
        {
            return false;
        }
        if (gS.Part5.ueEncryptType != 5)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 自动生成AES次密钥ID
    /// </summary>
    /// <param name="store"></param>
    public byte FindFreeAesKeyId(RadioDataStore store)
    {
        // Lowest free id in the AES list, with the same fallback of 0 when every id below
        // Limits.MaxKeyCount is taken.
        byte keyId = 0;
        for (int index = 0; index < Limits.MaxKeyCount; index++)
        {
            IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_AES> matches = from CS_DBT_DMR_ENCRYPT_KEY_T_AES X in store.GetCsDmrAesKeys()
                                                                where X.ucKeyId == index
                                                                select X;
            if (matches.Count() <= 0)
            {
                keyId = (byte)index;
                break;
            }
        }
        return keyId;
    }

    /// <summary>
    /// 自动生成AES密钥ID
    /// </summary>
    /// <param name="store"></param>
    public byte FindFreeAesKeyCode(RadioDataStore store)
    {
        byte keyCode = 0;
        // Codes start at 1, and 0 is returned when no code up to Limits.MaxKeyCode - 1 is free.
        for (int index = 1; index < Limits.MaxKeyCode; index++)
        {
            // Codes are counted from 1, so a list using codes 1 and 3 yields 2.
            IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_AES> matches = from CS_DBT_DMR_ENCRYPT_KEY_T_AES X in store.GetCsDmrAesKeys()
                                                                where X.ucKeyCode == index
                                                                select X;
            if (matches.Count() <= 0)
            {
                keyCode = (byte)index;
                break;
            }
        }
        return keyCode;
    }

    /// <summary>
    /// 自动生成AES密钥名称
    /// </summary>
    /// <param name="store"></param>
    /// <returns></returns>
    public string FindFreeAesAlias(RadioDataStore store)
    {
        string alias = string.Empty;
        int i = 0;
        while (i < Limits.MaxKeyCount)
        {
            bool found = false;
            // Same candidate texts as the DMR and ARC4 finders, checked against the AES list only.
            alias = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T_AES item in store.GetCsDmrAesKeys())
            {
                if (modelCatalog.DecodeUnicodeString(item.ucKeyAlias) == alias)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
            i++;
        }
        return alias;
    }

    /// <summary>
    /// 创建AES密钥
    /// </summary>
    /// <returns></returns>
    public CS_DBT_DMR_ENCRYPT_KEY_T_AES CreateAesKey(RadioDataStore store)
    {
        CS_DBT_DMR_ENCRYPT_KEY_T_AES key = new CS_DBT_DMR_ENCRYPT_KEY_T_AES(0, 0, null, null);
        key.ucKeyId = FindFreeAesKeyId(store);
        key.ucKeyCode = FindFreeAesKeyCode(store);
        // The array allocated here is replaced through the out parameter of TryParseHexBytes on
        // the next lines.
        byte[] keyValue = new byte[33];
        // The hex text is 64 generated characters, padded with 'F' only if shorter, followed by
        // the same StringLookup suffix used for ARC4 values; the field is sized at 33 bytes.
        string hex = modelCatalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
        modelCatalog.TryParseHexBytes(hex, out keyValue);
        key.ucKeyValue = keyValue;
        // The AES key has two reserve fields: ucReserve is a single value set to 0, and
        // ucReserve_1 gets two bytes below.
        key.ucReserve = 0;
        key.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(FindFreeAesAlias(store), 34);
        key.ucReserve_1 = new byte[2];
        key.ifHide = false;
        return key;
    }

    /// <summary>
    /// 删除AES秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void RemoveAesKey(RadioDataStore store, byte keyId)
    {
        // First-match removal by ucKeyId; the loop returns right after RemoveAt, so shifted
        // indexes are never read.
        for (int index = 0; index < store.GetCsDmrAesKeys().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_AES entry = store.GetCsDmrAesKeys()[index];
            if (entry.ucKeyId == keyId)
            {
                store.GetCsDmrAesKeys().RemoveAt(index);
                return;
            }
        }
    }

    /// <summary>
    /// 编辑AES秘钥
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="store"></param>
    /// <param name="source"></param>
    /// <param name="replacement"></param>
    public void ReplaceAesKey(Form owner, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T_AES source, CS_DBT_DMR_ENCRYPT_KEY_T_AES replacement)
    {
        // The replacement is stored as given in the slot of the first entry whose id equals
        // source.ucKeyId.
        for (int index = 0; index < store.GetCsDmrAesKeys().Count; index++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_AES entry = store.GetCsDmrAesKeys()[index];
            if (entry.ucKeyId == source.ucKeyId)
            {
                store.GetCsDmrAesKeys()[index] = replacement;
                return;
            }
        }
    }

    /// <summary>
    /// RESET AES秘钥
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    public void ResetAesKeyValue(RadioDataStore store, byte keyId)
    {
        int index = 0;
        while (index < store.GetCsDmrAesKeys().Count)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_AES entry = store.GetCsDmrAesKeys()[index];
            if (entry.ucKeyId == keyId)
            {
                byte[] keyValue = new byte[33];
                // The value is regenerated as in CreateAesKey, while the id, code, alias and
                // reserve fields stay unchanged.
                string hex = modelCatalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
                modelCatalog.TryParseHexBytes(hex, out keyValue);
                entry.ucKeyValue = new byte[33];
                entry.ucKeyValue = keyValue;
                entry.ifHide = false;
                // The entry is a value-type copy, so this write-back is what changes the stored
                // key.
                store.GetCsDmrAesKeys()[index] = entry;
                return;
            }
            index++;
        }
    }

    /// <summary>
    /// Check whether a key with this id exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool HasAesKeyId(RadioDataStore store, byte keyId)
    {
        byte targetId = keyId;
        // True when any AES entry carries the id; duplicates also give true.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_AES> matches = from X in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                                                            where X.ucKeyId == targetId
                                                            select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether a key with this code exists
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public bool HasAesKeyCode(RadioDataStore store, byte keyCode)
    {
        byte targetCode = keyCode;
        // AES codes come from FindFreeAesKeyCode, so this test is independent of HasAesKeyId.
        IEnumerable<CS_DBT_DMR_ENCRYPT_KEY_T_AES> matches = from X in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                                                            where X.ucKeyCode == targetCode
                                                            select X;
        if (matches.Count() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether the AES alias is already used
    /// </summary>
    /// <param name="keyAlias"></param>
    /// <returns></returns>
    public bool HasAesKeyAlias(RadioDataStore store, byte[] keyAlias)
    {
        CS_DBT_DMR_ENCRYPT_KEY_T_AES? current = null;
        bool found = false;
        // Aliases are compared as decoded text, and the scan stops at the first equal one.
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T_AES item in store.GetCsDmrAesKeys())
        {
            current = item;
            if (modelCatalog.DecodeUnicodeString(current.Value.ucKeyAlias) == modelCatalog.DecodeUnicodeString(keyAlias))
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// set chs AES encrypt type
    /// </summary>
    /// <param name="store"></param>
    /// <param name="oldKeyId"></param>
    /// <param name="newKeyId"></param>
    public void ChangeAesEncryptKeyId(RadioDataStore store, byte oldKeyId, byte newKeyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKeyId)
        {
            return;
        }
        // Acts only for ueEncryptType 6, after the same oldKeyId test as the other Change methods;
        // it clears ubEncrypt before repointing the key id.
        if (6 != gS.Part5.ueEncryptType)
        {
            return;
        }
        gS.Part5.ubEncrypt = false;
        gS.ucEncryptKeyId = newKeyId;
        store.SetCsGeneralSettings(gS);
    }

    /// <summary>
    /// 判断秘钥是否被通道引用
    /// </summary>
    /// <param name="store"></param>
    /// <param name="keyId"></param>
    /// <returns></returns>
    public bool IsAesEncryptKeyInUse(RadioDataStore store, byte keyId)
    {
        CS_DBT_GS gS;
        gS = store.GetCsGeneralSettings();
        // True only when the settings point at keyId and ueEncryptType is 6, matching the
        // conditions under which ChangeAesEncryptKeyId writes.
        if (store.GetCsGeneralSettings().ucEncryptKeyId != keyId)
        {
            return false;
        }
        if (6 != gS.Part5.ueEncryptType)
        {
            return false;
        }
        return true;
    }
}

/*
 * Manages three separate pools of radio encryption keys in a RadioDataStore: basic keys, ARC4 keys
 * and AES keys. It also manages the single key selection held in the general settings. For each
 * pool it finds the lowest unused key id, builds the next free numbered alias and creates an entry
 * with random key material. It can also remove, replace, reset or look up entries by id, code or
 * decoded alias. The general settings hold one ucEncryptKeyId shared by all pools, and
 * ueEncryptType decides which pool that id refers to, so every Reassign and IsInUse method tests
 * both fields. Create methods only return an entry; because ids and aliases come from the current
 * list, each new entry must be added before the next is created, or both get the same id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX.TcpUdpCommunication;
using BFDX.IO;

public sealed class KeyManager2
{
    /// <summary>
    /// Values of ueEncryptType that mark an ARC4 or AES selection; any other value means
    /// ucEncryptKeyId refers to the basic key list.
    /// </summary>
    private const int EncryptTypeArc4 = 5;
    private const int EncryptTypeAes = 6;

    /// <summary>
    /// Helper used for random text, hex parsing and fixed-width ASCII and Unicode encoding of key
    /// values and aliases.
    /// </summary>
    private readonly ModelCatalog modelCatalog = new ModelCatalog();

    public KeyManager2()
    {
    }

    /// <summary>
    /// Read, modify, write of the general settings: only ubEncrypt changes, and the settings are
    /// then passed back through SetCsGeneralSettings.
    /// </summary>
    public void SetEncryptFlag(RadioDataStore store, bool encrypt)
    {
        CS_DBT_GS cS_DBT_GS = store.GetCsGeneralSettings();
        cS_DBT_GS.Part5.ubEncrypt = encrypt;
        store.SetCsGeneralSettings(cS_DBT_GS);
    }

    /// <summary>
    /// Tries ids 0 to MaxKeyCount-1 and returns the first with no entry; for example, ids {0,1,3}
    /// in use gives 2. When every id is taken the result stays Byte.MaxValue (255). The list is
    /// queried again for each candidate.
    /// </summary>
    public byte FindFreeKeyId(RadioDataStore store)
    {
        byte result = Byte.MaxValue;
        //当前找到的位置是找到一个没有使用的秘钥
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            var list = from x in store.GetCsDmrEncryptKeyEntries().Cast<CS_DBT_DMR_ENCRYPT_KEY_T>()
                       where x.ucKeyId == i
                       select x;
            if (list.Count() > 0)
            {
                continue;
            }
            else
            {
                result = (byte)(i);
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds candidates from a localized label, a fixed separator string and a number, returning
    /// the first whose text matches no basic key's decoded alias; with numbers 1 and 2 taken it
    /// returns number 3. If all MaxKeyCount candidates are taken, the last one built is returned
    /// anyway, and a MaxKeyCount of 0 gives an empty string.
    /// </summary>
    public string NextKeyAlias(RadioDataStore store)
    {
        string result = String.Empty;
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            bool found = false;
            // i+1 makes the visible numbering start at 1 while the loop index starts at 0.
            result = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T key_T in store.GetCsDmrEncryptKeyEntries())
            {
                // Stored aliases are byte arrays, so they are decoded before comparing with the
                // candidate string.
                if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == result)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds a basic key without adding it to the store.
    /// </summary>
    public CS_DBT_DMR_ENCRYPT_KEY_T CreateKey(RadioDataStore store)
    {
        CS_DBT_DMR_ENCRYPT_KEY_T result = new CS_DBT_DMR_ENCRYPT_KEY_T((byte)0, (byte[])null, (byte[])null);
        result.ucKeyId = FindFreeKeyId(store);
        // Basic keys use their id as their key code, so HasKeyId and HasKeyCode agree for entries
        // made here.
        result.ucKeyCode = result.ucKeyId;
        // Ten random letters encoded as ASCII into an 11-byte field.
        result.ucKeyValue = modelCatalog.EncodeAsciiPadded(modelCatalog.GenerateRandomLetters(10), 11);
        // The alias goes into a 34-byte Unicode field, the same width used for ARC4 and AES
        // aliases.
        result.ucKeyAlias = modelCatalog.EncodeUnicodeBytes(NextKeyAlias(store), 34);
        result.ucReserve = new byte[2];
        result.ifHide = false;

        return result;
    }

    /// <summary>
    /// Removes only the first entry with this id. The break stops the loop right after RemoveAt
    /// shifts the later entries down. If no id matches, the list is unchanged.
    /// </summary>
    public void RemoveKeyById(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrEncryptKeyEntries().Count; i++)
        {
            if (store.GetCsDmrEncryptKeyEntries()[i].ucKeyId == key)
            {
                store.GetCsDmrEncryptKeyEntries().RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Finds the slot by work's id and overwrites it whole with set, so set may carry a different
    /// id, code or alias. If no entry has work's id, nothing is written.
    /// </summary>
    public void ReplaceKey(Form form, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T work, CS_DBT_DMR_ENCRYPT_KEY_T set)
    {
        for (int i = 0; i < store.GetCsDmrEncryptKeyEntries().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T key_T = store.GetCsDmrEncryptKeyEntries()[i];
            if (key_T.ucKeyId == work.ucKeyId)
            {
                store.GetCsDmrEncryptKeyEntries()[i] = set;
                break;
            }
        }
    }

    /// <summary>
    /// Gives the entry with this id a fresh ten-letter value and clears ifHide; id, code and alias
    /// are kept.
    /// </summary>
    public void ResetKeyValue(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrEncryptKeyEntries().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T key_T = store.GetCsDmrEncryptKeyEntries()[i];
            if (key_T.ucKeyId == key)
            {
                key_T.ucKeyValue = new byte[11];
                key_T.ucKeyValue = modelCatalog.EncodeAsciiPadded(modelCatalog.GenerateRandomLetters(10), 11);
                key_T.ifHide = false;
                // Writing key_T back into slot i makes the list hold the updated entry, whatever
                // the copy semantics of the entry type.
                store.GetCsDmrEncryptKeyEntries()[i] = key_T;
                break;
            }
        }
    }

    /// <summary>
    /// True if any basic key has this id; the query scans the whole list.
    /// </summary>
    public bool HasKeyId(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrEncryptKeyEntries().Cast<CS_DBT_DMR_ENCRYPT_KEY_T>()
                   where x.ucKeyId == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Matches on code rather than id; entries placed by ReplaceKey may have a code that differs
    /// from their id.
    /// </summary>
    public bool HasKeyCode(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrEncryptKeyEntries().Cast<CS_DBT_DMR_ENCRYPT_KEY_T>()
                   where x.ucKeyCode == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Both sides are decoded, so two aliases match when their decoded strings are equal, even if
    /// the raw arrays differ.
    /// </summary>
    public bool HasKeyAlias(RadioDataStore store, byte[] key)
    {
        bool found = false;
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T key_T in store.GetCsDmrEncryptKeyEntries())
        {
            if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == modelCatalog.DecodeUnicodeString(key))
            {
                found = true;
                break;
            }
        }

        return found;
    }

    /// <summary>
    /// Acts only when oldKey is the selected id and the type is neither ARC4 nor AES, meaning the
    /// selection points into the basic list. For example, selected id 2, type 1 and oldKey 2 leads
    /// to id newKey with ubEncrypt set to false.
    /// </summary>
    public void ReassignEncryptKey(RadioDataStore store, byte oldKey, byte newKey)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();

        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKey)
        {
            return;
        }

        if (EncryptTypeArc4 == d.Part5.ueEncryptType || EncryptTypeAes == d.Part5.ueEncryptType)
        {
            return;
        }

        d.Part5.ubEncrypt = false;
        d.ucEncryptKeyId = newKey;
        store.SetCsGeneralSettings(d);
    }

    /// <summary>
    /// Returns true exactly when ReassignEncryptKey, given the same key as oldKey, would change the
    /// settings.
    /// </summary>
    public bool IsEncryptKeyInUse(RadioDataStore store, byte key)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();

        if (store.GetCsGeneralSettings().ucEncryptKeyId != key)
        {
            return false;
        }

        if (EncryptTypeArc4 == d.Part5.ueEncryptType || EncryptTypeAes == d.Part5.ueEncryptType)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same search as FindFreeKeyId but over the ARC4 list, and it returns 0 rather than 255 when
    /// every id from 0 to MaxKeyCount-1 is taken.
    /// </summary>
    public byte FindFreeArc4KeyId(RadioDataStore store)
    {
        //当前找到的位置是找到一个没有使用的秘钥
        byte index = 0;
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            var list = from x in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                       where x.ucKeyId == i
                       select x;
            if (list.Count() > 0)
            {
                continue;
            }
            else
            {
                index = (byte)(i);
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// Codes are tried from 1 up to MaxKeyCode-1, so 0 is returned only when all of them are in
    /// use; for example, codes {1,2,4} gives 3.
    /// </summary>
    public byte FindFreeArc4KeyCode(RadioDataStore store)
    {
        //当前找到能用的编号来使用
        byte index = 0;
        for (int i = 1; i < Limits.MaxKeyCode; i++)
        {
            var list = from x in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                       where x.ucKeyCode == i
                       select x;
            if (list.Count() > 0)
            {
                continue;
            }
            else
            {
                index = (byte)(i);
                break;
            }
        }

        return index;
    }

    /// <summary>
    /// Same numbering as NextKeyAlias, but checked only against ARC4 aliases, so a basic key and an
    /// ARC4 key can share a name.
    /// </summary>
    public string NextArc4KeyAlias(RadioDataStore store)
    {
        string result = String.Empty;
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            bool found = false;
            result = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key_T in store.GetCsDmrArc4Keys())
            {
                if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == result)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds but does not add an ARC4 key; id, code and alias all come from the current ARC4 list.
    /// </summary>
    public CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 CreateArc4Key(RadioDataStore store)
    {
        byte[] keyvalue = new byte[11];
        // Ten random alphanumeric characters, padded with 'F' only if fewer come back, followed by
        // a fixed suffix, form the text handed to the hex parser.
        string temp = modelCatalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
        // keyvalue is an out argument, so the array assigned by TryParseHexBytes replaces the
        // 11-byte one allocated above.
        modelCatalog.TryParseHexBytes(temp, out keyvalue);
        CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 result = new CS_DBT_DMR_ENCRYPT_KEY_T_ARC4((byte)0, (byte)0, (byte[])null, (byte[])null)
        {
            ucKeyId = FindFreeArc4KeyId(store),
            ucKeyCode = FindFreeArc4KeyCode(store),
            ucKeyValue = keyvalue,
            ucKeyAlias = modelCatalog.EncodeUnicodeBytes(NextArc4KeyAlias(store), 34),
            ucReserve = 0,
            ifHide = false,
        };

        return result;
    }

    /// <summary>
    /// Same first-match removal as RemoveKeyById, applied to the ARC4 list.
    /// </summary>
    public void RemoveArc4KeyById(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrArc4Keys().Count; i++)
        {
            if (store.GetCsDmrArc4Keys()[i].ucKeyId == key)
            {
                store.GetCsDmrArc4Keys().RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Overwrites the ARC4 entry whose id equals work's id with set; if nothing matches, the list
    /// is unchanged.
    /// </summary>
    public void ReplaceArc4Key(Form form, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 work, CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 set)
    {
        for (int i = 0; i < store.GetCsDmrArc4Keys().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key_T = store.GetCsDmrArc4Keys()[i];
            if (key_T.ucKeyId == work.ucKeyId)
            {
                store.GetCsDmrArc4Keys()[i] = set;
                break;
            }
        }
    }
    /// <summary>
    /// Regenerates the value the same way as CreateArc4Key, clears ifHide and writes the entry back
    /// into slot i; id, code and alias are kept.
    /// </summary>
    public void ResetArc4KeyValue(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrArc4Keys().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key_T = store.GetCsDmrArc4Keys()[i];
            if (key_T.ucKeyId == key)
            {
                byte[] keyvalue = new byte[11];
                string temp = modelCatalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
                modelCatalog.TryParseHexBytes(temp, out keyvalue);
                key_T.ucKeyValue = new byte[6];
                key_T.ucKeyValue = keyvalue;
                key_T.ifHide = false;
                store.GetCsDmrArc4Keys()[i] = key_T;
                break;
            }
        }
    }

    /// <summary>
    /// True if any ARC4 key has this id.
    /// </summary>
    public bool HasArc4KeyId(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                   where x.ucKeyId == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True if any ARC4 key has this code; ARC4 codes are assigned separately from ids.
    /// </summary>
    public bool HasArc4KeyCode(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrArc4Keys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_ARC4>()
                   where x.ucKeyCode == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Compares decoded ARC4 aliases with the decoded argument.
    /// </summary>
    public bool HasArc4KeyAlias(RadioDataStore store, byte[] key)
    {
        bool found = false;
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 key_T in store.GetCsDmrArc4Keys())
        {
            if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == modelCatalog.DecodeUnicodeString(key))
            {
                found = true;
                break;
            }
        }

        return found;
    }

    /// <summary>
    /// ARC4 version: acts only when oldKey is selected and ueEncryptType is exactly 5, then selects
    /// newKey and clears ubEncrypt.
    /// </summary>
    public void ReassignArc4EncryptKey(RadioDataStore store, byte oldKey, byte newKey)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();
        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKey)
        {
            return;
        }
        if (EncryptTypeArc4 != d.Part5.ueEncryptType)
        {
            return;
        }
        d.Part5.ubEncrypt = false;
        d.ucEncryptKeyId = newKey;
        store.SetCsGeneralSettings(d);
    }

    /// <summary>
    /// True only when key is the selected id and the type is ARC4; the same number selected under a
    /// basic or AES type gives false.
    /// </summary>
    public bool IsArc4EncryptKeyInUse(RadioDataStore store, byte key)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();
        if (store.GetCsGeneralSettings().ucEncryptKeyId != key)
        {
            return false;
        }
        if (EncryptTypeArc4 != d.Part5.ueEncryptType)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// AES version of the id search; like the ARC4 version, it returns 0 when every id is taken.
    /// </summary>
    public byte FindFreeAesKeyId(RadioDataStore store)
    {
        //当前找到的位置是找到一个没有使用的秘钥
        byte index = 0;
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            var list = from x in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                       where x.ucKeyId == i
                       select x;
            if (list.Count() > 0)
            {
                continue;
            }
            else
            {
                index = (byte)(i);
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// AES codes are tried from 1 up to MaxKeyCode-1, and 0 is returned only when all are in use.
    /// </summary>
    public byte FindFreeAesKeyCode(RadioDataStore store)
    {
        //当前找到能用的编号来使用
        byte index = 0;
        for (int i = 1; i < Limits.MaxKeyCode; i++)
        {
            var list = from x in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                       where x.ucKeyCode == i
                       select x;
            if (list.Count() > 0)
            {
                continue;
            }
            else
            {
                index = (byte)(i);
                break;
            }
        }

        return index;
    }

    /// <summary>
    /// Alias numbering checked only against the AES list.
    /// </summary>
    public string NextAesKeyAlias(RadioDataStore store)
    {
        string result = String.Empty;
        for (int i = 0; i < Limits.MaxKeyCount; i++)
        {
            bool found = false;
            result = ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)] + StringLookup.fix(778223244) + (i + 1);
            foreach (CS_DBT_DMR_ENCRYPT_KEY_T_AES key_T in store.GetCsDmrAesKeys())
            {
                if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == result)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds but does not add an AES key, using the same id, code and alias rules as the ARC4
    /// version.
    /// </summary>
    public CS_DBT_DMR_ENCRYPT_KEY_T_AES CreateAesKey(RadioDataStore store)
    {
        byte[] keyvalue = new byte[33];
        // Sixty-four random alphanumeric characters plus the fixed suffix are parsed as hex; the
        // out argument replaces the 33-byte array above.
        string temp = modelCatalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
        modelCatalog.TryParseHexBytes(temp, out keyvalue);
        CS_DBT_DMR_ENCRYPT_KEY_T_AES result = new CS_DBT_DMR_ENCRYPT_KEY_T_AES((byte)0, (byte)0, (byte[])null, (byte[])null)
        {
            ucKeyId = FindFreeAesKeyId(store),
            ucKeyCode = FindFreeAesKeyCode(store),
            ucKeyValue = keyvalue,
            ucReserve = 0,
            ucKeyAlias = modelCatalog.EncodeUnicodeBytes(NextAesKeyAlias(store), 34),
            ucReserve_1 = new byte[2],
            ifHide = false,
        };
        return result;
    }

    /// <summary>
    /// Same first-match removal as RemoveKeyById, applied to the AES list.
    /// </summary>
    public void RemoveAesKeyById(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrAesKeys().Count; i++)
        {
            if (store.GetCsDmrAesKeys()[i].ucKeyId == key)
            {
                store.GetCsDmrAesKeys().RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Overwrites the AES entry whose id equals work's id with set; if nothing matches, nothing
    /// changes.
    /// </summary>
    public void ReplaceAesKey(Form form, RadioDataStore store, CS_DBT_DMR_ENCRYPT_KEY_T_AES work, CS_DBT_DMR_ENCRYPT_KEY_T_AES set)
    {
        for (int i = 0; i < store.GetCsDmrAesKeys().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_AES key_T = store.GetCsDmrAesKeys()[i];
            if (key_T.ucKeyId == work.ucKeyId)
            {
                store.GetCsDmrAesKeys()[i] = set;
                break;
            }
        }
    }
    /// <summary>
    /// Regenerates a 64-character-based value as in CreateAesKey, clears ifHide and writes the
    /// entry back into slot i.
    /// </summary>
    public void ResetAesKeyValue(RadioDataStore store, byte key)
    {
        for (int i = 0; i < store.GetCsDmrAesKeys().Count; i++)
        {
            CS_DBT_DMR_ENCRYPT_KEY_T_AES key_T = store.GetCsDmrAesKeys()[i];
            if (key_T.ucKeyId == key)
            {
                byte[] keyvalue = new byte[33];
                string temp = modelCatalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
                modelCatalog.TryParseHexBytes(temp, out keyvalue);
                key_T.ucKeyValue = new byte[33];
                key_T.ucKeyValue = keyvalue;
                key_T.ifHide = false;
                store.GetCsDmrAesKeys()[i] = key_T;
                break;
            }
        }
    }

    /// <summary>
    /// True if any AES key has this id.
    /// </summary>
    public bool HasAesKeyId(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                   where x.ucKeyId == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True if any AES key has this code.
    /// </summary>
    public bool HasAesKeyCode(RadioDataStore store, byte key)
    {
        var list = from x in store.GetCsDmrAesKeys().Cast<CS_DBT_DMR_ENCRYPT_KEY_T_AES>()
                   where x.ucKeyCode == key
                   select x;
        if (list.Count() > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Compares decoded AES aliases with the decoded argument.
    /// </summary>
    public bool HasAesKeyAlias(RadioDataStore store, byte[] key)
    {
        bool found = false;
        foreach (CS_DBT_DMR_ENCRYPT_KEY_T_AES key_T in store.GetCsDmrAesKeys())
        {
            if (modelCatalog.DecodeUnicodeString(key_T.ucKeyAlias) == modelCatalog.DecodeUnicodeString(key))
            {
                found = true;
                break;
            }
        }

        return found;
    }

    /// <summary>
    /// AES version: acts only when oldKey is selected and ueEncryptType is exactly 6, then selects
    /// newKey and clears ubEncrypt.
    /// </summary>
    public void ReassignAesEncryptKey(RadioDataStore store, byte oldKey, byte newKey)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();
        if (store.GetCsGeneralSettings().ucEncryptKeyId != oldKey)
        {
            return;
        }
        if (EncryptTypeAes != d.Part5.ueEncryptType)
        {
            return;
        }
        d.Part5.ubEncrypt = false;
        d.ucEncryptKeyId = newKey;
        store.SetCsGeneralSettings(d);
    }

    /// <summary>
    /// True only when key is the selected id and the type is AES.
    /// </summary>
    public bool IsAesEncryptKeyInUse(RadioDataStore store, byte key)
    {
        CS_DBT_GS d = store.GetCsGeneralSettings();
        if (store.GetCsGeneralSettings().ucEncryptKeyId != key)
        {
            return false;
        }

        if (EncryptTypeAes != d.Part5.ueEncryptType)
        {
            return false;
        }

        return true;
    }
}

/*
 * Keeps three lists of DBT_DMR_ENCRYPT_KEY_T records in a RadioDataStore (the primary entries, the
 * alternates and the extras) and the channel settings that point at them by key id. Each list has
 * the same set of operations: find the next free id, number or alias, build a new record, and
 * remove, replace, regenerate or look up a record by id. The create methods only read the store
 * and return a record, so the caller has to add it to the right list itself. Channel edits skip
 * channels whose ucChType is 1. Encrypt type 5 is handled together with the alternates, type 6
 * with the extras, and every other type with the primary list.
 */
using System;
using System.Linq;
using System.Windows.Forms;

public sealed class EncryptionManager {
    /// <summary>
    /// Shared helper for every method that encodes or decodes an alias and builds key values; the
    /// localized label text comes from the static ModelCatalog.LocalizedStrings instead.
    /// </summary>
    private readonly ModelCatalog catalog = new ModelCatalog();

    public EncryptionManager() { }

    public void SetChannelEncryption(RadioDataStore store, bool encrypt) {
        // Sets ubEncrypt on every channel whose ucChType is not 1, whatever key it uses. Each
        // channel is read into a local, changed, and written back by index; that write-back is
        // what stores the edit when DBT_CHANNEL is a value type.
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                channel.tDigital.ubEncrypt = encrypt;
                store.GetChannels()[i] = channel;
            }
        }
    }

    /// <summary>
    /// Returns the lowest id in [0, Limits.MaxKeyCount) that no primary entry uses. For example,
    /// used ids {0, 1, 3} give 2. If every id is taken, the result is 255.
    /// </summary>
    public byte NextFreeKeyId(RadioDataStore store) {
        byte result = 255;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            // Count runs right away within this pass, so the lambda sees the current value. Each
            // pass rescans the whole primary list, so the work is Limits.MaxKeyCount times the
            // list length in the worst case.
            int index = i;
            if (store.GetDmrEncryptKeyEntries().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Count(a1 => a1.ucKeyId == index) <= 0) {
                result = (byte) i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds candidate aliases from a localized label, a separator and a 1-based counter, and
    /// returns the first one no primary entry uses. For example, if candidates 1 and 2 are taken,
    /// candidate 3 is returned. If all Limits.MaxKeyCount candidates are taken, the last candidate
    /// is returned anyway.
    /// </summary>
    public string NextFreeKeyAlias(RadioDataStore store) {
        var str = string.Empty;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            bool found = false;
            str = string.Concat(ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)], StringLookup.fix(778223244),
                Convert.ToString(i + 1));

            // Each stored alias is decoded with DecodeUnicodeString before the comparison, so the
            // match is on text, not on the raw bytes.
            foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyEntries()) {
                if (catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == str) {
                    found = true;
                    break;
                }
            }

            if (!found)
                break;
        }

        return str;
    }

    public DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T CreateKey(RadioDataStore store) {
        // Fields not set below keep their default values.
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T result = default(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T);
        // The primary list uses the same value for id and number; the other two lists pick the
        // number separately.
        result.ucKeyId = this.NextFreeKeyId(store);
        result.ucKeyNumber = result.ucKeyId;
        // The key value is the text from GenerateRandomLetters(10), ASCII-encoded into an 11-byte
        // buffer.
        result.ucKeyValue = this.catalog.EncodeAsciiPadded(this.catalog.GenerateRandomLetters(10), 11);
        // Aliases in all three lists are encoded into a fixed 34-byte field.
        result.ucKeyAlias = this.catalog.EncodeUnicodeBytes(this.NextFreeKeyAlias(store), 34);
        // Only the primary create sets ucReserve; the secondary and tertiary creates leave it at
        // its default.
        result.ucReserve = new byte[2];
        result.ifHide = false;
        return result;
    }

    /// <summary>
    /// Removes only the first entry with this id and returns at once, so the index is not used
    /// after RemoveAt. An id that is not present leaves the list unchanged.
    /// </summary>
    public void RemoveKey(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyEntries().Count; i++) {
            if (store.GetDmrEncryptKeyEntries()[i].ucKeyId == keyId) {
                store.GetDmrEncryptKeyEntries().RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// The match uses only key_old.ucKeyId. key_new is stored as given, even if its own id differs,
    /// and nothing is replaced when no entry has the old id.
    /// </summary>
    public void ReplaceKey(System.Windows.Forms.Form par1, RadioDataStore store,
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_old, DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_new) {
        for (int i = 0; i < store.GetDmrEncryptKeyEntries().Count; i++) {
            if (store.GetDmrEncryptKeyEntries()[i].ucKeyId == key_old.ucKeyId) {
                store.GetDmrEncryptKeyEntries()[i] = key_new;
                return;
            }
        }
    }

    /// <summary>
    /// Only the value and ifHide change. The id, number and alias stay, so channels that point at
    /// this id keep pointing at it.
    /// </summary>
    public void RegenerateKeyValue(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyEntries().Count; i++) {
            DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t = store.GetDmrEncryptKeyEntries()[i];
            if (dbt_dmr_encrypt_key_t.ucKeyId == keyId) {
                dbt_dmr_encrypt_key_t.ucKeyValue = new byte[11];
                dbt_dmr_encrypt_key_t.ucKeyValue =
                    this.catalog.EncodeAsciiPadded(this.catalog.GenerateRandomLetters(10), 11);
                dbt_dmr_encrypt_key_t.ifHide = false;
                store.GetDmrEncryptKeyEntries()[i] = dbt_dmr_encrypt_key_t;
                return;
            }
        }
    }

    /// <summary>
    /// True as soon as any primary entry has the id; an empty list gives false.
    /// </summary>
    public bool ContainsKeyId(RadioDataStore store, byte keyId) {
        return store.GetDmrEncryptKeyEntries().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Any(a1 => a1.ucKeyId == keyId);
    }

    public bool IsKeyIdReserved(RadioDataStore store, byte keyId) {
        return false;
    }

    /// <summary>
    /// The supplied alias is decoded again for every entry; the first decoded match stops the loop.
    /// </summary>
    public bool ContainsKeyAlias(RadioDataStore store, byte[] alias) {
        bool result = false;

        foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyEntries()) {
            if (this.catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == this.catalog.DecodeUnicodeString(alias)) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Moves channels from oldKeyId to newKeyId and turns their encryption off. It only looks at
    /// channels that are not type 1 and whose encrypt type is neither 5 nor 6. Example: with
    /// oldKeyId 3 and newKeyId 0, a channel of type 5 on key 3 stays untouched, while a type-2
    /// channel on key 3 moves to 0 with ubEncrypt false.
    /// </summary>
    public void ReassignChannelKeyId(RadioDataStore store, byte oldKeyId, byte newKeyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (5 != channel.tDigital.ueEncryptType && 6 != channel.tDigital.ueEncryptType &&
                    oldKeyId == channel.tDigital.ucEncryptKeyId) {
                    channel.tDigital.ucEncryptKeyId = newKeyId;
                    channel.tDigital.ubEncrypt = false;
                    store.GetChannels()[i] = channel;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same filter as ReassignChannelKeyId and returns true on the first channel that
    /// matches.
    /// </summary>
    public bool IsKeyIdInUse(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (5 != channel.tDigital.ueEncryptType && 6 != channel.tDigital.ueEncryptType &&
                    keyId == channel.tDigital.ucEncryptKeyId) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Same scan as NextFreeKeyId but over the alternates. The fallback is 0, which is also the
    /// value returned when id 0 itself is free.
    /// </summary>
    public byte NextFreeKeyIdSecondary(RadioDataStore store) {
        byte result = 0;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            int index = i;
            if (store.GetDmrEncryptKeyAlternates().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Count(a1 => a1.ucKeyId == index) <= 0) {
                result = (byte) i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Key numbers start at 1, so the search covers [1, Limits.MaxKeyCode). If all are taken, the
    /// result is 0.
    /// </summary>
    public byte NextFreeKeyNumberSecondary(RadioDataStore store) {
        byte result = 0;

        // Example: if the alternates use numbers {1, 2, 4}, passes 1 and 2 find matches and pass 3
        // returns 3.
        for (int i = 1; i < Limits.MaxKeyCode; i++) {
            int number = i;
            if (store.GetDmrEncryptKeyAlternates().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Count(a1 => a1.ucKeyNumber == number) <= 0) {
                result = (byte) i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Same candidate building as NextFreeKeyAlias, checked only against the alternates. An alias
    /// used in another list can therefore be chosen here.
    /// </summary>
    public string NextFreeKeyAliasSecondary(RadioDataStore store) {
        var result = string.Empty;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            bool found = false;
            result = string.Concat(ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)], StringLookup.fix(778223244),
                Convert.ToString(i + 1));

            foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyAlternates()) {
                if (this.catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == result) {
                    found = true;
                    break;
                }
            }

            if (!found)
                break;
        }

        return result;
    }

    public DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T CreateKeySecondary(RadioDataStore store) {
        byte[] numArray = new byte[11];
        // 'F' is a hex digit, so padding a short string keeps it within the characters a hex parse
        // accepts before the fixed suffix is appended.
        string text = this.catalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
        // Because numArray is an out argument, the 11-byte array above is always replaced by
        // whatever TryParseHexBytes assigns. The returned flag is not checked.
        this.catalog.TryParseHexBytes(text, out numArray);
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t = default(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T);
        dbt_dmr_encrypt_key_t.ucKeyId = this.NextFreeKeyIdSecondary(store);
        // The id and the number come from separate scans, so they can differ. Example: ids {0} and
        // numbers {1} give id 1 and number 2.
        dbt_dmr_encrypt_key_t.ucKeyNumber = this.NextFreeKeyNumberSecondary(store);
        dbt_dmr_encrypt_key_t.ucKeyValue = numArray;
        dbt_dmr_encrypt_key_t.ucKeyAlias = this.catalog.EncodeUnicodeBytes(this.NextFreeKeyAliasSecondary(store), 34);
        dbt_dmr_encrypt_key_t.ifHide = false;
        return dbt_dmr_encrypt_key_t;
    }

    /// <summary>
    /// Removes the first alternate with this id only.
    /// </summary>
    public void RemoveKeySecondary(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyAlternates().Count; i++) {
            if (store.GetDmrEncryptKeyAlternates()[i].ucKeyId == keyId) {
                store.GetDmrEncryptKeyAlternates().RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Overwrites the first alternate whose id equals key_old.ucKeyId with key_new as given.
    /// </summary>
    public void ReplaceKeySecondary(System.Windows.Forms.Form par1, RadioDataStore store,
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_old, DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_new) {
        for (int i = 0; i < store.GetDmrEncryptKeyAlternates().Count; i++) {
            if (store.GetDmrEncryptKeyAlternates()[i].ucKeyId == key_old.ucKeyId) {
                store.GetDmrEncryptKeyAlternates()[i] = key_new;
                return;
            }
        }
    }

    /// <summary>
    /// Rebuilds the value the same way CreateKeySecondary does and clears ifHide. The record is
    /// then written back into its slot.
    /// </summary>
    public void RegenerateKeyValueSecondary(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyAlternates().Count; i++) {
            DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t = store.GetDmrEncryptKeyAlternates()[i];
            if (dbt_dmr_encrypt_key_t.ucKeyId == keyId) {
                byte[] b = new byte[11];
                string str = this.catalog.GenerateRandomAlphaNumeric(10).PadRight(10, 'F') + StringLookup.fix(778209611);
                this.catalog.TryParseHexBytes(str, out b);
                dbt_dmr_encrypt_key_t.ucKeyValue = new byte[6];
                dbt_dmr_encrypt_key_t.ucKeyValue = b;
                dbt_dmr_encrypt_key_t.ifHide = false;
                store.GetDmrEncryptKeyAlternates()[i] = dbt_dmr_encrypt_key_t;
                return;
            }
        }
    }

    /// <summary>
    /// True when any alternate has the id.
    /// </summary>
    public bool ContainsKeyIdSecondary(RadioDataStore store, byte keyId) {
        return store.GetDmrEncryptKeyAlternates().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Any(a1 => a1.ucKeyId == keyId);
    }

    public bool IsKeyIdReservedSecondary(RadioDataStore store, byte keyId) {
        return false;
    }

    /// <summary>
    /// Compares decoded alias text against the alternates only.
    /// </summary>
    public bool ContainsKeyAliasSecondary(RadioDataStore store, byte[] alias) {
        bool result = false;

        foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyAlternates()) {
            if (this.catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == this.catalog.DecodeUnicodeString(alias)) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Only channels that are not type 1 and have encrypt type 5 on oldKeyId are moved to newKeyId,
    /// and their encryption is turned off.
    /// </summary>
    public void ReassignType5KeyId(RadioDataStore store, byte oldKeyId, byte newKeyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (5 == channel.tDigital.ueEncryptType && oldKeyId == channel.tDigital.ucEncryptKeyId) {
                    channel.tDigital.ucEncryptKeyId = newKeyId;
                    channel.tDigital.ubEncrypt = false;
                    store.GetChannels()[i] = channel;
                }
            }
        }
    }

    /// <summary>
    /// True on the first non-type-1 channel with encrypt type 5 that uses this key id.
    /// </summary>
    public bool IsKeyIdInUseByType5(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (5 == channel.tDigital.ueEncryptType && keyId == channel.tDigital.ucEncryptKeyId) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Lowest id in the extras that no entry uses; falls back to 0 when all are taken.
    /// </summary>
    public byte NextFreeKeyIdTertiary(RadioDataStore store) {
        byte result = 0;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            int index = i;
            if (store.GetDmrEncryptKeyExtras().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Count(a1 => a1.ucKeyId == index) <= 0) {
                result = (byte) i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Lowest free number among the extras, from 1 up to Limits.MaxKeyCode - 1, with a fallback of
    /// 0.
    /// </summary>
    public byte NextFreeKeyNumberTertiary(RadioDataStore store) {
        byte result = 0;

        // Example: extras with numbers {2, 3} give 1 on the first pass, because numbering starts
        // at 1.
        for (int i = 1; i < Limits.MaxKeyCode; i++) {
            int number = i;
            if (store.GetDmrEncryptKeyExtras().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Count(a1 => a1.ucKeyNumber == number) <= 0) {
                result = (byte) i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Candidate aliases are checked against the extras only.
    /// </summary>
    public string NextFreeKeyAliasTertiary(RadioDataStore store) {
        var result = string.Empty;

        for (int i = 0; i < Limits.MaxKeyCount; i++) {
            bool found = false;
            result = string.Concat(ModelCatalog.LocalizedStrings[StringLookup.fix(778205463)], StringLookup.fix(778223244),
                Convert.ToString(i + 1));

            foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyExtras()) {
                if (this.catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == result) {
                    found = true;
                    break;
                }
            }

            if (!found)
                break;
        }

        return result;
    }

    public DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T CreateKeyTertiary(RadioDataStore store) {
        byte[] numArray = new byte[33];
        // 64 hex digits come to 32 bytes at two digits per byte, before the suffix is added. Short
        // strings are padded with 'F' to 64 characters.
        string text = this.catalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
        // The out argument replaces the 33-byte array above with whatever the parse assigns; the
        // result flag is ignored.
        this.catalog.TryParseHexBytes(text, out numArray);
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t = default(DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T);
        // The id and the number come from separate scans of the extras, just as for the
        // alternates.
        dbt_dmr_encrypt_key_t.ucKeyId = this.NextFreeKeyIdTertiary(store);
        dbt_dmr_encrypt_key_t.ucKeyNumber = this.NextFreeKeyNumberTertiary(store);
        dbt_dmr_encrypt_key_t.ucKeyValue = numArray;
        dbt_dmr_encrypt_key_t.ucKeyAlias = this.catalog.EncodeUnicodeBytes(this.NextFreeKeyAliasTertiary(store), 34);
        dbt_dmr_encrypt_key_t.ifHide = false;
        return dbt_dmr_encrypt_key_t;
    }

    /// <summary>
    /// Removes the first extra with this id only.
    /// </summary>
    public void RemoveKeyTertiary(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyExtras().Count; i++) {
            if (store.GetDmrEncryptKeyExtras()[i].ucKeyId == keyId) {
                store.GetDmrEncryptKeyExtras().RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Replaces the first extra whose id matches key_old's id; key_new is stored unchanged.
    /// </summary>
    public void ReplaceKeyTertiary(System.Windows.Forms.Form par1, RadioDataStore store,
        DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_old, DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T key_new) {
        for (int i = 0; i < store.GetDmrEncryptKeyExtras().Count; i++) {
            if (store.GetDmrEncryptKeyExtras()[i].ucKeyId == key_old.ucKeyId) {
                store.GetDmrEncryptKeyExtras()[i] = key_new;
                return;
            }
        }
    }

    /// <summary>
    /// Builds a 64-character value as in CreateKeyTertiary, clears ifHide and writes the record
    /// back.
    /// </summary>
    public void RegenerateKeyValueTertiary(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetDmrEncryptKeyExtras().Count; i++) {
            DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t = store.GetDmrEncryptKeyExtras()[i];
            if (dbt_dmr_encrypt_key_t.ucKeyId == keyId) {
                byte[] b = new byte[33];
                string str = this.catalog.GenerateRandomAlphaNumeric(64).PadRight(64, 'F') + StringLookup.fix(778209611);
                this.catalog.TryParseHexBytes(str, out b);
                dbt_dmr_encrypt_key_t.ucKeyValue = new byte[33];
                dbt_dmr_encrypt_key_t.ucKeyValue = b;
                dbt_dmr_encrypt_key_t.ifHide = false;
                store.GetDmrEncryptKeyExtras()[i] = dbt_dmr_encrypt_key_t;
                return;
            }
        }
    }

    public bool ContainsKeyIdTertiary(RadioDataStore store, byte keyId) {
        return store.GetDmrEncryptKeyExtras().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Any(a1 => a1.ucKeyId == keyId);
    }

    /// <summary>
    /// Only the extras have a lookup by number. It pairs with NextFreeKeyNumberTertiary, which
    /// hands out numbers starting at 1.
    /// </summary>
    public bool ContainsKeyNumberTertiary(RadioDataStore store, byte keyNumber) {
        return store.GetDmrEncryptKeyExtras().Cast<DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T>().Any(a1 => a1.ucKeyNumber == keyNumber);
    }

    /// <summary>
    /// Compares decoded alias text against the extras only.
    /// </summary>
    public bool ContainsKeyAliasTertiary(RadioDataStore store, byte[] alias) {
        bool result = false;

        foreach (DM037_V2.Model.DBT_DMR_ENCRYPT_KEY_T dbt_dmr_encrypt_key_t in store.GetDmrEncryptKeyExtras()) {
            if (this.catalog.DecodeUnicodeString(dbt_dmr_encrypt_key_t.ucKeyAlias) == this.catalog.DecodeUnicodeString(alias)) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Moves channels of encrypt type 6 from oldKeyId to newKeyId and turns their encryption off.
    /// Type-1 channels are skipped.
    /// </summary>
    public void ReassignType6KeyId(RadioDataStore store, byte oldKeyId, byte newKeyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (6 == channel.tDigital.ueEncryptType && oldKeyId == channel.tDigital.ucEncryptKeyId) {
                    channel.tDigital.ucEncryptKeyId = newKeyId;
                    channel.tDigital.ubEncrypt = false;
                    store.GetChannels()[i] = channel;
                }
            }
        }
    }

    /// <summary>
    /// True on the first non-type-1 channel with encrypt type 6 that uses this key id.
    /// </summary>
    public bool IsKeyIdInUseByType6(RadioDataStore store, byte keyId) {
        for (int i = 0; i < store.GetChannels().Count; i++) {
            DM037_V2.Model.DBT_CHANNEL channel = store.GetChannels()[i];
            if (channel.ucChType != 1) {
                if (6 == channel.tDigital.ueEncryptType && keyId == channel.tDigital.ucEncryptKeyId) {
                    return true;
                }
            }
        }

        return false;
    }
}

/// <summary>
/// Holds channel and key arrays plus a flag, a name, a level and an offset. Every getter returns
/// the stored reference and every setter stores the one it is given. Edits to an array returned by
/// GetChannels or GetKeys therefore change this object's contents.
/// </summary>
internal sealed class SystemSettings {
    private CounterHolder[] channels;

    private KeySlot[] keys;

    private bool enabled;

    private string name;

    private int level;

    private int offset;

    /// <summary>
    /// Returns null until SetChannels has been called, since the field has no initializer.
    /// </summary>
    public CounterHolder[] GetChannels() {
        return this.channels;
    }

    public void SetChannels(CounterHolder[] content) {
        this.channels = content;
    }

    public KeySlot[] GetKeys() {
        return this.keys;
    }

    public void SetKeys(KeySlot[] a) {
        this.keys = a;
    }

    public bool GetEnabled() {
        return this.enabled;
    }

    public void SetEnabled(bool a) {
        this.enabled = a;
    }

    public string GetName() {
        return this.name;
    }

    public void SetName(string a) {
        this.name = a;
    }

    public int GetLevel() {
        return this.level;
    }

    public void SetLevel(int a) {
        this.level = a;
    }

    public int GetOffset() {
        return this.offset;
    }

    public void SetOffset(int a) {
        this.offset = a;
    }
}

/*
 * Patches contact, group, one-call and encryption-key records in a RadioDataStore. Each method
 * reads records, edits them in a local variable and writes them back by index or through a setter.
 * In these tables 65535, which is ushort.MaxValue, marks an unused contact slot or destination.
 * The reset paths leave each group with a single member in slot 0, followed by 15 empty slots.
 */
using BFDX_Common;
using DM037_V2.Model;

public sealed class ContactGroupPatcher
{
	/// <summary>
	/// Provides CompactUShorts for group arrays and DecodeUnicodeString for key alias text.
	/// </summary>
	private ModelCatalog catalog = new ModelCatalog();

	private GroupManager groupManager = new GroupManager();

	public ContactGroupPatcher()
	{
	}

	/// <summary>
	/// Reduces the group table to one group: the first existing group is kept, or a built one is
	/// used when the table is empty. The group list is then regenerated, with its first entry
	/// pointing at that group.
	/// </summary>
	public void EnsureSingleGroup(RadioDataStore store)
	{
		RadioConfigBuilder builder = new RadioConfigBuilder();
		new ContactManager();
		CS_DBT_GROUP cs_DBT_GROUP;
		if (store.GetCsGroups().Count != 0)
		{
			cs_DBT_GROUP = store.GetCsGroups()[0];
			store.GetCsGroups().Clear();
			store.GetCsGroups().Add(cs_DBT_GROUP);
		}
		else
		{
			store.GetCsGroups().Clear();
			CS_DBT_GROUP item = builder.BuildCsGroup(store);
			store.GetCsGroups().Add(item);
		}
		CS_DBT_GROUP_LIST cs_DBT_GROUP_LIST = store.GetCsGroupList();
		cs_DBT_GROUP_LIST = builder.BuildCsGroupList();
		cs_DBT_GROUP_LIST.ucList[0] = store.GetCsGroups()[0].ucGroupID;
		store.SetCsGroupList(cs_DBT_GROUP_LIST);
	}

	/// <summary>
	/// In each group, the first slot equal to contactId becomes 65535 and ucMember drops by one. If
	/// GetGroupContactItems then reports nothing left, ucMember is set to 1, and slot 0 is filled
	/// from the first key of the out list when one exists.
	/// </summary>
	public void RemoveContactFromGroups(ushort contactId, RadioDataStore store)
	{
		System.Collections.Generic.IList<ListItem> list = new System.Collections.Generic.List<ListItem>();
		for (int i = 0; i < store.GetCsGroups().Count; i++)
		{
			CS_DBT_GROUP cs_DBT_GROUP = store.GetCsGroups()[i];
			for (int j = 0; j < cs_DBT_GROUP.usnContactArray.Length; j++)
			{
				if (cs_DBT_GROUP.usnContactArray[j] == contactId)
				{
					cs_DBT_GROUP.usnContactArray[j] = 65535;
					cs_DBT_GROUP.ucMember--;
					if (groupManager.GetGroupContactItems(cs_DBT_GROUP, store, out list).Count == 0)
					{
						cs_DBT_GROUP.ucMember = 1;
						if (list.Count > 0)
						{
							cs_DBT_GROUP.usnContactArray[0] = ushort.Parse(list[0].Key);
						}
					}
					break;
				}
			}
			// Compaction and write-back happen for every group, including groups without a match.
			cs_DBT_GROUP.usnContactArray = catalog.CompactUShorts(cs_DBT_GROUP.usnContactArray);
			store.GetCsGroups()[i] = cs_DBT_GROUP;
		}
	}

	/// <summary>
	/// Empties the digital contact table and detaches every NS one-call that has a destination,
	/// setting it to 65535 with call type 0 and preset SMS 255. One newly built digital contact is
	/// then added, so the table is left with exactly one entry.
	/// </summary>
	public void UnlinkDeletedContacts(RadioDataStore store, bool resetAll)
	{
		RadioConfigBuilder builder = new RadioConfigBuilder();
		NS_DBT_ONECALL nS_DBT_ONECALL;
		store.GetDigitalContacts().Clear();
		for (int i = 0; i < store.GetNsOneCalls().Count; i++)
		{
			nS_DBT_ONECALL = store.GetNsOneCalls()[i];
			if (nS_DBT_ONECALL.usDstDContackId != ushort.MaxValue)
			{
				nS_DBT_ONECALL.usDstDContackId = ushort.MaxValue;
				nS_DBT_ONECALL.ucCallType = 0;
				nS_DBT_ONECALL.ucPresetSmsId = byte.MaxValue;
				store.GetNsOneCalls()[i] = nS_DBT_ONECALL;
			}
		}
		store.GetDigitalContacts().Add(builder.BuildDContactDetailed(RadioEnums.ContactAction.Add, store));
	}

	/// <summary>
	/// Deletes every DMR contact whose call ID decodes to kind 1. It then adds one built contact
	/// and makes that contact the sole member of every group.
	/// </summary>
	public void RebuildDmrContacts(RadioDataStore store)
	{
		int kind = 0;
		RadioConfigBuilder builder = new RadioConfigBuilder();
		ContactManager contactManager = new ContactManager();
		int number = 0;
		System.Collections.Generic.IList<CS_DBT_DMRCONTACT_LIST> list = new System.Collections.Generic.List<CS_DBT_DMRCONTACT_LIST>();
		bool contactVer = store.GetRadioModel().ContactVer;
		// kind and number are overwritten by DecodeCallId on each iteration; the call mode is read
		// once before the loop.
		byte callMode = store.GetCsGeneralSettings().ucCallMode;
		foreach (CS_DBT_DMRCONTACT_LIST item in store.GetCsDmrContactLists())
		{
			contactManager.DecodeCallId(item.ucCallID, ref kind, ref number, contactVer, callMode);
			if (kind == 1)
			{
				list.Add(item);
			}
		}
		for (int i = 0; i < list.Count; i++)
		{
			CS_DBT_DMRCONTACT_LIST contact = list[i];
			contactManager.DeleteDmrContact(contact.ucContactID, store);
		}
		CS_DBT_DMRCONTACT_LIST newContact = builder.BuildCsDmrContactListA(store);
		store.GetCsDmrContactLists().Add(newContact);
		for (int i = 0; i < store.GetCsGroups().Count; i++)
		{
			CS_DBT_GROUP cs_DBT_GROUP = store.GetCsGroups()[i];
			cs_DBT_GROUP.ucMember = 1;
			cs_DBT_GROUP.usnContactArray = new ushort[16];
			cs_DBT_GROUP.usnContactArray[0] = newContact.ucContactID;
			for (int k = 1; k < 16; k++)
			{
				cs_DBT_GROUP.usnContactArray[k] = 65535;
			}
			store.GetCsGroups()[i] = cs_DBT_GROUP;
		}
	}

	/// <summary>
	/// Maps key ID to decoded alias for the table chosen by keyType (0, 1 or 2), skipping entries
	/// with ID 255 or no alias. When nothing qualifies, a single placeholder keyed "255" is
	/// returned instead of an empty list.
	/// </summary>
	public System.Collections.Generic.IList<ListItem> BuildEncryptKeyList(RadioDataStore store, int keyType)
	{
		CS_DBT_DMR_ENCRYPT_KEY_T cS_DBT_DMR_ENCRYPT_KEY_T = default(CS_DBT_DMR_ENCRYPT_KEY_T);
		System.Collections.Generic.IList<ListItem> list = new System.Collections.Generic.List<ListItem>();
		if (keyType == 0)
		{
			foreach (CS_DBT_DMR_ENCRYPT_KEY_T item in store.GetCsDmrEncryptKeyEntries())
			{
				cS_DBT_DMR_ENCRYPT_KEY_T = item;
				if (cS_DBT_DMR_ENCRYPT_KEY_T.ucKeyId != byte.MaxValue && cS_DBT_DMR_ENCRYPT_KEY_T.ucKeyAlias != null)
				{
					list.Add(new ListItem(cS_DBT_DMR_ENCRYPT_KEY_T.ucKeyId.ToString(), catalog.DecodeUnicodeString(cS_DBT_DMR_ENCRYPT_KEY_T.ucKeyAlias)));
				}
			}
		}
		if (keyType == 1)
		{
			foreach (CS_DBT_DMR_ENCRYPT_KEY_T_ARC4 arc4Key in store.GetCsDmrArc4Keys())
			{
				if (arc4Key.ucKeyId != byte.MaxValue && arc4Key.ucKeyAlias != null)
				{
					list.Add(new ListItem(arc4Key.ucKeyId.ToString(), catalog.DecodeUnicodeString(arc4Key.ucKeyAlias)));
				}
			}
		}
		if (keyType == 2)
		{
			foreach (CS_DBT_DMR_ENCRYPT_KEY_T_AES aesKey in store.GetCsDmrAesKeys())
			{
				if (aesKey.ucKeyId != byte.MaxValue && aesKey.ucKeyAlias != null)
				{
					list.Add(new ListItem(aesKey.ucKeyId.ToString(), catalog.DecodeUnicodeString(aesKey.ucKeyAlias)));
				}
			}
		}
		if (list.Count == 0)
		{
			list.Add(new ListItem(byte.MaxValue.ToString(), ModelCatalog.LocalizedStrings[StringLookup.fix(778191230)]));
		}
		return list;
	}

	/// <summary>
	/// Changes only the Part5.ubEncrypt flag and stores the settings record back.
	/// </summary>
	public void SetEncryption(RadioDataStore store, bool encrypt)
	{
		CS_DBT_GS cS_DBT_GS = store.GetCsGeneralSettings();
		cS_DBT_GS.Part5.ubEncrypt = encrypt;
		store.SetCsGeneralSettings(cS_DBT_GS);
	}
}

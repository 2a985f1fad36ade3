/*
 * Edits the group, DMR contact, one-call, alarm and encryption-key tables held in a
 * RadioDataStore. Each method reads records from the store, changes them in a local variable, then
 * writes them back by index or through a setter. In these tables 65535 marks an empty contact
 * slot, and the reset methods rebuild each group as a 16-slot array with one member in slot 0.
 */
using BFDX_Common;
using DM037_V2.Model;

public sealed class ContactGroupEditor
{
	/// <summary>
	/// Supplies CompactUShorts for packing group contact arrays and DecodeUnicodeString for turning
	/// key aliases into display text.
	/// </summary>
	private ModelCatalog catalog = new ModelCatalog();

	private GroupManager groupManager = new GroupManager();

	public ContactGroupEditor()
	{
	}

	/// <summary>
	/// Keeps exactly one group: the first existing one, or a newly built one when the table is
	/// empty. The group list is then rebuilt with that group's ID as its first entry, so the list
	/// names only the group that remains.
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
	/// Clears at most the first slot matching contactId in each group and lowers its member count.
	/// Example: slots [3,5,7,65535…] with 3 members and contactId 5 become [3,65535,7,…] with 2
	/// members. If GetGroupContactItems then finds no contacts, the count is forced to 1, and slot
	/// 0 takes the first key of the out list when that list has one.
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
			// Every group is compacted and written back by index, whether or not it held the
			// contact.
			cs_DBT_GROUP.usnContactArray = catalog.CompactUShorts(cs_DBT_GROUP.usnContactArray);
			store.GetCsGroups()[i] = cs_DBT_GROUP;
		}
	}

	/// <summary>
	/// Replaces the DMR contact table with two newly built entries, then resets every group to one
	/// member with contact ID 0 in slot 0.
	/// </summary>
	public void ResetGroupsAndCalls(RadioDataStore store)
	{
		RadioConfigBuilder builder = new RadioConfigBuilder();
		store.GetCsDmrContactLists().Clear();
		store.GetCsDmrContactLists().Add(builder.BuildCsDmrContactListA(store));
		store.GetCsDmrContactLists().Add(builder.BuildCsDmrContactListB(store));
		for (int i = 0; i < store.GetCsGroups().Count; i++)
		{
			CS_DBT_GROUP cs_DBT_GROUP = store.GetCsGroups()[i];
			cs_DBT_GROUP.ucMember = 1;
			cs_DBT_GROUP.usnContactArray = new ushort[16];
			cs_DBT_GROUP.usnContactArray[0] = 0;
			for (int j = 1; j < 16; j++)
			{
				cs_DBT_GROUP.usnContactArray[j] = 65535;
			}
			store.GetCsGroups()[i] = cs_DBT_GROUP;
		}
		for (int i = 0; i < store.GetCsOneCalls().Count; i++)
		{
			CS_DBT_ONECALL cs_DBT_ONECALL = store.GetCsOneCalls()[i];
			// Only one-calls that have a destination are changed; each gets destination 65535,
			// call type 0 and preset SMS ID 255.
			if (cs_DBT_ONECALL.usDstDContackId != 65535)
			{
				cs_DBT_ONECALL.usDstDContackId = 65535;
				cs_DBT_ONECALL.ucCallType = 0;
				cs_DBT_ONECALL.ucPresetSmsId = 255;
				store.GetCsOneCalls()[i] = cs_DBT_ONECALL;
			}
		}
		CS_DBT_ALARM cs_DBT_ALARM = store.GetCsAlarms();
		// The alarm ID is checked only when its decimal form has eight digits; if
		// GetCallerCategory returns 0 for the current call mode, the ID is replaced with a fixed
		// value.
		if (cs_DBT_ALARM.ucAlarmId.ToString().Length == 8)
		{
			ContactManager contactManager = new ContactManager();
			int category = contactManager.GetCallerCategory(cs_DBT_ALARM.ucAlarmId.ToString(), (RadioEnums.CallMode)(int)store.GetCsGeneralSettings().ucCallMode);
			if (category == 0)
			{
				cs_DBT_ALARM.ucAlarmId = 32820200u;
				store.SetCsAlarms(cs_DBT_ALARM);
			}
		}
	}

	public void RebuildDmrContacts(RadioDataStore store)
	{
		int kind = 0;
		RadioConfigBuilder builder = new RadioConfigBuilder();
		ContactManager contactManager = new ContactManager();
		int number = 0;
		System.Collections.Generic.IList<CS_DBT_DMRCONTACT_LIST> list = new System.Collections.Generic.List<CS_DBT_DMRCONTACT_LIST>();
		bool contactVer = store.GetRadioModel().ContactVer;
		foreach (CS_DBT_DMRCONTACT_LIST item in store.GetCsDmrContactLists())
		{
			contactManager.DecodeCallId(item.ucCallID, ref kind, ref number, contactVer, store.GetCsGeneralSettings().ucCallMode);
			if (kind == 1)
			{
				list.Add(item);
			}
		}
		// Matches are collected first and deleted in a second pass, so DeleteDmrContact never runs
		// while the store's list is being enumerated.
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
	/// keyType 0, 1 or 2 selects the general, ARC4 or AES key table, and any other value matches
	/// none. Entries with ID 255 or a null alias are skipped. An empty result gets one placeholder
	/// item keyed "255", so the list returned always has at least one item.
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
	/// Only Part5.ubEncrypt changes; the edited record is stored back through SetCsGeneralSettings.
	/// </summary>
	public void SetEncryption(RadioDataStore store, bool encrypt)
	{
		CS_DBT_GS cS_DBT_GS = store.GetCsGeneralSettings();
		cS_DBT_GS.Part5.ubEncrypt = encrypt;
		store.SetCsGeneralSettings(cS_DBT_GS);
	}
}

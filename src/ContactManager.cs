/*
 * Maintains the contact tables of a radio configuration held in a RadioDataStore: the digital
 * contact list (GetDigitalContacts) and the DMR contact list (GetCsDmrContactLists). It finds
 * unused contact ids, sort ids, caller numbers and default names by linear scans over those lists.
 * It packs and unpacks a 32-bit caller id whose high bits hold a call type and whose low bits hold
 * a number, and it validates and clamps eight-digit caller numbers read as 3+2+3 digit groups.
 * Deleting contacts also resets references to them in channels, one-touch calls, receive group
 * lists and DCG arrays to 65535. Edits follow one pattern: copy a list entry, change the copy, and
 * assign it back to the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BFDX.PO.UIText;

/// <summary>
/// Holds no state besides the catalog helper, so every method reads and writes only the
/// RadioDataStore passed in, and separate instances behave the same.
/// </summary>
public sealed class ContactManager
{
	/// <summary>
	/// Used for StripInvalidChars when comparing digital contact names, CompactUShorts when a
	/// receive group slot is emptied, and ReplaceChannel when a channel's default contact is
	/// cleared.
	/// </summary>
	private readonly ModelCatalog catalog = new ModelCatalog();

	/// <summary>사용되지 않은 연락처 ID 검색
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeContactId(RadioDataStore store)
	{
		// Returns the lowest usContactId in 0..ContactMaxCount-1 that no digital contact holds.
		// For ids {0,1,3} the result is 2. The result is 0 both when 0 is free and when every id
		// is taken, so callers cannot tell those cases apart from the value alone.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < store.GetRadioModel().ContactMaxCount; i++)
		{
			used = false;
			foreach (var item in store.GetDigitalContacts())
			{
				if (item.usContactId != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <summary>사용되지 않은 콜 ID 검색
	/// </summary>
	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public int FindFreeCallerId(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		int i;
		bool used;
		var freeId = 0;
		used = false;
		int callID;
		int callerID = 0;
		callID = 0;
		var isContactVer = store.GetRadioModel().ContactVer;
		// Tries numbers 1 through 16777214 in order and returns the first one no contact holds, or
		// 0 when all are held. With callType 0 a contact blocks a number whatever its decoded
		// type. With any other type only contacts of that decoded type block it. With group
		// numbers {1,2} held and callType Group, the result is 3.
		for (i = 1; i < 16777215; i++)
		{
			used = false;
			foreach (var item in store.GetDigitalContacts())
			{
				// Decoding uses the model's ContactVer and the DmrBasic call mode, so the
				// type/number split matches DecodeCallId's rules for this radio; callerID and
				// callID are overwritten for each contact.
				DecodeCallId(item.ulCallerId, ref callerID, ref callID, isContactVer, store.GetDmrBasic().ucCallMode);
				if ((int) callType == 0)
				{
					if (callID != i)
					{
						continue;
					}
					used = true;
					break;
				}
				if (callerID == (int) callType && callID == i)
				{
					used = true;
					break;
				}
			}
			if (!used)
			{
				freeId = i;
				break;
			}
		}
		return freeId;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public int NextCallerIdForType(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Only Group goes to the group search; every other type, including private and all-call,
		// gets an individual-range number from FindNextAnalogCallerId.
		if (callType != RadioEnums.ContactAction.Call_Type_Group)
		{
			return FindNextAnalogCallerId(store);
		}
		return FindNextAnalogGroupCallerId(store);
	}

	/// <param name="unCallerId">전체 사용자 Id</param>
	/// <param name="n1">사용자 Id 이름</param>
	/// <param name="n2">사용자 Id</param>
	/// <param name="isCallerVer1">기존 isContactVer 1~15bit</param>
	/// <param name="mode">표준 모드, MNIS모드 구분</param>
	public void DecodeCallId(uint unCallerId, ref int n1, ref int n2, bool isCallerVer1, byte mode)
	{
		// Call mode 3 ignores isCallerVer1 and always uses the 4-bit type and 24-bit number split
		// of DecodeCallIdFields.
		if (mode == 3)
		{//M.NIS 모드
			DecodeCallIdFields(unCallerId, ref n1, ref n2);
			return;
		}
		// Without version 1 the top 8 bits are the type and the low 24 bits the number: 0x01000064
		// gives n1 = 1, n2 = 100. With version 1 the top 4 bits are the type and the low 28 bits
		// the number: 0x20000064 gives n1 = 2, n2 = 100.
		if (!isCallerVer1)
		{
			n1 = (int)(unCallerId >> 24);
			n2 = (int)(unCallerId & 0xFFFFFF);
		}
		else
		{
			n1 = (int)(unCallerId >> 28);
			n2 = (int)(unCallerId & 0xFFFFFFF);
		}

	}

	/// <param name="unCallerId">전체 Id</param>
	/// <param name="n1">id</param>
	/// <param name="n2">id이름</param>
	/// <param name="isCallerVer1">버전 1</param>
	/// <param name="mode">모드</param>
	public void DecodeCallIdBitwise(uint unCallerId, ref int n1, ref int n2, bool isCallerVer1, byte mode)
	{
		// Gives the same split as the version-1 branch of DecodeCallId, bits 28-31 into n1 and
		// bits 0-27 into n2, but does it bit by bit through BitArray; isCallerVer1 and mode are
		// not read.
		var callerIdBytes = new byte[4];
		// BitConverter.GetBytes follows machine byte order and BitArray numbers bits from the
		// lowest bit of byte 0, so on a little-endian machine bit 31 is the top bit of the uint.
		Array.Copy(BitConverter.GetBytes(unCallerId), 0, callerIdBytes, 0, 4);
		var bitArray2 = new BitArray(callerIdBytes);
		var bitArray3 = new BitArray(4);
		bitArray3[3] = bitArray2[31];
		bitArray3[2] = bitArray2[30];
		bitArray3[1] = bitArray2[29];
		bitArray3[0] = bitArray2[28];
		var typeBytes = new byte[1];
		// CopyTo packs bitArray3[0] into the lowest bit of the byte, so n1 ends up in 0..15.
		bitArray3.CopyTo(typeBytes, 0);
		n1 = typeBytes[0];
		var bitArray4 = new BitArray(callerIdBytes);
		// Clearing the top four bits leaves only the 28-bit number, so n2 read as Int32 is never
		// negative.
		bitArray4[31] = false;
		bitArray4[30] = false;
		bitArray4[29] = false;
		bitArray4[28] = false;
		var idBytes = new byte[4];
		bitArray4.CopyTo(idBytes, 0);
		n2 = BitConverter.ToInt32(idBytes, 0);

	}

	/// <summary>Contact ID 생성
	/// </summary>
	/// <param name="n1">Id</param>
	/// <param name="n2">Id 이름</param>
	/// <param name="isContactVer1">기존 1~15번 비트</param>
	public uint EncodeCallId(int n1, int n2, bool isContactVer1)
	{
		// Inverse of DecodeCallId's non-MNIS branches. Type 1 with number 100 gives 0x01000064
		// without version 1, and 0x10000064 with it. Only n2 is masked, so n1 must fit in 8 bits
		// (4 bits for version 1) to decode back to the same value.
		if (!isContactVer1)
		{
			return (uint)((n1 << 24) + (n2 & 0xFFFFFF));
		}
		return (uint)((n1 << 28) + (n2 & 0xFFFFFFF));
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public int FindFreeCallerSlot(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Gathers the numbers of every digital contact whose type matches callType and sorts them
		// ascending. It then walks them, moving freeId past each value equal to it, so one pass
		// finds the first gap counting from 1. Numbers {1,2,4} move freeId 1 to 2 to 3; 4 does not
		// match, so the result is 3. A repeated 2 is compared against 3 and skipped.
		var freeId = 1;
		var list = new List<int>();
		var callerType = (int)callType;
		var decodedType = 0;
		var callID = 0;
		foreach (var item in store.GetDigitalContacts())
		{
			// DecodeCallIdFields is used here regardless of model version or call mode, so the
			// type always comes from bits 28-31 and the number from bits 0-23.
			DecodeCallIdFields(item.ulCallerId, ref decodedType, ref callID);
			if (decodedType.Equals(callerType))
			{
				list.Add(callID);
			}
		}
		list.Sort();
		list.IndexOf(freeId);
		for (var i = 0; i < list.Count; i++)
		{
			if (freeId != list[i])
			{
				continue;
			}
			// The step goes through ClampPhoneNumber, so crossing a range edge jumps. For example
			// 999999 + 1 = 1000000 splits into prefix 1 and remainder 0, and the remainder is
			// raised to 999999, giving 1999999.
			freeId = ClampPhoneNumber(freeId + 1);
		}
		return freeId;
	}

	/// <param name="unCallerId">전체 Id</param>
	/// <param name="n1">id</param>
	/// <param name="n2">id 이름</param>
	public void DecodeCallIdFields(uint unCallerId, ref int n1, ref int n2)
	{
		// Bits 24-27 are dropped, so 0x2F000064 gives n1 = 2 and n2 = 100.
		n1 = (int)((unCallerId & 0xF0000000) >> 28);
		n2 = (int)(unCallerId & 0xFFFFFF);
	}

	/// <param name="n1">id</param>
	/// <param name="n2">id 이름</param>
	public uint PackCallId(int n1, int n2)
	{
		// n2 is added without a mask, so it must stay below 2^28 to leave the type bits alone, and
		// below 2^24 to survive DecodeCallIdFields unchanged.
		return (uint)((n1 << 28) + n2);
	}

	/// <param name="n">사용자 ID</param>
	public int ClampPhoneNumber(int n)
	{
		// Splits n into a millions prefix and a six-digit remainder. Prefix 0-9 keeps remainders
		// 1..999999, otherwise 999999. Prefix 10-14 keeps remainders 0..9999, otherwise 9999. Any
		// other prefix gives 14009999. Examples: 5000000 gives 5999999, 12000500 stays, 12050000
		// gives 12009999, 20000000 gives 14009999.
		var n1 = n / 1000000;
		var n2 = n % 1000000;
		if (n1 >= 0 && n1 <= 9)
		{
			if (n2 < 1 || n2 > 999999)
			{
				n2 = 999999;
			}
		}
		else if (n1 < 10 || n1 > 14)
		{
			n1 = 14;
			n2 = 9999;
		}
		else if (n2 < 0 || n2 > 9999)
		{
			n2 = 9999;
		}
		return n1 * 1000000 + n2;
	}

	/// <param name="n">디지털 ID</param>
	public int ClampFrequency(int n)
	{
		// Reads n as a 3-digit head, 2-digit middle and 3-digit tail and forces it into the
		// individual-number ranges. The head is 328..806, the middle 20..89, and the tail is
		// 200..899 for middles 20-41 or 200..549 for middles 42-89. A head out of range replaces
		// the whole number with 32820200 or 80689549. 50045100 becomes 50045200, and 50045700
		// becomes 50045549.
		var n1 = n / 100000;
		var n2 = n % 100000 / 1000;
		var n3 = n % 100000 % 1000;
		int n4;
		int n5;
		int n6;
		if (n1 < 328)
		{
			n4 = 328;
			n5 = 20;
			n6 = 200;
		}
		else if (n1 > 806)
		{
			n4 = 806;
			n5 = 89;
			n6 = 549;
		}
		else
		{
			n4 = n1;
			if (n2 < 20)
			{
				n5 = 20;
				n6 = 200;
			}
			else if (n2 > 89)
			{
				n5 = 89;
				n6 = 549;
			}
			else
			{
				n5 = n2;
				if (n2 >= 20 && n2 <= 41)
				{
					if (n3 < 200)
					{
						n6 = 200;
					}
					else if (n3 > 899)
					{
						n6 = 899;
					}
					else
					{
						n6 = n3;
					}
				}
				else if (n3 < 200)
				{
					n6 = 200;
				}
				else if (n3 > 549)
				{
					n6 = 549;
				}
				else
				{
					n6 = n3;
				}
			}
		}
		return n4 * 100000 + n5 * 1000 + n6;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public string GenerateDefaultContactName(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		FindFreeCallerId(callType, store);
		var text = string.Empty;
		// Picks a localized prefix by call type; any other type keeps an empty prefix, so
		// candidate names are bare numbers.
		if (callType == RadioEnums.ContactAction.Call_Type_AllCall)
		{
			text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200218)];
		}
		else if (callType == RadioEnums.ContactAction.Call_Type_Group)
		{
			text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200240)];
		}
		else if (callType == RadioEnums.ContactAction.Call_Type_Private)
		{
			text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200239)];
		}
		var name = string.Empty;
		var i = 0;
		// Tries prefix+1, prefix+2, and so on, and stops at the first name no digital contact
		// uses. 65535 is passed as the contact to ignore, the value used elsewhere for an empty
		// reference. If every candidate up to ContactMaxCount is taken, the last one tried is
		// returned even though it exists. With ContactMaxCount 0 the result is an empty string.
		while (i < store.GetRadioModel().ContactMaxCount)
		{
			name = text + (i + 1);
			if (!ContactNameExists(name, 65535, store))
			{
				break;
			}
			i++;
		}
		return name;
	}

	/// <summary>명칭 중복 체크
	/// </summary>
	/// <param name="name">명칭</param>
	/// <param name="currContactID">현재 연락처 ID</param>
	/// <param name="store">컨텍트</param>
	public bool ContactNameExists(string name, ushort currContactID, RadioDataStore store)
	{
		// Skips the entry whose id is currContactID, so keeping a contact's own name is not a
		// clash. Stored names pass through StripInvalidChars before an exact, case-sensitive
		// comparison with name, which is not stripped.
		var result = false;
		for (var i = 0; i < store.GetDigitalContacts().Count; i++)
		{
			if (store.GetDigitalContacts()[i].usContactId != currContactID &&
			    catalog.StripInvalidChars(store.GetDigitalContacts()[i].strName) == name)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <param name="store">컨텍트</param>
	public int FindFirstAnalogContactId(RadioDataStore store)
	{
		// Returns the usContactId of the first contact in list order whose decoded type is 1, the
		// type other methods here treat as group, or -1 when there is none.
		int result;
		var n = -1;
		var n2 = 0;
		bool isContactVer;
		var n3 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		for (result = 0; result < store.GetDigitalContacts().Count; result++)
		{
			DecodeCallId(store.GetDigitalContacts()[result].ulCallerId, ref n2, ref n3, isContactVer,
			    store.GetDmrBasic().ucCallMode);
			if (n2 == 1)
			{
				n = store.GetDigitalContacts()[result].usContactId;
				break;
			}
		}
		return n;
	}

	/// <param name="contactID">컨텍트 ID</param>
	/// <param name="store">컨텍트</param>
	public DM037_V2.Model.DBT_DCONTACT FindContactById(ushort contactID, RadioDataStore store)
	{
		// When no contact has contactID, a newly constructed DBT_DCONTACT is returned instead of
		// null, so the caller has to tell a miss from a hit by the returned fields.
		var item = new DM037_V2.Model.DBT_DCONTACT();
		for (var i = 0; i < store.GetDigitalContacts().Count; i++)
		{
			if (store.GetDigitalContacts()[i].usContactId == contactID)
			{
				item = store.GetDigitalContacts()[i];
				break;
			}
		}
		return item;
	}

	/// <summary>입력받은 ID에 해당하는 CS_DBT_DMRCONTACT_LIST 구조체 값
	/// </summary>
	/// <param name="contactID">콘텍트 id</param>
	/// <param name="store">컨텍트</param>
	/// <param name="found">검색 여부</param>
	/// <returns>검색 후 아이템이 있으면 구조체 값 아니면 null 리턴</returns>
	public DM037_V2.Model.CS_DBT_DMRCONTACT_LIST FindDmrContactById(ushort contactID, RadioDataStore store, ref bool found)
	{
		// found is only ever set to true, so the caller must pass it in as false; on a miss the
		// result is null and found keeps its incoming value.
		DM037_V2.Model.CS_DBT_DMRCONTACT_LIST cSDBT_DMRCONTACT_LIST = null;
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			if (store.GetCsDmrContactLists()[i].ucContactID != contactID)
			{
				continue;
			}
			cSDBT_DMRCONTACT_LIST = store.GetCsDmrContactLists()[i];
			found = true;
			break;
		}
		return cSDBT_DMRCONTACT_LIST;
	}

	/// <summary> 해당 연락처 삭제
	/// </summary>
	/// <param name="usContactId">컨텍트 id</param>
	/// <param name="store">컨텍트 전체</param>
	public void RemoveContactReferences(ushort usContactId, RadioDataStore store)
	{
		// Order of work: one-call entries that target the contact get 65535, preset SMS 255 and
		// call type 255. Then receive group slots holding the id are emptied, the contact is
		// removed, and digital channels defaulting to it get 65535.
		for (var i = 0; i < store.GetNsOneCalls().Count; i++)
		{
			var cSDBT_ONECALL = store.GetNsOneCalls()[i];
			if (cSDBT_ONECALL.usDstDContackId == usContactId)
			{
				cSDBT_ONECALL.usDstDContackId = 65535;
				cSDBT_ONECALL.ucPresetSmsId = 255;
				cSDBT_ONECALL.ucCallType = 255;
				store.GetNsOneCalls()[i] = cSDBT_ONECALL;
			}
		}

		for (var i = 0; i < store.GetRxGroupLists().Count; i++)
		{
			var cs_DBT_RX_GROUP_LIST = store.GetRxGroupLists()[i];
			for (var j = 0; j < cs_DBT_RX_GROUP_LIST.usnGroupArray.Length; j++)
			{
				if (cs_DBT_RX_GROUP_LIST.usnGroupArray[j] != usContactId)
				{
					continue;
				}
				cs_DBT_RX_GROUP_LIST.usnGroupArray[j] = 65535;
				// Each hit empties the slot, lowers ucGroupNum by one and compacts the array
				// through CompactUShorts before the list entry is written back.
				cs_DBT_RX_GROUP_LIST.ucGroupNum -= 1;
				cs_DBT_RX_GROUP_LIST.usnGroupArray = catalog.CompactUShorts(cs_DBT_RX_GROUP_LIST.usnGroupArray);
				store.GetRxGroupLists()[i] = cs_DBT_RX_GROUP_LIST;
			}
		}

		// Every entry with the id is removed through RemoveAt on the store's own list.
		for (var i = 0; i < store.GetDigitalContacts().Count; i++)
		{
			if (store.GetDigitalContacts()[i].usContactId == usContactId)
			{
				store.GetDigitalContacts().RemoveAt(i);
			}
		}

		for (var i = 0; i < store.GetChannels().Count; i++)
		{
			var dBT_CHANNEL = store.GetChannels()[i];
			// Channels of type 1 are skipped, so their tDigital data is neither examined nor
			// rewritten.
			if (dBT_CHANNEL.ucChType == 1)
			{
				continue;
			}
			var dBT_CHANNEL_DIGITAL = dBT_CHANNEL.tDigital;
			if (dBT_CHANNEL_DIGITAL.usDefContactId == usContactId)
			{
				dBT_CHANNEL_DIGITAL.usDefContactId = 65535;
				dBT_CHANNEL.tDigital = dBT_CHANNEL_DIGITAL;
				// Besides updating the list copy, the changed channel is also passed to
				// catalog.ReplaceChannel with the store.
				catalog.ReplaceChannel(dBT_CHANNEL, store);
			}
			store.GetChannels()[i] = dBT_CHANNEL;
		}
	}

	/// <param name="store">연락처</param>
	public void ReassignContactSortIds(RadioDataStore store)
	{
		// Sets each usSortId to the entry's list position, so after a sort or a removal the sort
		// ids run 0..Count-1 in list order with no gaps.
		var i = 0;
		while (i < store.GetDigitalContacts().Count)
		{
			var dBT_DCONTACT = store.GetDigitalContacts()[i];
			dBT_DCONTACT.usSortId = (ushort) i;
			store.GetDigitalContacts()[i] = dBT_DCONTACT;
			i++;
		}
	}

	/// <param name="contactSorts">연락처 정보</param>
	/// <param name="store">컨텍트</param>
	public void ReassignDmrNameSortIds(List<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> contactSorts, RadioDataStore store)
	{
		// Numbers only the given subset, such as the group list from GetSortedDmrContacts, from 0.
		// Each entry is also written back to the store, so group and private entries can end up
		// sharing the same ucNameSortID values.
		var i = 0;
		while (i < contactSorts.Count)
		{
			var item = contactSorts[i];
			item.ucNameSortID = (ushort) i;
			contactSorts[i] = item;
			ReplaceDmrContact(store, item);
			i++;
		}
	}

	/// <param name="store">컨텍트</param>
	/// <param name="contactSort">연락처 정보</param>
	public void ReplaceDmrContact(RadioDataStore store, DM037_V2.Model.CS_DBT_DMRCONTACT_LIST contactSort)
	{
		// Replaces every store entry whose ucContactID matches; when none matches, the store is
		// left unchanged.
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			if (store.GetCsDmrContactLists()[i].ucContactID == contactSort.ucContactID)
			{
				store.GetCsDmrContactLists()[i] = contactSort;
			}
		}
	}

	/// <param name="store">컨텍트</param>
	public bool HasSpecialCaller(RadioDataStore store)
	{
		// Any call mode other than 0 returns true at once. In mode 0 the result is true only when
		// some digital contact decodes to type 3 under the model's ContactVer split.
		var result = false;
		var n = 0;
		if (store.GetDmrBasic().ucCallMode != 0)
		{
			return true;
		}
		bool isContactVer;
		var n2 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		foreach (var item in store.GetDigitalContacts())
		{
			DecodeCallId(item.ulCallerId, ref n, ref n2, isContactVer, store.GetDmrBasic().ucCallMode);
			if (n != 3)
			{
				continue;
			}
			result = true;
			break;
		}
		return result;
	}

	/// <param name="usContactId">컨텍트Id</param>
	/// <param name="callId">Id</param>
	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public bool HasDuplicateCallerForContact(ushort usContactId, int callId, RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// The contact with usContactId is skipped so an edit does not clash with its own stored
		// value. callType 0 compares numbers across all types; other types also need the decoded
		// type to match. If contact 7 holds group 100 and contact 5 is edited to group 100, the
		// result is true; if contact 7 held private 100, it would be false.
		var result = false;
		var callerID = 0;
		int callID;
		callID = 0;
		var isContactVer = store.GetRadioModel().ContactVer;
		foreach (var item in store.GetDigitalContacts())
		{
			DecodeCallId(item.ulCallerId, ref callerID, ref callID, isContactVer, store.GetDmrBasic().ucCallMode);
			if ((int) callType == 0)
			{
				if (callID != callId || item.usContactId == usContactId)
				{
					continue;
				}
				result = true;
				break;
			}
			if (callerID == (int) callType && callID == callId && item.usContactId != usContactId)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <param name="contactId">연락처</param>
	/// <param name="callId">id</param>
	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public bool HasDuplicateDmrCaller(ushort contactId, int callId, RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Same rule as HasDuplicateCallerForContact, applied to the DMR list and decoded with the
		// CsGeneralSettings call mode.
		var result = false;
		var callerID = 0;
		int callID;
		callID = 0;
		var isContactVer = store.GetRadioModel().ContactVer;
		foreach (var item in store.GetCsDmrContactLists())
		{
			DecodeCallId(item.ucCallID, ref callerID, ref callID, isContactVer, store.GetCsGeneralSettings().ucCallMode);
			if ((int) callType == 0)
			{
				if (callID != callId || item.ucContactID == contactId)
				{
					continue;
				}
				result = true;
				break;
			}
			if (callerID == (int) callType && callID == callId && item.ucContactID != contactId)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <param name="usContactId">연락처</param>
	/// <param name="callId">id</param>
	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public bool HasConflictingDmrCaller(ushort usContactId, int callId, RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Same scan and result as HasDuplicateDmrCaller for the same arguments.
		var result = false;
		var callerID = 0;
		int callID;
		callID = 0;
		var isContactVer = store.GetRadioModel().ContactVer;
		foreach (var item in store.GetCsDmrContactLists())
		{
			DecodeCallId(item.ucCallID, ref callerID, ref callID, isContactVer, store.GetCsGeneralSettings().ucCallMode);
			if ((int) callType == 0)
			{
				if (callID != callId || item.ucContactID == usContactId)
				{
					continue;
				}
				result = true;
				break;
			}
			if (callerID == (int) callType && callID == callId && item.ucContactID != usContactId)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>명칭이 중복되는지 체크
	/// </summary>
	/// <param name="name">명칭</param>
	/// <param name="currContactID">현재 컨텍트 Id</param>
	/// <param name="store">컨텍트</param>
	public bool DmrNameExists(string name, ushort currContactID, RadioDataStore store)
	{
		// Exact case-sensitive comparison against strDMRName; unlike ContactNameExists, no
		// characters are stripped first.
		var result = false;
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			if (store.GetCsDmrContactLists()[i].ucContactID != currContactID &&
			    store.GetCsDmrContactLists()[i].strDMRName == name)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>명칭이 중복되는지 체크
	/// </summary>
	/// <param name="name">명칭</param>
	/// <param name="currContactID">현재 컨텍트 Id</param>
	/// <param name="store">컨텍트</param>
	public bool DmrNameTaken(string name, ushort currContactID, RadioDataStore store)
	{
		// Same check as DmrNameExists.
		var result = false;
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			if (store.GetCsDmrContactLists()[i].ucContactID != currContactID &&
			    store.GetCsDmrContactLists()[i].strDMRName == name)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>사용되지 않은 DMR 연락처 ID 검색
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeDmrContactId(RadioDataStore store)
	{
		// Lowest ucContactID in 0..Limits.MaxDmrContactCount-1 that is not used by a DMR entry.
		// Returns 0 both when 0 is free and when all ids are taken.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < Limits.MaxDmrContactCount; i++)
		{
			used = false;
			foreach (var item in store.GetCsDmrContactLists())
			{
				if (item.ucContactID != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <summary>사용되지 않은 DMR 연락처 ID 검색
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeDmrId(RadioDataStore store)
	{
		// Same search and result as FindFreeDmrContactId, including 0 both when 0 is free and when
		// all ids are taken.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < Limits.MaxDmrContactCount; i++)
		{
			used = false;
			foreach (var item in store.GetCsDmrContactLists())
			{
				if (item.ucContactID != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <summary>
	/// 사용 가능한 아이디 가져오기
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeContactSortId(RadioDataStore store)
	{
		// Lowest usSortId in 0..ContactMaxCount-1 no digital contact holds, or 0 when all are
		// held.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < store.GetRadioModel().ContactMaxCount; i++)
		{
			used = false;
			foreach (var item in store.GetDigitalContacts())
			{
				if (item.usSortId != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <summary>
	/// 사용 가능한 아이디 가져오기
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeDmrNameSortId(RadioDataStore store)
	{
		// Looks across group and private entries together. After ReassignDmrNameSortIds numbers
		// each type from 0, the result is the length of the longer run: groups 0-2 and privates
		// 0-4 give 5.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < Limits.MaxDmrContactCount; i++)
		{
			used = false;
			foreach (var item in store.GetCsDmrContactLists())
			{
				if (item.ucNameSortID != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <summary>
	/// 사용 가능한 아이디 가져오기
	/// </summary>
	/// <param name="store">연락처</param>
	public ushort FindFreeDmrNameOrder(RadioDataStore store)
	{
		// Same search and result as FindFreeDmrNameSortId.
		var freeId = ((ushort) 0);
		var used = false;
		for (var i = 0; i < Limits.MaxDmrContactCount; i++)
		{
			used = false;
			foreach (var item in store.GetCsDmrContactLists())
			{
				if (item.ucNameSortID != i)
				{
					continue;
				}
				used = true;
				break;
			}
			if (!used)
			{
				freeId = (ushort) i;
				break;
			}
		}
		return freeId;
	}

	/// <param name="store">컨텍트</param>
	public void ReassignDmrContactSortIds(RadioDataStore store)
	{
		// Numbers the whole DMR list in stored order, unlike ReassignDmrNameSortIds, which numbers
		// only a subset it is given.
		var i = 0;
		while (i < store.GetCsDmrContactLists().Count)
		{
			var item = store.GetCsDmrContactLists()[i];
			item.ucNameSortID = (ushort) i;
			store.GetCsDmrContactLists()[i] = item;
			i++;
		}
	}

	/// <param name="store">컨텍트</param>
	public void ReassignDmrNameOrder(RadioDataStore store)
	{
		// Same renumbering as ReassignDmrContactSortIds.
		var i = 0;
		while (i < store.GetCsDmrContactLists().Count)
		{
			var item = store.GetCsDmrContactLists()[i];
			item.ucNameSortID = (ushort) i;
			store.GetCsDmrContactLists()[i] = item;
			i++;
		}
	}

	/// <param name="dmrUsContactId">연락처</param>
	/// <param name="store">컨택트</param>
	public void RemoveDmrContact(ushort dmrUsContactId, RadioDataStore store)
	{
		// Matching entries are removed from the DMR list first, then
		// ContactListBuilder.ClearContactReference clears references to the id elsewhere in the
		// store.
		var mVar = new ContactListBuilder();
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			var item = store.GetCsDmrContactLists()[i];
			if (item.ucContactID == dmrUsContactId)
			{
				// List.Remove deletes the first element equal to item.
				store.GetCsDmrContactLists().Remove(item);
			}
		}
		mVar.ClearContactReference(dmrUsContactId, store);
	}

	/// <param name="usContactId">컨텍ID</param>
	/// <param name="store">컨택트</param>
	public void DeleteDmrContact(ushort usContactId, RadioDataStore store)
	{
		// Same removal as RemoveDmrContact, with RemoveContactFromGroups run on the id before the
		// references are cleared.
		var mVar = new ContactListBuilder();
		var bbVar = new ContactGroupEditor();
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			var item = store.GetCsDmrContactLists()[i];
			if (item.ucContactID == usContactId)
			{
				store.GetCsDmrContactLists().Remove(item);
			}
		}
		bbVar.RemoveContactFromGroups(usContactId, store);
		mVar.ClearContactReference(usContactId, store);
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public int FindFreeContactNumber(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Candidates are compared against ucContactID + 1, so the result is a 1-based number that
		// lines up with 0-based contact ids. Private numbers stop below Limits.MaxDmrContactCount,
		// group numbers below 16777215. Any other type, or no free number, gives 0.
		var used = 0;
		int contactNumber;
		var freeNumber = 0;
		contactNumber = 0;
		if (callType == RadioEnums.ContactAction.Call_Type_Private)
		{
			for (var i = 1; i < Limits.MaxDmrContactCount; i++)
			{
				used = 0;
				foreach (var item in store.GetCsDmrContactLists())
				{
					// Because of the +1, contact id 0 blocks number 1 and contact id 4 blocks
					// number 5.
					contactNumber = item.ucContactID + 1;
					if (contactNumber == i)
					{
						used = 1;
						break;
					}
				}
				if (used == 0)
				{
					freeNumber = i;
					break;
				}
			}
		}
		if (callType == RadioEnums.ContactAction.Call_Type_Group)
		{
			// The group search uses the same id-based test as the private one; only the upper
			// bound differs.
			for (var j = 1; j < 16777215; j++)
			{
				used = 0;
				foreach (var item in store.GetCsDmrContactLists())
				{
					contactNumber = item.ucContactID + 1;
					if (contactNumber == j)
					{
						used = 1;
						break;
					}
				}
				if (used == 0)
				{
					freeNumber = j;
					break;
				}
			}
		}
		return freeNumber;
	}

	/// <param name="store">컨텍트</param>
	public int FindNextDmrCallerId(RadioDataStore store)
	{
		// Finds an individual (type 2) number for the DMR list, starting from 32820200. With at
		// least two entries, the search resumes at the number of the last type-2 entry in list
		// order, split into head, middle and tail. Numbers below the starting point are not tried.
		var startPrefix = 328;
		var startMiddle = 20;
		var n2 = 200;
		var candidateId = startPrefix * 100000 + startMiddle * 1000 + n2;
		int callerType;
		int n3;
		bool isContactVer;
		int result;
		int n4;
		int n5;
		int n6;
		int n7;
		int n8;
		int n9;
		callerType = 0;
		n3 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		if (store.GetCsDmrContactLists().Count >= 2)
		{
			for (result = store.GetCsDmrContactLists().Count - 1; result >= 0; result--)
			{
				// Decoding uses the model's ContactVer and the CsGeneralSettings call mode, the
				// same mode checked below.
				DecodeCallId(store.GetCsDmrContactLists()[result].ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
				if (callerType == 2)
				{
					candidateId = n3;
					startPrefix = candidateId / 100000;
					startMiddle = candidateId % 100000 / 1000;
					n2 = candidateId % 1000;
					break;
				}
			}
		}
		// Mode 2 uses one range: middle 20..65 and tail 200..899. A start outside
		// 32820200..80665898 falls back to 32820200.
		if (store.GetCsGeneralSettings().ucCallMode == 2)
		{
			if (candidateId >= 80665899 || candidateId < 32820200)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 200;
			}
			// Tries candidates in increasing order and returns the first one no type-2 entry
			// holds. Resetting n2 to 200 and startMiddle to 20 after a full row makes only the
			// first row start mid-way. If 32820250 was the last private number and 32820251 is
			// free, the result is 32820251.
			for (result = startPrefix; result <= 806; result++)
			{
				for (n6 = startMiddle; n6 <= 65; n6++)
				{
					for (n7 = n2; n7 <= 899; n7++)
					{
						candidateId = result * 100000 + n6 * 1000 + n7;
						var used = false;
						foreach (var item in store.GetCsDmrContactLists())
						{
							DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
							if (callerType != 2 || n3 != candidateId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return candidateId;
						}
						if (n7 >= 899)
						{
							n2 = 200;
						}
					}
					if (n6 >= 65)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else
		{
			// Other modes use split ranges: tail 200..899 for middles 20-41 and 200..549 for
			// middles 42-89. The fallback start is again 32820200.
			if (candidateId >= 80689549 || candidateId < 32820201)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 200;
			}
			for (n4 = startPrefix; n4 <= 806; n4++)
			{
				for (n5 = startMiddle; n5 <= 89; n5++)
				{
					if (n5 < 42)
					{
						for (n8 = n2; n8 <= 899; n8++)
						{
							candidateId = n4 * 100000 + n5 * 1000 + n8;
							var used = false;
							foreach (var item in store.GetCsDmrContactLists())
							{
								DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
								if (callerType != 2 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n8 >= 899)
							{
								n2 = 200;
							}
						}
					}
					else
					{
						for (n9 = n2; n9 <= 549; n9++)
						{
							candidateId = n4 * 100000 + n5 * 1000 + n9;
							var used = false;
							foreach (var item in store.GetCsDmrContactLists())
							{
								DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
								if (callerType != 2 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n9 >= 549)
							{
								n2 = 200;
							}
						}
					}
					if (n5 >= 89)
					{
						startMiddle = 20;
					}
				}
			}
		}
		// Reached only when every candidate is held; it returns the last number tried, which is in
		// use.
		return candidateId;
	}

	/// <param name="store">컨텍트</param>
	public int FindNextAnalogCallerId(RadioDataStore store)
	{
		// Same search as FindNextDmrCallerId, run over the digital contacts and using the DmrBasic
		// call mode.
		var startPrefix = 328;
		var startMiddle = 20;
		var n2 = 200;
		var candidateId = startPrefix * 100000 + startMiddle * 1000 + n2;
		int callerType;
		int n3;
		bool isContactVer;
		int result;
		int n4;
		int n5;
		int n6;
		int n7;
		int n8;
		int n9;
		callerType = 0;
		n3 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		if (store.GetDigitalContacts().Count >= 2)
		{
			for (result = store.GetDigitalContacts().Count - 1; result >= 0; result--)
			{
				DecodeCallId(store.GetDigitalContacts()[result].ulCallerId, ref callerType, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
				if (callerType == 2)
				{
					candidateId = n3;
					startPrefix = candidateId / 100000;
					startMiddle = candidateId % 100000 / 1000;
					n2 = candidateId % 1000;
					break;
				}
			}
		}
		if (store.GetDmrBasic().ucCallMode == 2)
		{
			if (candidateId >= 80665899 || candidateId < 32820200)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 200;
			}
			for (result = startPrefix; result <= 806; result++)
			{
				for (n6 = startMiddle; n6 <= 65; n6++)
				{
					for (n7 = n2; n7 <= 899; n7++)
					{
						candidateId = result * 100000 + n6 * 1000 + n7;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref callerType, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
							if (callerType != 2 || n3 != candidateId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return candidateId;
						}
						if (n7 >= 899)
						{
							n2 = 200;
						}
					}
					if (n6 >= 65)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else
		{
			// The lower bound here is 32820200, one below the DMR version's bound, with the same
			// fallback start.
			if (candidateId >= 80689549 || candidateId < 32820200)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 200;
			}
			for (n4 = startPrefix; n4 <= 806; n4++)
			{
				for (n5 = startMiddle; n5 <= 89; n5++)
				{
					if (n5 < 42)
					{
						for (n8 = n2; n8 <= 899; n8++)
						{
							candidateId = n4 * 100000 + n5 * 1000 + n8;
							var used = false;
							foreach (var item in store.GetDigitalContacts())
							{
								DecodeCallId(item.ulCallerId, ref callerType, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
								if (callerType != 2 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n8 >= 899)
							{
								n2 = 200;
							}
						}
					}
					else
					{
						for (n9 = n2; n9 <= 549; n9++)
						{
							candidateId = n4 * 100000 + n5 * 1000 + n9;
							var used = false;
							foreach (var item in store.GetDigitalContacts())
							{
								DecodeCallId(item.ulCallerId, ref callerType, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
								if (callerType != 2 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n9 >= 549)
							{
								n2 = 200;
							}
						}
					}
					if (n5 >= 89)
					{
						startMiddle = 20;
					}
				}
			}
		}
		return candidateId;
	}

	/// <param name="store">컨텍트</param>
	public int FindNextDmrGroupCallerId(RadioDataStore store)
	{
		// Finds a group (type 1) number for the DMR list. It starts at 32820900, or at the last
		// type-1 entry's number when there are at least two entries. Tails run 900..999.
		var startPrefix = 328;
		var startMiddle = 20;
		var n2 = 900;
		var candidateId = startPrefix * 100000 + startMiddle * 1000 + n2;
		int callerType;
		int n3;
		bool isContactVer;
		int result;
		int n4;
		int n5;
		int n6;
		int n7;
		int n8;
		int n9;
		callerType = 0;
		n3 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		if (store.GetCsDmrContactLists().Count >= 2)
		{
			for (result = store.GetCsDmrContactLists().Count - 1; result >= 0; result--)
			{
				DecodeCallId(store.GetCsDmrContactLists()[result].ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
				if (callerType == 1)
				{
					candidateId = n3;
					startPrefix = candidateId / 100000;
					startMiddle = candidateId % 100000 / 1000;
					n2 = candidateId % 1000;
					break;
				}
			}
		}
		// Mode 2: middle 20..99. Starts at or below 32820900, or at 80699999 and above, restart
		// from 32820900.
		if (store.GetCsGeneralSettings().ucCallMode == 2)
		{
			if (candidateId >= 80699999 || candidateId <= 32820900)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 900;
			}
			for (result = startPrefix; result <= 806; result++)
			{
				for (n6 = startMiddle; n6 <= 99; n6++)
				{
					for (n7 = n2; n7 <= 999; n7++)
					{
						candidateId = result * 100000 + n6 * 1000 + n7;
						var used = false;
						foreach (var item in store.GetCsDmrContactLists())
						{
							DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
							if (callerType != 1 || n3 != candidateId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return candidateId;
						}
						if (n7 >= 999)
						{
							n2 = 900;
						}
					}
					if (n6 >= 99)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else if (store.GetCsGeneralSettings().ucCallMode == 1)
		{
			if (store.GetCsGeneralSettings().ucGroupQueue == 2 || store.GetCsGeneralSettings().ucGroupQueue == 0)
			{
				if (candidateId >= 80689999 || candidateId <= 32820900)
				{
					startPrefix = 328;
					startMiddle = 20;
					n2 = 900;
				}
				for (result = startPrefix; result <= 806; result++)
				{
					for (n4 = startMiddle; n4 <= 89; n4++)
					{
						for (n8 = n2; n8 <= 999; n8++)
						{
							candidateId = result * 100000 + n4 * 1000 + n8;
							var used = false;
							foreach (var item in store.GetCsDmrContactLists())
							{
								DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
								if (callerType != 1 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n8 >= 999)
							{
								n2 = 900;
							}
						}
						if (n4 >= 89)
						{
							startMiddle = 20;
						}
					}
				}
			}
			else
			{
				if (candidateId >= 80699999 || candidateId <= 32890000)
				{
					startPrefix = 328;
					startMiddle = 90;
					n2 = 0;
				}
				for (result = startPrefix; result <= 806; result++)
				{
					for (n5 = startMiddle; n5 <= 99; n5++)
					{
						// Middles 91 to 96 are skipped, so after 32890999 the next candidate is
						// 32897000.
						if (n5 != 90 && n5 < 97)
						{
							continue;
						}
						for (n9 = n2; n9 <= 999; n9++)
						{
							candidateId = result * 100000 + n5 * 1000 + n9;
							var used = false;
							foreach (var item in store.GetCsDmrContactLists())
							{
								DecodeCallId(item.ucCallID, ref callerType, ref n3, isContactVer, store.GetCsGeneralSettings().ucCallMode);
								if (callerType != 1 || n3 != candidateId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return candidateId;
							}
							if (n9 >= 999)
							{
								n2 = 0;
							}
						}
						if (n5 >= 99)
						{
							startMiddle = 90;
						}
					}
				}
			}
		}
		// In call modes other than 1 and 2 no search runs, and the starting candidate is returned
		// as is, in use or not.
		return candidateId;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">연락처</param>
	public int FindFreeDmrCallerNumber(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Same gap search as FindFreeCallerSlot over the DMR list, decoded with the 4-bit type and
		// 24-bit number split.
		var freeId = 1;
		var list = new List<int>();
		var callerType = (int) callType;
		var decodedType = 0;
		var callID = 0;
		foreach (var item in store.GetCsDmrContactLists())
		{
			DecodeCallIdFields(item.ucCallID, ref decodedType, ref callID);
			if (decodedType.Equals(callerType))
			{
				list.Add(callID);
			}
		}
		list.Sort();
		for (var i = 0; i < list.Count; i++)
		{
			if (freeId != list[i])
			{
				continue;
			}
			freeId = ClampPhoneNumber(freeId + 1);
		}
		return freeId;
	}

	/// <param name="store">컨텍트</param>
	public int FindNextAnalogGroupCallerId(RadioDataStore store)
	{
		// Digital-contact version of the group search. It branches only on the DmrBasic queue
		// setting, not on the call mode: queue 0 or 2 uses middles 20..89 and tails 900..999, any
		// other value uses the 90/97..99 block.
		var startPrefix = 328;
		var startMiddle = 20;
		var n2 = 900;
		var candidateId = startPrefix * 100000 + startMiddle * 1000 + n2;
		int i;
		int n3 = 0;
		var isContactVer = store.GetRadioModel().ContactVer;
		var n4 = 0;
		int n5;
		int n6;
		int n7;
		int n8;
		if (store.GetDigitalContacts().Count >= 2)
		{
			for (i = store.GetDigitalContacts().Count - 1; i >= 0; i--)
			{
				DecodeCallId(store.GetDigitalContacts()[i].ulCallerId, ref n4, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
				if (n4 == 1)
				{
					candidateId = n3;
					startPrefix = candidateId / 100000;
					startMiddle = candidateId % 100000 / 1000;
					n2 = candidateId % 1000;
					break;
				}
			}
		}
		if (store.GetDmrBasic().ucGroupQueue == 2 || store.GetDmrBasic().ucGroupQueue == 0)
		{
			if (candidateId >= 80689999 || candidateId <= 32820900)
			{
				startPrefix = 328;
				startMiddle = 20;
				n2 = 900;
			}
			for (i = startPrefix; i <= 806; i++)
			{
				for (n6 = startMiddle; n6 <= 89; n6++)
				{
					for (n7 = n2; n7 <= 999; n7++)
					{
						candidateId = i * 100000 + n6 * 1000 + n7;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref n4, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
							if (n4 != 1 || n3 != candidateId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return candidateId;
						}
						if (n7 >= 999)
						{
							n2 = 900;
						}
					}
					if (n6 >= 89)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else
		{
			if (candidateId >= 80699999 || candidateId <= 32890000)
			{
				startPrefix = 328;
				startMiddle = 90;
				n2 = 0;
			}
			for (i = startPrefix; i <= 806; i++)
			{
				for (n5 = startMiddle; n5 <= 99; n5++)
				{
					if (n5 != 90 && n5 < 97)
					{
						continue;
					}
					for (n8 = n2; n8 <= 999; n8++)
					{
						candidateId = i * 100000 + n5 * 1000 + n8;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref n4, ref n3, isContactVer, store.GetDmrBasic().ucCallMode);
							if (n4 != 1 || n3 != candidateId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return candidateId;
						}
						if (n8 >= 999)
						{
							n2 = 0;
						}
					}
					if (n5 >= 99)
					{
						startMiddle = 90;
					}
				}
			}
		}
		return candidateId;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public string GenerateUniqueContactName(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		FindFreeContactNumber(callType, store);
		var text = string.Empty;
		var name = string.Empty;
		// Group names are checked with DmrNameTaken and private names with DmrNameExists, the same
		// check. Any other type returns an empty string.
		if (callType == RadioEnums.ContactAction.Call_Type_Group)
		{
			text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200240)];
			var index = 0;
			// Tries prefix+1 up to prefix+MaxDmrContactCount; if all are taken, the last candidate
			// is returned even though it exists.
			while (index < Limits.MaxDmrContactCount)
			{
				name = text + (index + 1);
				if (!DmrNameTaken(name, 65535, store))
				{
					break;
				}
				index++;
			}
		}
		else if (callType == RadioEnums.ContactAction.Call_Type_Private)
		{
			text = ModelCatalog.LocalizedStrings[StringLookup.fix(778200239)];
			var i = 0;
			while (i < Limits.MaxDmrContactCount)
			{
				name = text + (i + 1);
				if (!DmrNameExists(name, 65535, store))
				{
					break;
				}
				i++;
			}
		}
		return name;
	}

	/// <param name="store">컨텍트</param>
	public void MarkContactsInUse(RadioDataStore store)
	{
		var inUse = false;
		// Flags are cleared first so that, after this call, only contacts referenced right now
		// carry ubInUse = 1.
		ClearInUseFlags(store);
		for (var i = 0; i < store.GetDigitalContacts().Count; i++)
		{
			inUse = false;
			for (var j = 0; j < store.GetChannels().Count; j++)
			{
				// A digital contact is in use when a channel that is not type 1 names it as
				// default contact. Slots holding 65535 never count.
				if (store.GetChannels()[j].ucChType == 1 ||
				    store.GetChannels()[j].tDigital.usDefContactId == 65535 ||
				    store.GetChannels()[j].tDigital.usDefContactId != store.GetDigitalContacts()[i].usContactId)
				{
					continue;
				}
				var value = store.GetDigitalContacts()[i];
				value.ubInUse = 1;
				store.GetDigitalContacts()[i] = value;
				inUse = true;
				break;
			}
			if (inUse)
			{
				continue;
			}
			// Reached only when no channel matched; an NsOneCalls destination also marks the
			// contact as used.
			foreach (var item in store.GetNsOneCalls())
			{
				if (item.usDstDContackId == 65535 ||
				    item.usDstDContackId != store.GetDigitalContacts()[i].usContactId)
				{
					continue;
				}
				var value = store.GetDigitalContacts()[i];
				value.ubInUse = 1;
				store.GetDigitalContacts()[i] = value;
				break;
			}
		}
		for (var i = 0; i < store.GetCsDmrContactLists().Count; i++)
		{
			inUse = false;
			// A DMR contact is in use when any CsGroups contact array or CsOneCalls destination
			// holds its ucContactID. The break only leaves the current group's array; later groups
			// are still scanned, but the flag is already set.
			foreach (var item in store.GetCsGroups())
			{
				foreach (var usContactId in item.usnContactArray)
				{
					if (usContactId == 65535 ||
					    usContactId != store.GetCsDmrContactLists()[i].ucContactID)
					{
						continue;
					}
					var value = store.GetCsDmrContactLists()[i];
					value.ubInUse = 1;
					store.GetCsDmrContactLists()[i] = value;
					inUse = true;
					break;
				}
			}
			if (inUse)
			{
				continue;
			}
			foreach (var item in store.GetCsOneCalls())
			{
				if (item.usDstDContackId == 65535 ||
				    item.usDstDContackId != store.GetCsDmrContactLists()[i].ucContactID)
				{
					continue;
				}
				var value = store.GetCsDmrContactLists()[i];
				value.ubInUse = 1;
				store.GetCsDmrContactLists()[i] = value;
				break;
			}
		}
	}

	/// <param name="store">컨텍트</param>
	public void ClearInUseFlags(RadioDataStore store)
	{
		var contactIndex = 0;
		while (contactIndex < store.GetDigitalContacts().Count)
		{
			var value = store.GetDigitalContacts()[contactIndex];
			value.ubInUse = 0;
			store.GetDigitalContacts()[contactIndex] = value;
			contactIndex++;
		}
		for (var dmrIndex = 0; dmrIndex < store.GetCsDmrContactLists().Count; dmrIndex++)
		{
			var value = store.GetCsDmrContactLists()[dmrIndex];
			value.ubInUse = 0;
			store.GetCsDmrContactLists()[dmrIndex] = value;
		}
	}

	/// <param name="contactSort">연락처</param>
	/// <param name="iToolType">무전기 모델</param>
	public string GetCallTypeName(DM037_V2.Model.CS_DBT_DMRCONTACT_LIST contactSort, int iToolType)
	{
		// Tool type 1 maps ucCallType 0, 1 and 2 to localized texts. Tool type 2 localizes 0 but
		// returns the looked-up strings for 1 and 2 directly. Any other tool type or call type
		// gives an empty string.
		var text = string.Empty;
		if (iToolType == 1)
		{
			switch (contactSort.ucCallType)
			{
			case 0:
				text = ModelCatalog.LocalizedStrings[StringLookup.fix(778208270)];
				break;
			case 1:
				text = ModelCatalog.LocalizedStrings[StringLookup.fix(778208261)];
				break;
			case 2:
				text = ModelCatalog.LocalizedStrings[StringLookup.fix(778208752)];
				break;
			}
		}
		else if (iToolType == 2)
		{
			switch (contactSort.ucCallType)
			{
			case 0:
				text = ModelCatalog.LocalizedStrings[StringLookup.fix(778219688)];
				break;
			case 1:
				text = StringLookup.fix(778212556);
				break;
			case 2:
				text = StringLookup.fix(778212415);
				break;
			}
		}
		return text;
	}

	/// <param name="store">컨텍트</param>
	public void ResetDmrCallTypes(RadioDataStore store)
	{
		int dmrIndex;
		DM037_V2.Model.CS_DBT_DMRCONTACT_LIST cSDBT_DMRCONTACT_LIST;
		var n = 0;
		bool isContactVer;
		var n2 = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		for (dmrIndex = 0; dmrIndex < store.GetCsDmrContactLists().Count; dmrIndex++)
		{
			cSDBT_DMRCONTACT_LIST = store.GetCsDmrContactLists()[dmrIndex];
			// Entries that decode to type 1, the group type, get ucCallType 0; the others are left
			// as they are.
			DecodeCallId(cSDBT_DMRCONTACT_LIST.ucCallID, ref n, ref n2, isContactVer, store.GetCsGeneralSettings().ucCallMode);
			if (n != 1)
			{
				continue;
			}
			cSDBT_DMRCONTACT_LIST.ucCallType = 0;
			store.GetCsDmrContactLists()[dmrIndex] = cSDBT_DMRCONTACT_LIST;
		}
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="ctrlText">컨트롤 텍스트</param>
	/// <param name="store">컨텍트</param>
	public bool IsValidCallerNumber(RadioEnums.ContactAction callType, string ctrlText, RadioDataStore store)
	{
		// Call mode 3 accepts any text, even one that is not eight characters long.
		var isModularMode = store.GetCsGeneralSettings().ucCallMode == 3;
		if (isModularMode)
		{
			return true;
		}
		var result = false;
		// The text must be exactly eight characters, read as 3+2+3 digit groups. A group int.Parse
		// cannot read throws FormatException.
		if (ctrlText.Length != 8)
		{
			return false;
		}
		if (callType == RadioEnums.ContactAction.Call_Type_Private)
		{
			var privateFirstPart = int.Parse(ctrlText.Substring(0, 3));
			var privateMiddlePart = int.Parse(ctrlText.Substring(3, 2));
			var privateLastPart = int.Parse(ctrlText.Substring(5, 3));
			// Private numbers in mode 2 need 328..806, 20..65 and 200..899.
			if (store.GetCsGeneralSettings().ucCallMode == 2)
			{
				if (privateFirstPart >= 328 && privateFirstPart <= 806 && privateMiddlePart >= 20 && privateMiddlePart <= 65 && privateLastPart >= 200 && privateLastPart <= 899)
				{
					result = true;
				}
			}
			else if (privateFirstPart >= 328 && privateFirstPart <= 806)
			{
				if (privateMiddlePart >= 20 && privateMiddlePart <= 41 && privateLastPart >= 200 && privateLastPart <= 899)
				{
					result = true;
				}
				else if (privateMiddlePart >= 42 && privateMiddlePart <= 89 && privateLastPart >= 200 && privateLastPart <= 549)
				{
					result = true;
				}
			}
		}
		else
		{
			var groupFirstPart = int.Parse(ctrlText.Substring(0, 3));
			var groupMiddlePart = int.Parse(ctrlText.Substring(3, 2));
			var groupLastPart = int.Parse(ctrlText.Substring(5, 3));
			// Any type other than private is checked as a group number. Mode 2 needs middle 20..99
			// and tail 900..999.
			if (store.GetCsGeneralSettings().ucCallMode == 2)
			{
				if (groupFirstPart >= 328 && groupFirstPart <= 806 && groupMiddlePart >= 20 && groupMiddlePart <= 99 && groupLastPart >= 900 &&
				    groupLastPart <= 999)
				{
					result = true;
				}
			}
			else
			{
				// Queue 0 or 2 allows middles 20..89 with tails 900..999. Queue 1 or 2 allows
				// middle 90 or 97..99 with any tail. Queue 2 therefore accepts both shapes.
				if ((store.GetCsGeneralSettings().ucGroupQueue == 0 || store.GetCsGeneralSettings().ucGroupQueue == 2) &&
				    groupFirstPart >= 328 && groupFirstPart <= 806 &&
				    groupMiddlePart >= 20 && groupMiddlePart <= 89 && groupLastPart >= 900 && groupLastPart <= 999)
				{
					result = true;
				}
				if ((store.GetCsGeneralSettings().ucGroupQueue == 1 || store.GetCsGeneralSettings().ucGroupQueue == 2) &&
				    groupFirstPart >= 328 && groupFirstPart <= 806 && groupMiddlePart >= 90 && groupMiddlePart <= 99 &&
				    (groupMiddlePart == 90 || groupMiddlePart >= 97) && groupLastPart >= 0 && groupLastPart <= 999)
				{
					result = true;
				}
			}
		}
		return result;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="ctrlText">컨트롤 텍스트</param>
	/// <param name="store">컨텍트</param>
	public bool IsValidCallerNumberForMode(RadioEnums.ContactAction callType, string ctrlText, RadioDataStore store)
	{
		// The length check comes before the mode check, so even modes that accept everything
		// reject text that is not eight characters long.
		var result = false;
		if (ctrlText.Length != 8)
		{
			return false;
		}
		var contactType = (RadioEnums.CallMode2) store.GetDmrBasic().ucCallMode;
		// Only the Dmr_Contact_Digital mode of DmrBasic checks ranges; every other mode returns
		// true.
		if (contactType != RadioEnums.CallMode2.Dmr_Contact_Digital)
		{
			return true;
		}
		if (callType == RadioEnums.ContactAction.Call_Type_Group)
		{
			var groupFirstPart = int.Parse(ctrlText.Substring(0, 3));
			var groupMiddlePart = int.Parse(ctrlText.Substring(3, 2));
			var groupLastPart = int.Parse(ctrlText.Substring(5, 3));
			if (contactType == RadioEnums.CallMode2.Dmr_Contact_Digital)
			{
				// Group rules match IsValidCallerNumber's non-mode-2 group rules but read the
				// queue setting from DmrBasic.
				if ((store.GetDmrBasic().ucGroupQueue == 0 ||
				     store.GetDmrBasic().ucGroupQueue == 2) && groupFirstPart >= 328 &&
				    groupFirstPart <= 806 && groupMiddlePart >= 20 && groupMiddlePart <= 89 && groupLastPart >= 900 &&
				    groupLastPart <= 999)
				{
					result = true;
				}
				if ((store.GetDmrBasic().ucGroupQueue == 1 || store.GetDmrBasic().ucGroupQueue == 2) &&
				    groupFirstPart >= 328 && groupFirstPart <= 806 && groupMiddlePart >= 90 && groupMiddlePart <= 99 &&
				    (groupMiddlePart == 90 || groupMiddlePart >= 97) && groupLastPart >= 0 && groupLastPart <= 999)
				{
					result = true;
				}
			}
			else
			{
				return true;
			}
		}
		else
		{
			var privateFirstPart = int.Parse(ctrlText.Substring(0, 3));
			var privateMiddlePart = int.Parse(ctrlText.Substring(3, 2));
			var privateLastPart = int.Parse(ctrlText.Substring(5, 3));
			if (contactType == RadioEnums.CallMode2.Dmr_Contact_Digital)
			{
				// Private rules are the split ranges: tail 200..899 for middles 20-41, 200..549
				// for middles 42-89.
				if (privateFirstPart >= 328 && privateFirstPart <= 806)
				{
					if (privateMiddlePart >= 20 && privateMiddlePart <= 41)
					{
						if (privateLastPart >= 200 && privateLastPart <= 899)
						{
							result = true;
						}
					}
					else if (privateMiddlePart >= 42 && privateMiddlePart <= 89 && privateLastPart >= 200 && privateLastPart <= 549)
					{
						result = true;
					}
				}
			}
			else
			{
				return true;
			}
		}
		return result;
	}

	/// <param name="ctrlText">컨트롤 텍스트</param>
	/// <param name="aReflectionMode">모드</param>
	public int GetCallerCategory(string ctrlText, RadioEnums.CallMode aReflectionMode)
	{
		// Returns 0 for text that fits no range, 1 for the group shape and 2 for the individual
		// shape.
		var result = 0;
		if (ctrlText.Length != 8)
		{
			return 0;
		}
		var firstPart = int.Parse(ctrlText.Substring(0, 3));
		var middlePart = int.Parse(ctrlText.Substring(3, 2));
		var lastPart = int.Parse(ctrlText.Substring(5, 3));
		// In group mode, middles 20..99 with tails 900..999 give 1, and middles 20..65 with tails
		// 200..899 give 2. "32820950" gives 1 and "32870300" gives 0.
		if (aReflectionMode == RadioEnums.CallMode.Call_Type_Group)
		{
			if (firstPart >= 328 && firstPart <= 806 && middlePart >= 20 && middlePart <= 99)
			{
				if (lastPart >= 200 && lastPart <= 899)
				{
					if (middlePart <= 65)
					{
						result = 2;
					}
				}
				else if (lastPart >= 900 && lastPart <= 999)
				{
					result = 1;
				}
			}
		}
		else if (firstPart >= 328 && firstPart <= 806)
		{
			if (middlePart >= 20 && middlePart <= 89)
			{
				if (lastPart >= 200 && lastPart <= 899)
				{
					if (middlePart > 41)
					{
						if (lastPart >= 200 && lastPart <= 549)
						{
							result = 2;
						}
					}
					else
					{
						result = 2;
					}
				}
				else if (lastPart >= 900 && lastPart <= 999)
				{
					result = 1;
				}
			}
			else if (middlePart >= 90 && middlePart <= 99 && (middlePart == 90 || middlePart >= 97))
			{
				result = 1;
			}
		}
		return result;
	}

	/// <param name="ctrlText">컨트롤 텍스트</param>
	/// <param name="aReflectionMode">모드</param>
	public int GetCallerCategoryStrict(string ctrlText, RadioEnums.CallMode aReflectionMode)
	{
		// Call_Type_All returns a clamped number rather than a category: the whole text is read by
		// Convert.ToInt32 and passed through ClampPhoneNumber, with no length check.
		if (aReflectionMode == RadioEnums.CallMode.Call_Type_All)
		{
			return ClampPhoneNumber(Convert.ToInt32(ctrlText));
		}
		var result = 0;
		if (ctrlText.Length != 8)
		{
			return 0;
		}
		var firstPart = int.Parse(ctrlText.Substring(0, 3));
		var middlePart = int.Parse(ctrlText.Substring(3, 2));
		var lastPart = int.Parse(ctrlText.Substring(5, 3));
		// In group mode only the individual shape (middle 20..65, tail 200..899) gives 2;
		// everything else gives 0, and 1 is never returned.
		if (aReflectionMode == RadioEnums.CallMode.Call_Type_Group)
		{
			if (firstPart >= 328 && firstPart <= 806 && middlePart >= 20 && middlePart <= 65 && lastPart >= 200 &&
			    lastPart <= 899)
			{
				result = 2;
			}
		}
		else if (firstPart >= 328 && firstPart <= 806)
		{
			if (middlePart >= 20 && middlePart <= 41)
			{
				if (lastPart >= 200 && lastPart <= 899)
				{
					result = 2;
				}
			}
			else if (middlePart >= 42 && middlePart <= 89)
			{
				if (lastPart >= 200 && lastPart <= 549)
				{
					result = 2;
				}
				else
				{
					result = 1;
				}
			}
		}
		return result;
	}

	/// <param name="ctrlText">컨트롤 텍스트</param>
	/// <param name="store">컨텍트</param>
	public void UpdateAlarmId(string ctrlText, RadioDataStore store)
	{
		// The alarm id is replaced only when its current decimal form has exactly six digits, that
		// is 100000..999999. uint.Parse throws on text that is not an unsigned number.
		if (store.GetCsAlarms().ucAlarmId.ToString().Length == 6)
		{
			var cs_DBT_ALARM = store.GetCsAlarms();
			cs_DBT_ALARM.ucAlarmId = uint.Parse(ctrlText);
			store.SetCsAlarms(cs_DBT_ALARM);
		}
	}

	/// <param name="store">연락처</param>
	public void SortContacts(RadioDataStore store)
	{
		// Lists of zero or one entry are left untouched. Otherwise ContactSorter2 orders the
		// contacts using a looked-up key string, the sorted list replaces the store's list, and
		// usSortId is renumbered to match the new order.
		if (store.GetDigitalContacts().Count <= 1)
		{
			return;
		}
		var list =
			new ContactSorter2<DM037_V2.Model.DBT_DCONTACT>(store.GetDigitalContacts(), StringLookup.fix(778224922)).Sort();
		store.SetDigitalContacts(list);
		ReassignContactSortIds(store);
	}

	/// <param name="store">연락처</param>
	/// <param name="callType">콜 타입</param>
	public List<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> GetSortedDmrContacts(RadioDataStore store,
	                                                       RadioEnums.ContactAction callType)
	{
		List<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> list;
		var type = 0;
		bool isContactVer;
		byte callMode;
		Comparison<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> comparison;
		var n = 0;
		isContactVer = store.GetRadioModel().ContactVer;
		callMode = store.GetCsGeneralSettings().ucCallMode;
		list = new List<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>();
		foreach (var item in store.GetCsDmrContactLists())
		{
			DecodeCallId(item.ucCallID, ref type, ref n, isContactVer, callMode);
			// Group keeps entries that decode to type 1; any other type keeps type-2 entries.
			// Entries of other decoded types never appear in the result.
			if (callType == RadioEnums.ContactAction.Call_Type_Group)
			{
				if (type == 1)
				{
					list.Add(item);
				}
				continue;
			}
			if (type == 2)
			{
				list.Add(item);
			}
		}
		// A single-entry result keeps its old ucNameSortID; only lists of two or more are sorted
		// by CompareDmrNames and renumbered in the store.
		if (list.Count > 1)
		{
			comparison = CompareDmrNames;
			list.Sort(comparison);
			ReassignDmrNameSortIds(list, store);
		}

		return list;
	}

	/// <param name="store">컨텍트</param>
	public void SortContactsByName(RadioDataStore store)
	{
		if (store.GetDigitalContacts().Count <= 1)
		{
			return;
		}
		var list = new ContactSorter2<DM037_V2.Model.DBT_DCONTACT>(store.GetDigitalContacts(), StringLookup.fix(778262273)).Sort();
		store.SetDigitalContacts(list);
		ReassignContactSortIds(store);
	}

	/// <param name="contactSort">연락처</param>
	public string NextDmrPhoneId(List<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> contactSort)
	{
		// With at most one entry the looked-up starting value is returned unchanged.
		var phoneId = StringLookup.fix(778260726);
		int index;
		int retryAttempt;
		int attempt;
		if (contactSort.Count > 1)
		{
			// Takes the phone id of the last entry whose strPhoneId differs from the looked-up
			// value and adds one. long.Parse throws if that text is not a whole number.
			for (index = contactSort.Count - 1; index >= 0; index--)
			{
				if (contactSort[index].strPhoneId != StringLookup.fix(778195395))
				{
					phoneId = contactSort[index].strPhoneId;
					break;
				}
			}

			phoneId = (long.Parse(phoneId) + 1L).ToString();
			for (attempt = 1; attempt <= Limits.MaxDmrContactCount; attempt++)
			{
				IEnumerable<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>
					enumerable = from p in contactSort.Cast<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>()
					             where p.strPhoneId.Equals(phoneId)
					             select p;
				if (enumerable.Count() <= 0)
				{
					break;
				}
				// Each taken value moves the probe by 1 + attempt, so from P the values tried are
				// P, P+2, P+5, P+9, for at most MaxDmrContactCount attempts. If all of them are
				// taken, the last value is returned.
				phoneId = (long.Parse(phoneId) + 1L + attempt).ToString();
			}

			// A result longer than 16 digits is pulled back by 10000 and probed again in the same
			// growing steps.
			if (phoneId.Length > 16)
			{
				phoneId = (long.Parse(phoneId) - 10000L).ToString();

				for (retryAttempt = 1; retryAttempt <= Limits.MaxDmrContactCount; retryAttempt++)
				{
					IEnumerable<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>
						enumerable2 = from p in contactSort.Cast<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>()
						              where p.strPhoneId.Equals(phoneId)
						              select p;
					if (enumerable2.Count() <= 0)
					{
						break;
					}
					phoneId = (long.Parse(phoneId) + 1L + retryAttempt).ToString();
				}
			}
		}
		return phoneId;
	}

	/// <param name="id">ID</param>
	/// <param name="phoneId">폰 ID</param>
	/// <param name="store">컨텍트</param>
	public bool DmrNameUsedByOtherContact(ushort id, string phoneId, RadioDataStore store)
	{
		// Despite the method name, the check is on strPhoneId: true when an entry with another
		// ucContactID has exactly the same phone id text.
		var list = store.GetCsDmrContactLists().Cast<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST>().Where(p =>
			p.ucContactID != id && p.strPhoneId.Equals(phoneId));
		return list.Count() > 0;
	}

	/// <param name="x">DMR 연락처 리스트</param>
	/// <param name="y">DMR 연락처 리스트</param>
	public int CompareDmrNames(DM037_V2.Model.CS_DBT_DMRCONTACT_LIST x,
	               DM037_V2.Model.CS_DBT_DMRCONTACT_LIST y)
	{
		// Orders names naturally: a run of digits compares by numeric value and any other
		// character by its UTF-16 code, case-sensitively. "CH2" sorts before "CH10", where a plain
		// ordinal comparison would put "CH10" first. A null name throws ArgumentException.
		if (x.strDMRName == null || y.strDMRName == null)
		{
			throw new ArgumentException(StringLookup.fix(778264100));
		}
		var xName = x.strDMRName;
		var yName = y.strDMRName;
		var xChars = xName.ToCharArray();
		var yChars = yName.ToCharArray();
		var i = 0;
		var j = 0;
		while (i < xChars.Length && j < yChars.Length)
		{
			if (char.IsDigit(xChars[i]) && char.IsDigit(yChars[j]))
			{
				var xDigits = string.Empty;
				var yDigits = string.Empty;
				while (i < xChars.Length && char.IsDigit(xChars[i]))
				{
					xDigits = xDigits + xChars[i];
					i++;
				}
				while (j < yChars.Length && char.IsDigit(yChars[j]))
				{
					yDigits = yDigits + yChars[j];
					j++;
				}
				// Digit runs are read with long.Parse, so a run over 19 digits throws
				// OverflowException. Runs with equal value but different leading zeros, such as
				// "01" and "1", do not decide the order here.
				if (long.Parse(xDigits) > long.Parse(yDigits))
				{
					return 1;
				}
				if (long.Parse(xDigits) < long.Parse(yDigits))
				{
					return -1;
				}
			}
			else
			{
				if (xChars[i] > yChars[j])
				{
					return 1;
				}
				if (xChars[i] < yChars[j])
				{
					return -1;
				}
				i++;
				j++;
			}
		}

		// Ties fall back to total character count, not to where the loop stopped: "a01" compared
		// with "a1" returns 1.
		if (xChars.Length == yChars.Length)
		{
			return 0;
		}
		if (xChars.Length > yChars.Length)
		{
			return 1;
		}
		return -1;
	}

	/// <param name="contactSort">연락처</param>
	/// <param name="contactSorts">연락처 정렬 리스트</param>
	/// <param name="bVer">연락처 버전</param>
	/// <param name="nCallMode">호출 모드</param>
	public bool HasFreeCallSlot(DM037_V2.Model.CS_DBT_DMRCONTACT_LIST contactSort,
	                IList<DM037_V2.Model.CS_DBT_DMRCONTACT_LIST> contactSorts, bool bVer,
	                byte nCallMode)
	{
		var result = false;
		var n = 0;
		var n2 = 0;
		bool isContactVer;
		int groupCount;
		var individualCount = 0;
		groupCount = 0;
		isContactVer = bVer;
		// Counts the group (type 1) and individual (type 2) entries. The candidate is allowed only
		// when its own type is still under Limits.MaxDmrContactsPerType. An entry of any other type
		// is checked against the individual count.
		foreach (var item in contactSorts)
		{
			DecodeCallId(item.ucCallID, ref n, ref n2, isContactVer, nCallMode);
			if (n == 1)
			{
				groupCount++;
			}
			if (n == 2)
			{
				individualCount++;
			}
		}
		// The candidate is decoded with the same bVer and nCallMode as the list. If contactSorts
		// already holds the candidate, it is counted as well.
		DecodeCallId(contactSort.ucCallID, ref n, ref n2, isContactVer, nCallMode);
		if (n == 1)
		{
			if (groupCount < Limits.MaxDmrContactsPerType)
			{
				result = true;
			}
		}
		else if (individualCount < Limits.MaxDmrContactsPerType)
		{
			result = true;
		}
		return result;
	}

	/// <param name="store">컨텍트</param>
	/// <param name="bIsExternalModel">
	/// 외부 모델 여부
	/// </param>
	public void ResetContactLinks(RadioDataStore store, bool bIsExternalModel)
	{
		int oneTouchIndex;
		int i;
		int index;
		int j;
		int channelIndex;
		bool isContactVer;
		List<ushort> list;
		int callerID;
		int k;
		bool clearAll;
		List<DM037_V2.Model.DBT_DCONTACT> removedContacts;
		var cCreate = new RadioConfigBuilder();
		// An external model, or DmrBasic queue setting 2, clears every digital contact. Otherwise
		// only contacts that decode to type 1 are removed.
		if (bIsExternalModel)
		{
			clearAll = true;
		}
		else
		{
			clearAll = store.GetDmrBasic().ucGroupQueue == 2;
		}
		if (clearAll)
		{
			store.GetDigitalContacts().Clear();
			// Every one-touch entry with a destination gets 65535, call type 0 and preset SMS 255,
			// written back into the tnOneTouch array.
			for (oneTouchIndex = 0; oneTouchIndex < store.GetButtonSettings().tnOneTouch.Length; oneTouchIndex++)
			{
				var item = store.GetButtonSettings().tnOneTouch[oneTouchIndex];
				if (item.usDstDContackId != 65535)
				{
					item.usDstDContackId = 65535;
					item.ucCallType = 0;
					item.ucPresetSmsId = 255;
					store.GetButtonSettings().tnOneTouch[oneTouchIndex] = item;
				}
			}

			for (i = 0; i < store.GetChannels().Count; i++)
			{
				var item = store.GetChannels()[i];
				if (item.tDigital.usDefContactId != 65535)
				{
					item.tDigital.usDefContactId = 65535;
					store.GetChannels()[i] = item;
				}
			}

			for (index = 0; index < store.GetDcgs().Count; index++)
			{
				var item = store.GetDcgs()[index];
				// Each DCG gets a new array of Limits.DcgContactSlots entries, all 65535.
				item.usnContactArray = Enumerable.ToArray(Enumerable.Repeat((ushort) 65535, Limits.DcgContactSlots));
				store.GetDcgs()[index] = item;
			}
		}
		else
		{
			var rContent = new ContactManager();
			list = new List<ushort>();
			removedContacts = new List<DM037_V2.Model.DBT_DCONTACT>();
			// The type is decoded with version fixed to true, so the top four bits decide it here
			// whatever ContactVer the model reports.
			isContactVer = true;
			for (j = 0; j < store.GetDigitalContacts().Count; j++)
			{
				var dBT_DCONTACT = store.GetDigitalContacts()[j];
				callerID = 0;
				k = 0;
				rContent.DecodeCallId(dBT_DCONTACT.ulCallerId, ref callerID, ref k, isContactVer,
				             store.GetDmrBasic().ucCallMode);
				if (callerID != 1)
				{
					continue;
				}
				list.Add(dBT_DCONTACT.usContactId);
				removedContacts.Add(dBT_DCONTACT);
			}
			// Matching contacts are removed in a separate loop after the scan, so the list is not
			// changed while it is being indexed.
			foreach (var item in removedContacts)
			{
				store.GetDigitalContacts().Remove(item);
			}
			for (i = 0; i < store.GetButtonSettings().tnOneTouch.Length; i++)
			{
				var dB_ONE_TOUCH_ACCESS_NUM = store.GetButtonSettings().tnOneTouch[i];
				foreach (var removedId in list)
				{
					if (dB_ONE_TOUCH_ACCESS_NUM.usDstDContackId != removedId)
					{
						continue;
					}
					dB_ONE_TOUCH_ACCESS_NUM.usDstDContackId = 65535;
					dB_ONE_TOUCH_ACCESS_NUM.ucCallType = 0;
					dB_ONE_TOUCH_ACCESS_NUM.ucPresetSmsId = 255;
					store.GetButtonSettings().tnOneTouch[i] = dB_ONE_TOUCH_ACCESS_NUM;
				}
			}
			for (channelIndex = 0; channelIndex < store.GetChannels().Count; channelIndex++)
			{
				var item = store.GetChannels()[channelIndex];
				foreach (var removedId in list)
				{
					if (item.tDigital.usDefContactId != removedId)
					{
						continue;
					}
					item.tDigital.usDefContactId = 65535;
					store.GetChannels()[channelIndex] = item;
				}
			}

			// DCG slots are changed through the usnContactArray reference; the array is shared
			// with the stored entry, so the change is visible without writing the entry back.
			for (index = 0; index < store.GetDcgs().Count; index++)
			{
				var dBT_DCG2 = store.GetDcgs()[index];
				foreach (var removedId in list)
				{
					for (j = 0; j < dBT_DCG2.usnContactArray.Length; j++)
					{
						if (removedId.Equals(dBT_DCG2.usnContactArray[j]))
						{
							dBT_DCG2.usnContactArray[j] = ushort.MaxValue;
						}
					}
				}
			}
		}
		// Both paths end by adding a new group contact built by RadioConfigBuilder and resetting
		// every receive group list to 16 slots of 65535 with a count of 0.
		store.GetDigitalContacts().Add(cCreate.BuildDContact(RadioEnums.ContactAction.Call_Type_Group, store));
		for (k = 0; k < store.GetRxGroupLists().Count; k++)
		{
			var cs_DBT_RX_GROUP_LIST = store.GetRxGroupLists()[k];
			cs_DBT_RX_GROUP_LIST.usnGroupArray = Enumerable.ToArray(Enumerable.Repeat(ushort.MaxValue, 16));
			cs_DBT_RX_GROUP_LIST.ucGroupNum = 0;
			store.GetRxGroupLists()[k] = cs_DBT_RX_GROUP_LIST;
		}
	}

	/// <param name="store">연락처</param>
	public void RebuildContactList(RadioDataStore store)
	{
		// Removes every type-1 contact, with the type decoded as if ContactVer were true, through
		// RemoveContactReferences, which also clears references to it. It then adds one new group
		// contact and points each DCG at it. Each DCG gets a new 16-slot array with the new
		// contact's id first and 65535 in the remaining slots.
		int groupIndex;
		int dcgIndex;
		int index;
		IList<DM037_V2.Model.DBT_DCONTACT> list;
		var eContent = new ContactManager();
		var contactInPlus = new RadioConfigBuilder();
		var type = 0;
		var isContactVer = true;
		DM037_V2.Model.DBT_DCONTACT dBT_DCONTACT2;
		DM037_V2.Model.DBT_DCG cs_DBT_GROUP;
		var id = 0;
		list = new List<DM037_V2.Model.DBT_DCONTACT>();
		foreach (var item in store.GetDigitalContacts())
		{
			eContent.DecodeCallId(item.ulCallerId, ref type, ref id, isContactVer, store.GetDmrBasic().ucCallMode);
			if (type == 1)
			{
				list.Add(item);
			}
		}
		for (groupIndex = 0; groupIndex < list.Count; groupIndex++)
		{
			var dBT_DCONTACT = list[groupIndex];
			eContent.RemoveContactReferences(dBT_DCONTACT.usContactId, store);
		}
		dBT_DCONTACT2 = contactInPlus.BuildDContact(RadioEnums.ContactAction.Call_Type_Group, store);
		store.GetDigitalContacts().Add(dBT_DCONTACT2);
		for (dcgIndex = 0; dcgIndex < store.GetDcgs().Count; dcgIndex++)
		{
			cs_DBT_GROUP = store.GetDcgs()[dcgIndex];
			cs_DBT_GROUP.usnContactArray = new ushort[16];
			cs_DBT_GROUP.usnContactArray[0] = dBT_DCONTACT2.usContactId;
			for (index = 1; index < 16; index++)
			{
				cs_DBT_GROUP.usnContactArray[index] = ushort.MaxValue;
			}
			store.GetDcgs()[dcgIndex] = cs_DBT_GROUP;
		}
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">컨텍트</param>
	public int FindNextCallerNumber(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		// Group goes to FindNextGroupCallerId; every other type goes to FindNextDefaultCallerId.
		if (callType != RadioEnums.ContactAction.Call_Type_Group)
		{
			return FindNextDefaultCallerId(store);
		}
		return FindNextGroupCallerId(store);
	}

	/// <param name="store">컨텍트</param>
	public int FindNextGroupCallerId(RadioDataStore store)
	{
		// Same search as FindNextAnalogGroupCallerId, but decoding always uses the version-true
		// split: 4-bit type and 28-bit number.
		int callerId;
		var callType = 0;
		var callNumber = 0;
		var startPrefix = 328;
		var startMiddle = 20;
		var startSuffix = 900;
		callerId = startPrefix * 100000 + startMiddle * 1000 + startSuffix;
		var isContactVer = true;
		int index;
		int middle;
		int suffix;
		int queueMiddle;
		int queueSuffix;
		int prefix;
		int queuePrefix;
		if (store.GetDigitalContacts().Count >= 2)
		{
			for (index = store.GetDigitalContacts().Count - 1; index >= 0; index--)
			{
				DecodeCallId(store.GetDigitalContacts()[index].ulCallerId, ref callType, ref callNumber, isContactVer,
				    store.GetDmrBasic().ucCallMode);
				if (callType == 1)
				{
					callerId = callNumber;
					startPrefix = callerId / 100000;
					startMiddle = callerId % 100000 / 1000;
					startSuffix = callerId % 1000;
					break;
				}
			}
		}
		if (store.GetDmrBasic().ucGroupQueue == 2 || store.GetDmrBasic().ucGroupQueue == 0)
		{
			if (callerId >= 80689999 || callerId <= 32820900)
			{
				startPrefix = 328;
				startMiddle = 20;
				startSuffix = 900;
			}
			for (prefix = startPrefix; prefix <= 806; prefix++)
			{
				for (middle = startMiddle; middle <= 89; middle++)
				{
					for (suffix = startSuffix; suffix <= 999; suffix++)
					{
						callerId = prefix * 100000 + middle * 1000 + suffix;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref callType, ref callNumber, isContactVer,
							    store.GetDmrBasic().ucCallMode);
							if (callType != 1 || callNumber != callerId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return callerId;
						}
						if (suffix >= 999)
						{
							startSuffix = 900;
						}
					}
					if (middle >= 89)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else
		{
			if (callerId >= 80699999 || callerId <= 32890000)
			{
				startPrefix = 328;
				startMiddle = 90;
				startSuffix = 0;
			}

			for (queuePrefix = startPrefix; queuePrefix <= 806; queuePrefix++)
			{
				for (queueMiddle = startMiddle; queueMiddle <= 99; queueMiddle++)
				{
					if (queueMiddle != 90 && queueMiddle < 97)
					{
						continue;
					}
					for (queueSuffix = startSuffix; queueSuffix <= 999; queueSuffix++)
					{
						callerId = queuePrefix * 100000 + queueMiddle * 1000 + queueSuffix;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref callType, ref callNumber, isContactVer,
							    store.GetDmrBasic().ucCallMode);
							if (callType != 1 || callNumber != callerId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return callerId;
						}
						if (queueSuffix >= 999)
						{
							startSuffix = 0;
						}
					}
					if (queueMiddle >= 99)
					{
						startMiddle = 90;
					}
				}
			}
		}
		return callerId;
	}

	/// <param name="store">대상</param>
	public int FindNextDefaultCallerId(RadioDataStore store)
	{
		// Individual-number search that starts at 32820201, so with fewer than two contacts
		// 32820200 is not tried first. Decoding again forces the version-true split.
		int callerId;
		var callType = 0;
		var callNumber = 0;
		var startPrefix = 328;
		var startMiddle = 20;
		var startSuffix = 201;
		callerId = startPrefix * 100000 + startMiddle * 1000 + startSuffix;
		var isContactVer = true;
		int index;
		int middle;
		int suffix;
		int splitMiddle;
		int longSuffix;
		int shortSuffix;
		int prefix;
		int splitPrefix;
		if (store.GetDigitalContacts().Count >= 2)
		{
			for (index = store.GetDigitalContacts().Count - 1; index >= 0; index--)
			{
				DecodeCallId(store.GetDigitalContacts()[index].ulCallerId, ref callType, ref callNumber, isContactVer,
				    store.GetDmrBasic().ucCallMode);
				if (callType == 2)
				{
					callerId = callNumber;
					startPrefix = callerId / 100000;
					startMiddle = callerId % 100000 / 1000;
					startSuffix = callerId % 1000;
					break;
				}
			}
		}
		// Every call mode except 1 uses the single range (middle 20..65, tail 200..899). Mode 1
		// uses the split ranges and falls back to 32820201.
		if (store.GetDmrBasic().ucCallMode != 1)
		{
			if (callerId >= 80665899 || callerId < 32820200)
			{
				startPrefix = 328;
				startMiddle = 20;
				startSuffix = 200;
			}
			for (prefix = startPrefix; prefix <= 806; prefix++)
			{
				for (middle = startMiddle; middle <= 65; middle++)
				{
					for (suffix = startSuffix; suffix <= 899; suffix++)
					{
						callerId = prefix * 100000 + middle * 1000 + suffix;
						var used = false;
						foreach (var item in store.GetDigitalContacts())
						{
							DecodeCallId(item.ulCallerId, ref callType, ref callNumber, isContactVer,
							    store.GetDmrBasic().ucCallMode);
							if (callType != 2 || callNumber != callerId)
							{
								continue;
							}
							used = true;
							break;
						}
						if (!used)
						{
							return callerId;
						}
						if (suffix >= 899)
						{
							startSuffix = 200;
						}
					}
					if (middle >= 65)
					{
						startMiddle = 20;
					}
				}
			}
		}
		else
		{
			if (callerId >= 80689549 || callerId < 32820201)
			{
				startPrefix = 328;
				startMiddle = 20;
				startSuffix = 201;
			}
			for (splitPrefix = startPrefix; splitPrefix <= 806; splitPrefix++)
			{
				for (splitMiddle = startMiddle; splitMiddle <= 89; splitMiddle++)
				{
					if (splitMiddle < 42)
					{
						for (longSuffix = startSuffix; longSuffix <= 899; longSuffix++)
						{
							callerId = splitPrefix * 100000 + splitMiddle * 1000 + longSuffix;
							var used = false;
							foreach (var item in store.GetDigitalContacts())
							{
								DecodeCallId(item.ulCallerId, ref callType, ref callNumber, isContactVer,
								    store.GetDmrBasic().ucCallMode);
								if (callType != 2 || callNumber != callerId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return callerId;
							}
							if (longSuffix >= 899)
							{
								startSuffix = 200;
							}
						}
					}
					else
					{
						for (shortSuffix = startSuffix; shortSuffix <= 549; shortSuffix++)
						{
							callerId = splitPrefix * 100000 + splitMiddle * 1000 + shortSuffix;
							var used = false;
							foreach (var item in store.GetDigitalContacts())
							{
								DecodeCallId(item.ulCallerId, ref callType, ref callNumber, isContactVer,
								    store.GetDmrBasic().ucCallMode);
								if (callType != 2 || callNumber != callerId)
								{
									continue;
								}
								used = true;
								break;
							}
							if (!used)
							{
								return callerId;
							}
							if (shortSuffix >= 549)
							{
								startSuffix = 200;
							}
						}
					}
					if (splitMiddle >= 89)
					{
						startMiddle = 20;
					}
				}
			}
		}
		return callerId;
	}

	/// <param name="usID">usID</param>
	/// <param name="isContactVer">연락처 버전</param>
	/// <param name="drawinMode">모드</param>
	public int AdjustCallerId(int usID, bool isContactVer, byte drawinMode)
	{
		// Reads usID as head, middle and tail. With isContactVer the individual ranges are
		// enforced, but a tail out of range becomes 200 rather than the nearest edge: 50045700
		// gives 50045200, where ClampFrequency gives 50045549. Without it, drawinMode 0, 1 and
		// other values pick the group, queue or mixed builder.
		int middle;
		int suffix;
		int clampedSuffix;
		int clampedMiddle;
		var prefix = usID / 100000;
		middle = usID % 100000 / 1000;
		suffix = usID % 1000;
		if (isContactVer)
		{
			var clampedPrefix = ClampPrefix(prefix);
			// These defaults are always overwritten, because the four middle branches cover every
			// int.
			clampedMiddle = 20;
			clampedSuffix = 200;
			if (middle < 20)
			{
				clampedMiddle = 20;
				clampedSuffix = 200;
			}
			else if (middle > 89)
			{
				clampedMiddle = 89;
				clampedSuffix = 549;
			}
			else if (middle >= 20 && middle <= 41)
			{
				clampedMiddle = middle;
				clampedSuffix = suffix < 200 || suffix > 899 ? 200 : suffix;
			}
			else if (middle >= 42 && middle <= 89)
			{
				clampedMiddle = middle;
				clampedSuffix = suffix < 200 || suffix > 549 ? 200 : suffix;
			}
			return clampedPrefix * 100000 + clampedMiddle * 1000 + clampedSuffix;
		}
		if (drawinMode == 0)
		{
			return BuildGroupCallerId(prefix, middle, suffix);
		}
		if (drawinMode == 1)
		{
			return BuildQueueCallerId(prefix, middle, suffix);
		}
		return BuildMixedCallerId(prefix, middle, suffix);
	}

	/// <summary>
	/// Clamps the head to 328..806, the middle to 20..89 and the tail to 900..999. 30010100 becomes
	/// 32820900.
	/// </summary>
	private int BuildGroupCallerId(int callerIDFirstBit, int callerIDSecondBit, int callerIDThirdBit)
	{
		var prefix = ClampPrefix(callerIDFirstBit);
		int middle;
		if (callerIDSecondBit < 20)
		{
			middle = 20;
		}
		else if (callerIDSecondBit > 89)
		{
			middle = 89;
		}
		else
		{
			middle = callerIDSecondBit;
		}
		int suffix;
		if (callerIDThirdBit < 900)
		{
			suffix = 900;
		}
		else if (callerIDThirdBit > 999)
		{
			suffix = 999;
		}
		else
		{
			suffix = callerIDThirdBit;
		}
		return prefix * 100000 + middle * 1000 + suffix;
	}

	/// <summary>
	/// Keeps the middle only if it is 90, 97, 98 or 99, otherwise it becomes 90; the tail is
	/// clamped to 0..999. 50095123 becomes 50090123.
	/// </summary>
	private int BuildQueueCallerId(int callerIDFirstBit, int callerIDSecondBit, int callerIDThirdBit)
	{
		var prefix = ClampPrefix(callerIDFirstBit);
		int middle;
		if (callerIDSecondBit == 90 || callerIDSecondBit == 97 || callerIDSecondBit == 98 ||
		    callerIDSecondBit == 99)
		{
			middle = callerIDSecondBit;
		}
		else
		{
			middle = 90;
		}
		int suffix;
		if (callerIDThirdBit < 0)
		{
			suffix = 0;
		}
		else if (callerIDThirdBit > 999)
		{
			suffix = 999;
		}
		else
		{
			suffix = callerIDThirdBit;
		}
		return prefix * 100000 + middle * 1000 + suffix;
	}

	/// <summary>
	/// A middle of 90 or 97..99 keeps any tail in 0..999. A middle of 20..89 forces the tail into
	/// 900..999. Any other middle gives middle 20 with tail 900.
	/// </summary>
	private int BuildMixedCallerId(int nCallerIDFirstBit, int nCallerIDSecondBit, int nCallerIDThirdBit)
	{
		var prefix = ClampPrefix(nCallerIDFirstBit);
		int middle;
		int suffix;
		if (nCallerIDSecondBit == 90 || nCallerIDSecondBit == 97 || nCallerIDSecondBit == 98 ||
		    nCallerIDSecondBit == 99)
		{
			middle = nCallerIDSecondBit;
			if (nCallerIDThirdBit < 0)
			{
				suffix = 0;
			}
			else if (nCallerIDThirdBit > 999)
			{
				suffix = 999;
			}
			else
			{
				suffix = nCallerIDThirdBit;
			}
		}
		else if (nCallerIDSecondBit >= 20 && nCallerIDSecondBit <= 89)
		{
			middle = nCallerIDSecondBit;
			if (nCallerIDThirdBit < 900)
			{
				suffix = 900;
			}
			else if (nCallerIDThirdBit > 999)
			{
				suffix = 999;
			}
			else
			{
				suffix = nCallerIDThirdBit;
			}
		}
		else
		{
			middle = 20;
			suffix = 900;
		}
		return prefix * 100000 + middle * 1000 + suffix;
	}

	/// <summary>
	/// Clamps the three-digit head to 328..806.
	/// </summary>
	private int ClampPrefix(int nCallerIDFirstBit)
	{
		int result;
		if (nCallerIDFirstBit < 328)
		{
			result = 328;
		}
		else if (nCallerIDFirstBit > 806)
		{
			result = 806;
		}
		else
		{
			result = nCallerIDFirstBit;
		}
		return result;
	}

	/// <param name="callType">콜 타입</param>
	/// <param name="store">연락처</param>
	public int FindNextCallerIdFromList(RadioEnums.ContactAction callType, RadioDataStore store)
	{
		return FindUnusedCallerNumber(store, callType);
	}

	/// <param name="store">컨텍트</param>
	/// <param name="callType">콜 타입</param>
	public int FindUnusedCallerNumber(RadioDataStore store, RadioEnums.ContactAction callType)
	{
		// An empty list gives 1. Otherwise it looks for a contact of callType holding
		// callerNumber. On a hit the candidate becomes that number plus one, passed through
		// ExpandCallerNumber, and the whole list is scanned again. It stops after a full scan with
		// no hit. For type-2 numbers {3,1,2}, 1 goes to 2, then 3, then 4, and 4 is returned
		// despite the unsorted list.
		int index;
		int nextNumber;
		int callerNumber;
		int found;
		var n = 0;
		var callId = 0;
		nextNumber = 1;
		var isContactVer = true;
		callerNumber = 1;
		if (store.GetDigitalContacts().Count == 0)
		{
			return 1;
		}
		do
		{
			found = 0;
			for (index = store.GetDigitalContacts().Count - 1; index >= 0; index--)
			{
				DecodeCallId(store.GetDigitalContacts()[index].ulCallerId, ref n, ref callId, isContactVer,
				    store.GetDmrBasic().ucCallMode);
				if (n != (int) callType || callId != callerNumber)
				{
					continue;
				}
				found = 1;
				nextNumber = callId + 1;
				// Clamping applies only in call mode 2; in other modes the next number is used
				// unchanged.
				callerNumber = ExpandCallerNumber(nextNumber, store.GetDmrBasic().ucCallMode == 2);
				break;
			}
		} while (found != 0);
		return callerNumber;
	}

	/// <param name="Id">연락처 ID</param>
	/// <param name="isContactVer">연락처 버전</param>
	public int ExpandCallerNumber(int Id, bool isContactVer)
	{
		// With isContactVer, the number is split into a millions prefix and a remainder and each
		// part is clamped. 10010000 becomes 10009999, and 3000000 becomes 3999999. Unlike
		// ClampPhoneNumber, a prefix above 14 keeps its remainder: 20000123 becomes 14000123, not
		// 14009999.
		int result;
		if (isContactVer)
		{
			var prefix = ClampWidePrefix(Id / 1000000);
			var remainder = ClampWideSuffix(prefix, Id % 1000000);
			result = prefix * 1000000 + remainder;
		}
		else
		{
			result = Id;
		}
		return result;
	}

	/// <summary>
	/// Any prefix outside 0..14 becomes 14.
	/// </summary>
	private int ClampWidePrefix(int nWide_CPS_ID_First_Bit)
	{
		if (nWide_CPS_ID_First_Bit < 0 || nWide_CPS_ID_First_Bit > 14)
		{
			return 14;
		}
		return nWide_CPS_ID_First_Bit;
	}

	/// <summary>
	/// Prefix 0-9 keeps remainders 1..999999 and prefix 10-14 keeps 0..9999; anything out of range
	/// becomes the top of its range. Any other prefix leaves the remainder unchanged.
	/// </summary>
	private int ClampWideSuffix(int nWide_CPS_ID_First_Bit, int nWide_CPS_ID_Engough_Bits)
	{
		if (nWide_CPS_ID_First_Bit >= 0 && nWide_CPS_ID_First_Bit <= 9)
		{
			if (nWide_CPS_ID_Engough_Bits < 1 || nWide_CPS_ID_Engough_Bits > 999999)
			{
				nWide_CPS_ID_Engough_Bits = 999999;
			}
		}
		else if (nWide_CPS_ID_First_Bit >= 10 && nWide_CPS_ID_First_Bit <= 14)
		{
			if (nWide_CPS_ID_Engough_Bits < 0 || nWide_CPS_ID_Engough_Bits > 9999)
			{
				nWide_CPS_ID_Engough_Bits = 9999;
			}
		}
		return nWide_CPS_ID_Engough_Bits;
	}
}

/*
 * Helpers over the device data store for message texts and status entries. EncodeText stores text
 * as a fixed-size, zero-padded UTF-16 buffer, and DecodeText reads it back up to the first NUL.
 * The status helpers pick the lowest unused id and code and a label that is not yet taken. The
 * removal and reset methods re-link one-call entries to the first remaining entry, or clear both
 * the link and the call type when none is left. An id of 0xFF marks an empty entry throughout.
 */
using System;
using System.Collections.Generic;
using DM037_V2.Model;
using System.Windows.Forms;
using System.Media;
using System.Linq.Expressions;

public sealed class SmsDataHelper
{
	public string DecodeText(byte[] value)
	{
		if (value == null) {
			return string.Empty;
		}
		// Example: bytes 'A',0,0,0 decode to "A" plus a NUL, which is cut off, giving "A".
		string text = System.Text.Encoding.Unicode.GetString(value);
		int end = text.IndexOf('\0');
		if (end == 0) {
			text = string.Empty;
		} else if (end > 0) {
			text = text.Substring(0, end);
		}
		return text;
	}

	public byte[] EncodeText(string value, int length)
	{
		// The result is exactly length bytes: shorter text is zero-padded, and longer text is cut
		// at length bytes.
		byte[] stunt = new byte[length];
		byte[] bytes = System.Text.Encoding.Unicode.GetBytes(value);
		if (bytes.Length < length) {
			Array.Copy(bytes, 0, stunt, 0, bytes.Length);
		} else {
			Array.Copy(bytes, 0, stunt, 0, length);
		}
		return stunt;
	}

	public IList<DBT_PRESET_SMS> CollectPresets(RadioDataStore store)
	{
		DBT_PRESET_SMS subScene = new DBT_PRESET_SMS();
		IList<DBT_PRESET_SMS> list = new List<DBT_PRESET_SMS>();
		// Returns a new list of the used presets in store order, skipping 0xFF entries.
		foreach (DBT_PRESET_SMS item in store.GetPresetSms()) {
			subScene = item;
			if (subScene.ucSmsId == 0xff) {
				continue;
			}
			list.Add(subScene);
		}
		return list;
	}

	public IList<CS_DBT_SMS> CollectSmsList(RadioDataStore store)
	{
		CS_DBT_SMS subScene = new CS_DBT_SMS();
		IList<CS_DBT_SMS> list = new List<CS_DBT_SMS>();
		foreach (CS_DBT_SMS item in store.GetCsSms()) {
			subScene = item;
			if (subScene.ucSmsId == 0xff) {
				continue;
			}
			list.Add(subScene);
		}
		return list;
	}

	public CS_DBT_STATUS BuildStatus(RadioDataStore store)
	{
		CS_DBT_STATUS status = new CS_DBT_STATUS();
		status.ucStatusId = FindFreeStatusId(store);
		status.ucStatusCode = FindFreeStatusCode(store);
		status.usContentType = 0;
		string data = MakeUniqueContent(store, status);
		status.usContentLen = (byte)(data.Length);
		status.strContent = (data);
		return status;
	}

	public IList<CS_DBT_STATUS> AssignStatusIds(IList<CS_DBT_STATUS> lists)
	{
		CS_DBT_STATUS data;
		// Renumbers ids by position in place, giving 0, 1, 2 and so on with no gaps; the same list
		// is returned.
		for (int i = 0; i < lists.Count; i++) {
			data = lists[i];
			data.ucStatusId = (byte)i;
			lists[i] = data;
		}
		return lists;
	}

	public byte FindFreeStatusId(RadioDataStore store)
	{
		int id;
		bool check;
		byte data = 0;
		check = false;
		// Returns the lowest id from 0 to 93 that no status uses; when all of them are taken, the
		// result is 0.
		for (id = 0; id < 94; id++) {
			check = false;
			foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
				if (item.ucStatusId == (byte)id) {
					check = true;
					break;
				}
			}
			if (!check) {
				data = (byte)id;
				break;
			}
		}
		return data;
	}

	public byte FindFreeStatusCode(RadioDataStore store)
	{
		int code;
		bool check;
		byte data = 0;
		check = false;
		// Codes range over 32 to 126, the printable ASCII characters; when all are taken, the
		// result is 0.
		for (code = 32; code < 127; code++) {
			check = false;
			foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
				if (item.ucStatusCode == (byte)code) {
					check = true;
					break;
				}
			}
			if (!check) {
				data = (byte)code;
				break;
			}
		}
		return data;
	}

	public string MakeUniqueContent(RadioDataStore store, CS_DBT_STATUS status)
	{
		string data = string.Empty;
		bool check = false;
		// Counting starts one past the status code: e.g. code 32 tries the prefix plus "33", then
		// "34", until no status has that content.
		int count = status.ucStatusCode;
		do {
			data = ModelCatalog.LocalizedStrings["UIGT_TR_STATUS_PREFIX"] + (++count).ToString();
			foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
				if (item.strContent == data) {
					check = true;
					break;
				}
				// check ends true only when a match breaks the loop, so with no statuses the first
				// candidate is accepted.
				check = false;
			}
		}
		while (check);
		return data;
	}

	public void RemoveStatus(RadioDataStore store, byte statusId)
	{
		CS_DBT_ONECALL data = new CS_DBT_ONECALL();
		for (int i = 0; i < store.GetCsStatuses().Count; i++) {
			if (store.GetCsStatuses()[i].ucStatusId == statusId) {
				store.GetCsStatuses().RemoveAt(i);
				break;
			}
		}
		data = new CS_DBT_ONECALL();
		// Every call of type 2 that names a status, not only those naming the removed one, is
		// pointed at the first remaining status whose id is not 0xFF; with none left, the call
		// gets preset 0xFF and type 0.
		for (int j = 0; j < store.GetCsOneCalls().Count; j++) {
			bool check = true;
			data = store.GetCsOneCalls()[j];
			if (data.ucCallType == 2) {
				if (data.ucPresetSmsId != 0xff) {
					foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
						if (item.ucStatusId != 0xff) {
							data.ucPresetSmsId = item.ucStatusId;
							check = false;
							break;
						}
					}
				}
				if (check) {
					data.ucPresetSmsId = 0xff;
					data.ucCallType = 0;
				}
				store.GetCsOneCalls()[j] = data;
			}
		}
	}

	/// <summary>
	/// 檢查status資料是否有重複
	/// </summary>
	public bool HasStatusWithCode(RadioDataStore store, CS_DBT_STATUS status, string code)
	{
		CS_DBT_STATUS data = new CS_DBT_STATUS();
		bool check = false;
		foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
			data = item;
			if (data.ucStatusId == status.ucStatusId) {
				continue;
			}
			// The code is compared as a decimal string, e.g. "65" matches ucStatusCode 65; the
			// entry with the same id is skipped so it does not clash with itself.
			if (code == data.ucStatusCode.ToString()) {
				check = true;
				break;
			}
		}
		return check;
	}

	/// <summary>
	/// 檢查StatusString資料是否有重複
	/// </summary>
	public bool HasStatusWithContent(RadioDataStore store, CS_DBT_STATUS status, string data)
	{
		CS_DBT_STATUS d = new CS_DBT_STATUS();
		bool check = false;
		foreach (CS_DBT_STATUS item in store.GetCsStatuses()) {
			d = item;
			// Skips the entry being edited, matched by id.
			if (d.ucStatusId == status.ucStatusId) {
				continue;
			}
			if (data == d.strContent) {
				check = true;
				break;
			}
		}
		return check;
	}

	public void ReplaceStatus(Form form, RadioDataStore store, CS_DBT_STATUS oldStatus, CS_DBT_STATUS newStatus)
	{
		CS_DBT_STATUS tmep = new CS_DBT_STATUS();
		for (int i = 0; i < store.GetCsStatuses().Count; i++) {
			tmep = store.GetCsStatuses()[i];
			// Only the first status with the old id is replaced; with no match, the store is left
			// unchanged.
			if (tmep.ucStatusId == oldStatus.ucStatusId) {
				store.GetCsStatuses()[i] = newStatus;
				break;
			}
		}
	}

	/// <summary>
	/// 重置DBT_ONECALL與SMS的關係
	/// </summary>
	public void UpdateOneCallPresets(RadioDataStore store)
	{
		NS_DBT_ONECALL oneCall = new NS_DBT_ONECALL();
		ListItemProvider resolver = new ListItemProvider();
		for (int i = 0; i < store.GetNsOneCalls().Count; i++) {
			if (store.GetNsOneCalls()[i].ucPresetSmsId == 0xff) {
				oneCall = store.GetNsOneCalls()[i];
				int count = 0;
				// count receives the number of call options for the destination contact; a type 2
				// call drops to type 1 with two options and to type 0 with one, and any other
				// count leaves it unchanged.
				resolver.GetCallOptions(oneCall.usDstDContackId, ref count, store);
				if (oneCall.ucCallType == 2) {
					if (count == 2) {
						oneCall.ucCallType = 1;
					}
					if (count == 1) {
						oneCall.ucCallType = 0;
					}
				}
				store.GetNsOneCalls()[i] = oneCall;
			}
		}
	}

	public void ResetCallPresetLinks(RadioDataStore store)
	{
		CS_DBT_ONECALL cs_DBt_ONECALL = new CS_DBT_ONECALL();
		for (int i = 0; i < store.GetCsOneCalls().Count; i++) {
			bool check = true;
			cs_DBt_ONECALL = store.GetCsOneCalls()[i];
			// Uses the same re-linking as RemoveStatus, but for calls of type 1 and against the
			// message list instead of statuses.
			if (cs_DBt_ONECALL.ucCallType == 1) {
				if (cs_DBt_ONECALL.ucPresetSmsId != 0xff) {
					foreach (CS_DBT_SMS item in store.GetCsSms()) {
						if (item.ucSmsId != 0xff) {
							cs_DBt_ONECALL.ucPresetSmsId = item.ucSmsId;
							check = false;
							break;
						}
					}
				}
				if (check) {
					cs_DBt_ONECALL.ucPresetSmsId = 0xff;
					cs_DBt_ONECALL.ucCallType = 0;
				}
				store.GetCsOneCalls()[i] = cs_DBt_ONECALL;
			}
		}
	}
}

/*
 * Builds the lists of items that fill dropdowns, each pairing a numeric string with a display
 * text. Fixed lists come from StringLookup keys and ModelCatalog.LocalizedStrings. The contact and
 * SMS lists are read from a RadioDataStore and filtered. Four of the five lists open with the same
 * localized entry, whose numeric string is the largest value of the field's type (255, or 65535
 * for contacts).
 */
using System.Collections.Generic;

public sealed class DropdownItemBuilder {
	/// <summary>
	/// Used here only to strip invalid characters from contact names.
	/// </summary>
	private ModelCatalog catalog = new ModelCatalog();
	public DropdownItemBuilder() {
	}
	/// <summary>
	/// Starts with the shared leading entry and four fixed entries, then branches on level.
	/// </summary>
	public IList<BFDX_Common.ListItem> BuildModelOptionItems(byte level) {
		int noneValue = 255;
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(noneValue.ToString(),	ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195395),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269141)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195382),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269120)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195286),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269119)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195269),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269098)]));
		// A level of 3 or more appends six further entries, 11 in all. Any lower level appends one
		// other entry instead, 6 in all.
		if (level >= 3) {
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778191104),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269084)]));
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778180138),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269067)]));
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778180130),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269062)]));
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778175603),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269053)]));
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778175595),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269032)]));
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778175930),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269031)]));
		} else {
			// This entry's value key is also used in BuildMessageTypeItems.
			items.Add(new BFDX_Common.ListItem(StringLookup.fix(778191112),	ModelCatalog.LocalizedStrings[StringLookup.fix(778269089)]));
		}
		return items;
	}
	/// <summary>
	/// Produces 250 entries, 200 through 50000 in steps of 200, with the same string as value and
	/// text. For example, step 3 gives 600 for both.
	/// </summary>
	public IList<BFDX_Common.ListItem> BuildIntervalItems() {
		int step = 1;
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		while (step <= 250) {
			int interval = 200 * step;
			items.Add(new BFDX_Common.ListItem(interval.ToString(),	(200 * step).ToString()));
			step++;
		}
		return items;
	}
	/// <summary>
	/// Contacts whose id equals 65535 are skipped, so no contact shares the leading entry's value.
	/// The remaining contacts keep store order, listed under their id with the name passed through
	/// StripInvalidChars.
	/// </summary>
	public IList<BFDX_Common.ListItem> BuildContactItems(RadioDataStore store) {
		int noneValue = 65535;
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(noneValue.ToString(),	ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		for (int index = 0; index < store.GetDigitalContacts().Count; index++) {
			if (store.GetDigitalContacts()[index].usContactId != 65535) {
				ushort contactId = store.GetDigitalContacts()[index].usContactId;
				items.Add(new BFDX_Common.ListItem(contactId.ToString(),	catalog.StripInvalidChars(store.GetDigitalContacts()[index].strName)));
			}
		}
		return items;
	}
	/// <summary>
	/// Seven fixed entries. After the first, the value keys are the same ones BuildModelOptionItems
	/// uses, so one stored value maps to different texts in the two lists.
	/// </summary>
	public IList<BFDX_Common.ListItem> BuildMessageTypeItems() {
		int noneValue = 255;
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(noneValue.ToString(),	ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195395),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239936)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195382),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239935)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195286),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239914)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778195269),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239905)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778191112),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239900)]));
		items.Add(new BFDX_Common.ListItem(StringLookup.fix(778191104),	ModelCatalog.LocalizedStrings[StringLookup.fix(778239883)]));
		return items;
	}
	/// <summary>
	/// Keeps only messages whose decoded content is not empty and lists each under its ucSmsId with
	/// the decoded text. DecodeText runs twice for each kept message, once to test and once for the
	/// text.
	/// </summary>
	public IList<BFDX_Common.ListItem> BuildSmsItems(RadioDataStore store) {
		int noneValue = 255;
		SmsDataHelper smsHelper = new SmsDataHelper();
		IList<BFDX_Common.ListItem> items = new List<BFDX_Common.ListItem>();
		items.Add(new BFDX_Common.ListItem(noneValue.ToString(),	ModelCatalog.LocalizedStrings[StringLookup.fix(778195308)]));
		for (int index = 0; index < store.GetPresetSms().Count; index++) {
			if (smsHelper.DecodeText(store.GetPresetSms()[index].strContent) != string.Empty) {
				byte smsId = store.GetPresetSms()[index].ucSmsId;
				items.Add(new BFDX_Common.ListItem(smsId.ToString(),	smsHelper.DecodeText(store.GetPresetSms()[index].strContent)));
			}
		}
		return items;
	}
}

/*
 * Loads UI text catalogs from the JSON files in the CattedFile folder under the startup path and
 * stores the chosen file's texts in ModelCatalog.LocalizedStrings. LoadLanguage picks the file by
 * the saved Language setting and tells the files apart by the translation of their Label_1 entry.
 * All methods share one static Catalog, so each load replaces what the previous call loaded, and
 * each FindTranslation probe leaves the catalog holding that file.
 */
using System;
using System.Windows.Forms;
using System.IO;

using BFDX.PO.UIText;

using DM037_V2.Properties;

public sealed class TranslationLoader
{
	public static Catalog catalog = new Catalog();

	public static void LoadCatalog(string sfile)
	{
		catalog.Load(sfile);
	}

	public static void LoadLanguage()
	{
		// fn[0] is the fallback in every branch; with no JSON files, indexing fn[0] throws
		// IndexOutOfRangeException.
		string[] fn = Directory.GetFiles(Application.StartupPath + @"\CattedFile\", "*.json");

		string lang = Settings.Default.Language;
		if (string.IsNullOrEmpty(lang))
		{
			LoadTextEntries(fn[0], false);
		}
		else if (lang == "English")
		{
			foreach (string file in fn)
			{
				string checkContent = FindTranslation(file, "Label_1", true);
				if (checkContent == "Error occurred regarding synchronization.")
				{
					LoadTextEntries(file, true);
					break;
				}
			}
			// If no file matched English, the first file is loaded, and the setting is rewritten
			// to the language its Label_1 text shows and then saved.
			if (ModelCatalog.LocalizedStrings.Count == 0)
			{
				string fname = FindTranslation(fn[0], "Label_1", true);
				LoadTextEntries(fn[0], true);
				if (fname == "Error occurred regarding synchronization.")
				{
					Settings.Default.Language = "English";
				}
				else if (fname == "RFエリアマップ書込")
				{
					Settings.Default.Language = "日本語";
				}
				Settings.Default.Save();
				return;
			}
		}
		else if (lang == "日本語")
		{
			foreach (string file in fn)
			{
				string checkContent = FindTranslation(file, "Label_1", true);
				if (checkContent == "RFエリアマップ書込")
				{
					LoadTextEntries(file, true);
					break;
				}
			}
			// Without a Japanese file, the first file's own texts are loaded, so that the program
			// still starts with this setting.
			if (ModelCatalog.LocalizedStrings == null)
			{
				LoadTextEntries(fn[0], false);
			}
		}
		return;
	}

	/// <summary>
	/// Load single language file for specific context id without filling cache
	/// </summary>
	public static string FindTranslation(string fileName, string ctxtID, bool bTrans)
	{
		// Loading here replaces the shared catalog contents. bTrans chooses translation 0 over the
		// source string, and a missing id gives an empty string.
		LoadCatalog(fileName);
		string value = string.Empty;
		CatalogEntry enty = catalog.FindItem(ctxtID);
		if (enty != null)
		{
			if (!bTrans)
			{
				value = enty.String;

			}
			else
			{
				value = enty.GetTranslation(0);
			}
		}
		return value;
	}

	/// <summary>
	/// Load single language file and fill cache
	/// </summary>
	public static void LoadTextEntries(string fileName, bool toCache)
	{
		LoadCatalog(fileName);
		ModelCatalog.LocalizedStrings = catalog.GetText(toCache);
	}
}

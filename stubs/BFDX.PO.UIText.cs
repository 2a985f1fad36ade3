// Stand-in for the maker's language-catalog library, namespace BFDX.PO.UIText (also named
// JALBETIX.PO.UIText). A catalog file (CattedFile/*.json) is one JSON object whose names are the
// context ids and whose values are the texts, one entry a line:
//   { "Label_1": "Error occurred regarding synchronization.", ... }
// Each text is both the entry's String and its translation. Only the members the program calls
// are here.

using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace BFDX.PO.UIText
{
    /// <summary>
    /// The entries of one catalog file, found by context id.
    /// </summary>
    public class Catalog
    {
        private Dictionary<string, CatalogEntry> entries = new Dictionary<string, CatalogEntry>();

        /// <summary>
        /// Replaces the entries with those of the file.
        /// </summary>
        public void Load(string fileName)
        {
            Dictionary<string, string> texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(fileName));
            entries = new Dictionary<string, CatalogEntry>();
            foreach (KeyValuePair<string, string> text in texts)
            {
                entries[text.Key] = new CatalogEntry(text.Value);
            }
        }

        /// <summary>
        /// The entry with this context id, or null.
        /// </summary>
        public CatalogEntry FindItem(string contextId)
        {
            CatalogEntry entry;
            entries.TryGetValue(contextId, out entry);
            return entry;
        }

        /// <summary>
        /// Context id to text: the translations when translated is set, else the entries' Strings.
        /// </summary>
        public Dictionary<string, string> GetText(bool translated)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (KeyValuePair<string, CatalogEntry> entry in entries)
            {
                texts[entry.Key] = translated ? entry.Value.GetTranslation(0) : entry.Value.String;
            }
            return texts;
        }
    }

    /// <summary>
    /// One catalog entry. A catalog file holds one text an entry, which is both its String and
    /// its translation (of every index).
    /// </summary>
    public class CatalogEntry
    {
        public CatalogEntry(string text)
        {
            String = text;
        }

        public string String { get; }

        public string GetTranslation(int index)
        {
            return String;
        }
    }
}

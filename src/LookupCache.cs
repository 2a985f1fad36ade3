using System.Collections.Generic;

/// <summary>
/// The string-to-case tables of MainForm3's switches on node keys. Each table is filled by its
/// switch on first use (key to case number) and then kept for every later call.
/// </summary>
internal static class LookupCache
{
    internal static Dictionary<string, int> ContextMenuKeys;

    internal static Dictionary<string, int> MenuItemKeys;

    internal static Dictionary<string, int> SelectedNodeKeys;

    internal static Dictionary<string, int> StatusBannerKeys;

    internal static Dictionary<string, int> NodeTagKeys;
}

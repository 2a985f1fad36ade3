// Stand-in for the maker's table of UI-text ids shared by its SDC30s panels (generated with its
// language-catalog tool). Only the id the program reads is here.
internal static class COMMON_SDC30s_UIText
{
    internal const string ThresholdSetting = "ThresholdSetting";
}

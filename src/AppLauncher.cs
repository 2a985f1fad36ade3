using System;
using System.IO;

/// <summary>
/// 标识应用程序类。
/// </summary>
internal static class AppLauncher
{
    /// <summary>
    /// 加载界面文本资源。
    /// </summary>
    [STAThread]
    internal static void Start()
    {
        AppRunner po = ResourceLoader.GetMyInstance();
        Stream stream = ResourceLoader.GetUITextResource();

        // Loads the interface text from the embedded stream using the given key string.
        po.LoadTextResources(stream, "XIe/#gtgiE", null);
    }
}

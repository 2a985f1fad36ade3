/*
 * Starts the WinForms application by enabling visual styles, loading the interface language before
 * MainForm is created, and then running MainForm's message loop.
 */
using System;
using System.Windows.Forms;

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
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        TranslationLoader.LoadLanguage();
        Application.Run(new MainForm());
    }
}

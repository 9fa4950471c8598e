/*
 * Shows the running assembly's major, minor and build numbers on the About page, leaving them
 * blank when no version is present.
 */
using Microsoft.UI.Xaml.Controls;

namespace DormeNex.Views.About;

/// <summary>
/// 版本信息页。
/// </summary>
public sealed partial class AboutPage : Page
{
    /// <summary>
    /// 从应用程序程序集读取真实版本号。
    /// </summary>
    public AboutPage()
    {
        InitializeComponent();
        var version = typeof(AboutPage).Assembly.GetName().Version;
        VersionText.Text = $"版本 {version?.Major}.{version?.Minor}.{version?.Build}";
    }
}

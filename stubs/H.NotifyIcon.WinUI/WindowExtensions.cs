// Stand-in for H.NotifyIcon.WinUI's Window.Hide/Show extensions (the package is not served here):
// they hide the window from the screen and the taskbar and bring it back, through H.NotifyIcon's
// WindowUtilities.
using H.NotifyIcon.Core;
using H.NotifyIcon.EfficiencyMode;
using Microsoft.UI.Xaml;
using WinRT.Interop;

namespace H.NotifyIcon;

public static class WindowExtensions
{
    public static void Hide(this Window window, bool enableEfficiencyMode = true)
    {
        WindowUtilities.HideWindow(WindowNative.GetWindowHandle(window));
        if (enableEfficiencyMode)
            EfficiencyModeUtilities.SetProcessQualityOfServiceLevel(QualityOfServiceLevel.Eco);
    }

    public static void Show(this Window window, bool disableEfficiencyMode = true)
    {
        WindowUtilities.ShowWindow(WindowNative.GetWindowHandle(window));
        if (disableEfficiencyMode)
            EfficiencyModeUtilities.SetProcessQualityOfServiceLevel(QualityOfServiceLevel.Default);
    }
}

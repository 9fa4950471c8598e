using Microsoft.UI.Xaml;
using Microsoft.Windows.AppNotifications;

namespace DormeNex;

public partial class App : Application
{
    /// <summary>
    /// The app's one window; pages read it for its AppWindow, handle and visibility.
    /// </summary>
    public static Window? MainWindow { get; private set; }

    public App()
    {
        InitializeComponent();
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        // Subscribed before Register, so a click on a toast comes to this running copy (rather than
        // starting another) and brings its window back as the tray's 打开 DormeNex does.
        AppNotificationManager.Default.NotificationInvoked += (_, _) => MainWindow?.DispatcherQueue.TryEnqueue(() =>
            (MainWindow as DormeNex.MainWindow)?.SystemTrayService.ShowWindow());
        // Registered before any page can ask NotificationService for a toast.
        AppNotificationManager.Default.Register();
        MainWindow = new MainWindow();
        // The window closes only when the app exits (closing it from its title bar hides it).
        MainWindow.Closed += (_, _) => AppNotificationManager.Default.Unregister();
        MainWindow.Activate();
    }
}

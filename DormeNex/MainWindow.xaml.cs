using DormeNex.Core.Storage;
using DormeNex.Core.Training;
using DormeNex.Services;
using DormeNex.Views.About;
using DormeNex.Views.Games.DanceTraining;
using DormeNex.Views.Games.MotionBall;
using DormeNex.Views.Monitoring;
using DormeNex.Views.Onboarding;
using DormeNex.Views.Statistics;
using DormeNex.Views.Training;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace DormeNex;

/// <summary>
/// The app's window: a menu over one frame, hidden to the tray when closed.
/// </summary>
public sealed partial class MainWindow : Window
{
    /// <summary>
    /// The page and navigation parameter behind each menu item's Tag.
    /// </summary>
    private static readonly Dictionary<string, (Type Page, string? Parameter)> MenuPages = new()
    {
        ["training"] = (typeof(TrainingPage), null),
        ["monitoring"] = (typeof(MonitoringPage), null),
        ["statistics"] = (typeof(StatisticsPage), null),
        ["dance"] = (typeof(DanceLevelSelectPage), "dance"),
        ["kungFu"] = (typeof(DanceLevelSelectPage), "kungFu"),
        ["workout"] = (typeof(DanceLevelSelectPage), "workout"),
        ["motionBall"] = (typeof(MotionBallPage), null),
        ["about"] = (typeof(AboutPage), null),
    };

    private readonly NavigationService _navigation = new();
    private readonly double _displayEnlargement = AppDisplayPreference.Load();

    public SystemTrayService SystemTrayService { get; }

    public MainWindow()
    {
        InitializeComponent();
        _navigation.Frame = ContentFrame;

        SystemTrayService = new SystemTrayService(this);
        SystemTrayService.Initialize();
        SystemTrayService.ExitRequested += OnExitRequested;
        // Closing the window from its title bar only hides it; the tray's 退出 closes it.
        AppWindow.Closing += OnAppWindowClosing;
        Closed += (_, _) => SystemTrayService.Dispose();
    }

    /// <summary>
    /// The first run shows onboarding, which saves onboarding_completed; later runs open training.
    /// </summary>
    private async void OnRootLoaded(object sender, RoutedEventArgs e)
    {
        using var context = DormeNexDbContext.CreateDefault();
        if (await new UserPreferenceRepository(context).GetAsync("onboarding_completed") == "true")
            await ReturnToTrainingAsync();
        else
            _navigation.NavigateTo(typeof(OnboardingPage));
    }

    private void OnRootSizeChanged(object sender, SizeChangedEventArgs e)
    {
        var metrics = AppDisplayMetrics.Calculate(e.NewSize.Width, e.NewSize.Height, _displayEnlargement);
        MainNavigation.Width = metrics.LayoutWidth;
        MainNavigation.Height = metrics.LayoutHeight;
        MainNavigation.RenderTransform = new ScaleTransform { ScaleX = metrics.Scale, ScaleY = metrics.Scale };
    }

    private async void OnNavigationItemInvoked(NavigationView sender, NavigationViewItemInvokedEventArgs args)
    {
        if (args.InvokedItemContainer is NavigationViewItem item)
            await NavigateAsync(item);
    }

    /// <summary>
    /// Starship, Zodiac, Marathon and Ski pages return here when the player leaves the game.
    /// </summary>
    public Task ReturnToTrainingAsync() => NavigateAsync(TrainingItem);

    /// <summary>
    /// Lets the current page release the camera or finish saving before the frame leaves it.
    /// </summary>
    private async Task NavigateAsync(NavigationViewItem item)
    {
        if (ContentFrame.Content is IAsyncNavigationCleanup cleanup)
            await cleanup.PrepareToNavigateFromAsync();
        var (page, parameter) = MenuPages[(string)item.Tag];
        _navigation.NavigateTo(page, parameter);
        MainNavigation.SelectedItem = item;
    }

    private void OnAppWindowClosing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        args.Cancel = true;
        SystemTrayService.HideWindow();
    }

    private async void OnExitRequested(object? sender, EventArgs e)
    {
        if (ContentFrame.Content is IAsyncNavigationCleanup cleanup)
            await cleanup.PrepareToNavigateFromAsync();
        Close();
    }
}

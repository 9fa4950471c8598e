/*
 * Builds the cervical monitoring pipeline (a database-backed session repository and monitoring
 * service, a camera delivering frames every 200 ms, a pose-detecting frame processor, audio and
 * notifications) and hands it to the view model the page binds to. The same monitoring service is
 * bound to the main window's tray service in the constructor and unbound when the page is left.
 * Leaving through the back handler first awaits the view model's preparation, and disposal happens
 * later in OnNavigatedFrom.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DormeNex.Core.Monitoring;
using DormeNex.Core.Storage;
using DormeNex.MediaPipe;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using DormeNex.Services;

#nullable enable

namespace DormeNex.Views.Monitoring;

public sealed partial class CervicalMonitoringPage : Microsoft.UI.Xaml.Controls.Page, DormeNex.Services.IAsyncNavigationCleanup
{
    private readonly DormeNex.Core.Monitoring.CervicalMonitoringService _monitoringService;

    public MonitoringViewModel ViewModel { get; }

    public CervicalMonitoringPage()
    {
        var repository = new CervicalSessionRepository(DormeNex.Core.Storage.DormeNexDbContext.CreateDefault());
        _monitoringService = new DormeNex.Core.Monitoring.CervicalMonitoringService(repository);
        var cameraService = new CameraService();
        cameraService.SetFrameInterval(TimeSpan.FromMilliseconds(200));
        var audioService = new DormeNex.Services.AudioPlayerService();
        var notificationService = new DormeNex.Services.NotificationService();
        // The model folder is resolved under the app's base directory, as
        // Resources/Models/mediapipe.
        var frameProcessor = new FrameProcessor(
            new BodyPoseDetector(Path.Combine(AppContext.BaseDirectory, "Resources", "Models", "mediapipe"), false));

        ViewModel = new MonitoringViewModel(
            _monitoringService,
            cameraService,
            frameProcessor,
            audioService,
            notificationService);

        // ViewModel is assigned before the markup loads, so bindings to it find an instance.
        InitializeComponent();

        // Tray binding happens only when the main window is a MainWindow; otherwise it is skipped.
        if (App.MainWindow is MainWindow mainWindow)
        {
            mainWindow.SystemTrayService.BindMonitoringService(_monitoringService);
        }
    }

    protected override async void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        await ViewModel.InitializeAsync();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        if (App.MainWindow is MainWindow mainWindow)
        {
            // Unbinds the same service instance bound in the constructor, before the view model is
            // disposed.
            mainWindow.SystemTrayService.UnbindMonitoringService(_monitoringService);
        }

        ViewModel.Dispose();
        base.OnNavigatedFrom(e);
    }

    public Task PrepareToNavigateFromAsync()
    {
        return ViewModel.PrepareToNavigateFromAsync();
    }

    private async void OnBackRequested(object sender, RoutedEventArgs e)
    {
        await PrepareToNavigateFromAsync();

        // With no back stack, the page goes to MonitoringPage instead, also without a transition.
        if (Frame.CanGoBack)
        {
            Frame.GoBack(new SuppressNavigationTransitionInfo());
        }
        else
        {
            Frame.Navigate(typeof(MonitoringPage), null, new SuppressNavigationTransitionInfo());
        }
    }
}

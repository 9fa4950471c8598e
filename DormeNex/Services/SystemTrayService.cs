/*
 * Gives the main window a tray icon with an open item and an exit item. While a monitoring service
 * is bound, it rewrites the icon's tooltip with the elapsed monitoring time. Initialize must run
 * before the icon exists. Exit is only reported through ExitRequested, leaving shutdown to the
 * subscriber. At most one monitoring service is bound at a time: binding another detaches the
 * previous one, and unbinding restores the plain tooltip.
 */
using CommunityToolkit.Mvvm.Input;
using H.NotifyIcon;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using DormeNex.Core.Monitoring;

namespace DormeNex.Services;

public class SystemTrayService : IDisposable
{
    private TaskbarIcon? _trayIcon;
    private readonly Window _mainWindow;
    private ICervicalMonitoringService? _monitoringService;

    public event EventHandler? ExitRequested;

    public SystemTrayService(Window mainWindow)
    {
        _mainWindow = mainWindow;
    }

    public void Initialize()
    {
        // Repeat calls are no-ops, so only one icon and menu are ever built.
        if (_trayIcon is not null)
        {
            return;
        }

        var menu = new MenuFlyout();
        var openItem = new MenuFlyoutItem
        {
            Text = "打开 DormeNex",
            Command = new RelayCommand(ShowWindow)
        };
        var exitItem = new MenuFlyoutItem
        {
            Text = "退出",
            Command = new RelayCommand(ExitApplication)
        };

        menu.Items.Add(openItem);
        menu.Items.Add(new MenuFlyoutSeparator());
        menu.Items.Add(exitItem);

        _trayIcon = new TaskbarIcon
        {
            ToolTipText = "DormeNex",
            NoLeftClickDelay = true,
            IconSource = new BitmapImage(new Uri("ms-appx:///Resources/Imported/Branding/AppIcon.ico")),
            ContextFlyout = menu,
            LeftClickCommand = new RelayCommand(ShowWindow)
        };
        // Creates the tray icon right away, with efficiency mode turned off.
        _trayIcon.ForceCreate(enablesEfficiencyMode: false);
    }

    public void BindMonitoringService(ICervicalMonitoringService service)
    {
        // Rebinding the same instance returns early, so its event is never subscribed twice.
        if (ReferenceEquals(_monitoringService, service))
        {
            return;
        }

        UnbindMonitoringService();
        _monitoringService = service;
        _monitoringService.OnSnapshotUpdated += UpdateTrayTooltip;
    }

    public void UnbindMonitoringService(ICervicalMonitoringService? service = null)
    {
        // With an argument, it unbinds only when that instance is the bound one; with no argument,
        // it unbinds whatever is bound.
        if (_monitoringService is null || (service is not null && !ReferenceEquals(_monitoringService, service)))
        {
            return;
        }

        _monitoringService.OnSnapshotUpdated -= UpdateTrayTooltip;
        _monitoringService = null;
        if (_trayIcon is not null)
        {
            _trayIcon.ToolTipText = "DormeNex";
        }
    }

    private void UpdateTrayTooltip(CervicalMonitoringSnapshot snapshot)
    {
        if (_trayIcon is null)
        {
            return;
        }

        // TotalDuration is read as seconds, and hours appear only when nonzero. For example, 3725
        // gives 01:02:05 and 125 gives 02:05.
        var elapsed = TimeSpan.FromSeconds(snapshot.TotalDuration);
        var durationText = elapsed.Hours > 0
            ? $"{elapsed.Hours:D2}:{elapsed.Minutes:D2}:{elapsed.Seconds:D2}"
            : $"{elapsed.Minutes:D2}:{elapsed.Seconds:D2}";

        // The tooltip is set through the window's dispatcher queue, and _trayIcon is checked again
        // because Dispose can clear it before the queued action runs.
        _mainWindow.DispatcherQueue.TryEnqueue(() =>
        {
            if (_trayIcon is not null)
            {
                _trayIcon.ToolTipText = $"DormeNex - 监测中 {durationText}";
            }
        });
    }

    public void HideWindow()
    {
        _mainWindow.Hide(false);
    }

    public void ShowWindow()
    {
        _mainWindow.Show(false);
        // The window is shown and then activated so it also takes focus.
        _mainWindow.Activate();
    }

    private void ExitApplication()
    {
        ExitRequested?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        // Unbinding first stops snapshot updates from reaching the icon as it is disposed.
        UnbindMonitoringService();
        _trayIcon?.Dispose();
        _trayIcon = null;
    }
}

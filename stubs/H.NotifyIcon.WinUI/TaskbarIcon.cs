// Stand-in for H.NotifyIcon.WinUI's TaskbarIcon (the package is not served here), with the members
// SystemTrayService uses. The icon, its tooltip and its context menu are H.NotifyIcon's
// TrayIconWithContextMenu; the MenuFlyout's items are handed on to it as a popup menu.
using System.Runtime.InteropServices;
using System.Windows.Input;
using H.NotifyIcon.Core;
using H.NotifyIcon.EfficiencyMode;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace H.NotifyIcon;

public class TaskbarIcon : IDisposable
{
    private TrayIconWithContextMenu? _trayIcon;
    private DispatcherQueue? _dispatcher;
    private string _toolTipText = string.Empty;

    public string ToolTipText
    {
        get => _toolTipText;
        set
        {
            _toolTipText = value;
            if (_trayIcon is { IsCreated: true }) _trayIcon.UpdateToolTip(value);
        }
    }

    public bool NoLeftClickDelay { get; set; }
    public ImageSource? IconSource { get; set; }
    public FlyoutBase? ContextFlyout { get; set; }
    public ICommand? LeftClickCommand { get; set; }

    /// <summary>Creates the tray icon now, from the properties set so far.</summary>
    public void ForceCreate(bool enablesEfficiencyMode = true)
    {
        if (_trayIcon is not null) return;
        _dispatcher = DispatcherQueue.GetForCurrentThread();
        var menu = new PopupMenu();
        foreach (var item in (ContextFlyout as MenuFlyout)?.Items ?? [])
        {
            // The click comes on H.NotifyIcon's own thread, where WinUI objects can't be read.
            if (item is MenuFlyoutItem { Command: var command, CommandParameter: var parameter } menuItem)
                menu.Items.Add(new PopupMenuItem(menuItem.Text, (_, _) => Run(command, parameter)));
            else if (item is MenuFlyoutSeparator)
                menu.Items.Add(new PopupMenuSeparator());
        }

        _trayIcon = new TrayIconWithContextMenu
        {
            ToolTip = ToolTipText,
            UseStandardTooltip = true,
            Icon = LoadIcon(IconSource),
            ContextMenu = menu,
        };
        _trayIcon.Create();
        _trayIcon.MessageWindow.MouseEventReceived += (_, args) =>
        {
            // Acts on the button's release without waiting to tell a single click from a double one.
            if (args.MouseEvent == MouseEvent.IconLeftMouseUp) Run(LeftClickCommand, null);
        };
        if (enablesEfficiencyMode)
            EfficiencyModeUtilities.SetProcessQualityOfServiceLevel(QualityOfServiceLevel.Eco);
    }

    private void Run(ICommand? command, object? parameter)
    {
        if (command is null) return;
        _dispatcher?.TryEnqueue(() =>
        {
            if (command.CanExecute(parameter)) command.Execute(parameter);
        });
    }

    /// <summary>Loads an .ico from the app's folder for an ms-appx:/// image; otherwise no icon.</summary>
    private static IntPtr LoadIcon(ImageSource? source)
    {
        if (source is not BitmapImage { UriSource: { } uri }) return IntPtr.Zero;
        var path = Path.Combine(AppContext.BaseDirectory, uri.AbsolutePath.TrimStart('/'));
        return File.Exists(path) ? LoadImage(IntPtr.Zero, path, 1, 0, 0, 0x10 | 0x40) : IntPtr.Zero;
    }

    // IMAGE_ICON = 1; LR_LOADFROMFILE = 0x10, LR_DEFAULTSIZE = 0x40.
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr LoadImage(IntPtr instance, string name, uint type, int width, int height, uint load);

    public void Dispose()
    {
        _trayIcon?.Dispose();
        _trayIcon = null;
    }
}

/*
 * Scales a game page's text, buttons and dialogs to its current size, and manages its text-size,
 * full-screen and settings controls. GameDisplayController walks the page's element tree once when
 * it is built and keeps that list. On Loaded, size changes and XamlRoot changes it computes new
 * GameDisplayMetrics, applies them to every element, then passes them to the caller's arrange
 * callback and to GameSettingsDock. GameSettingsDock moves the settings button into a Border at
 * the page's bottom right. On tall pages it shows the settings flyout's content there directly.
 * Dispose undoes the event hookups and leaves full screen if this controller entered it.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using DormeNex.Core.Training;

namespace DormeNex.Services;

internal sealed class GameDisplayController : IDisposable
{
    private readonly Page _page;
    private readonly GameViewingPosture _posture;
    private readonly Action<GameDisplayMetrics> _arrange;
    private readonly List<FrameworkElement> _content;
    private readonly List<Button> _sizeButtons;
    private readonly List<Button> _fullScreenButtons;
    private readonly GameSettingsDock _settings;
    /// <summary>
    /// The text-size factor is kept between 1.0 and 1.5.
    /// </summary>
    private double _enlargement = 1.0;
    private XamlRoot? _root;
    /// <summary>
    /// This flag is set while Refresh runs, so a Refresh triggered by its own changes is ignored.
    /// </summary>
    private bool _applying;
    /// <summary>
    /// Records whether this controller's last toggle entered full screen, so Dispose restores the
    /// window only in that case.
    /// </summary>
    private bool _enteredFullScreen;

    internal GameSettingsDock Settings => _settings;
    public GameDisplayMetrics Metrics { get; private set; }

    /// <summary>
    /// The constructor throws unless the page has a button whose content equals the literal
    /// compared below, whose Flyout is a Flyout, and whose direct parent is a Panel in the walked
    /// tree.
    /// </summary>
    public GameDisplayController(Page page, GameViewingPosture posture, Action<GameDisplayMetrics> arrange)
    {
        _page = page;
        _posture = posture;
        _arrange = arrange;
        _content = Walk(page.Content).ToList();
        // These placeholder metrics for a 1000 by 700 page apply until the page has a real size.
        Metrics = GameDisplayMetrics.Calculate(1000, 700, posture, 1.0);
        _sizeButtons = _content
            .OfType<Button>()
            .Where(b => b.Name == "GameTextSizeButton" || b.Tag as string == "TextSize")
            .ToList();
        _fullScreenButtons = _content
            .OfType<Button>()
            .Where(b => b.Name == "GameFullScreenButton" || b.Tag as string == "FullScreen")
            .ToList();
        foreach (var button in _sizeButtons) button.Click += OnEnlarge;
        foreach (var button in _fullScreenButtons) button.Click += OnFullScreen;

        var settingsButton = _content.OfType<Button>().First(b => b.Content as string == "设置");
        // Controls in the flyout are right-aligned before GameSettingsDock wraps them.
        foreach (var element in Walk(((Flyout)settingsButton.Flyout!).Content))
        {
            if (element is ButtonBase or ToggleSwitch or ComboBox)
                element.HorizontalAlignment = HorizontalAlignment.Right;
        }
        _settings = new GameSettingsDock(
            page,
            settingsButton,
            _content.OfType<Panel>().First(p => p.Children.Contains(settingsButton)));

        page.Loaded += OnLoaded;
        page.SizeChanged += OnSizeChanged;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again after the page is reloaded. The old root's handler is removed
        // first so Changed is never handled twice.
        if (_root is not null)
            _root.Changed -= OnRootChanged;
        _root = _page.XamlRoot;
        if (_root is not null)
            _root.Changed += OnRootChanged;
        Refresh();
    }

    private void OnRootChanged(XamlRoot sender, XamlRootChangedEventArgs args) => Refresh();
    private void OnSizeChanged(object sender, SizeChangedEventArgs args) => Refresh();

    private void OnEnlarge(object sender, RoutedEventArgs args)
        => SetEnlargement(_enlargement < 1.5 ? _enlargement + 0.25 : 1.0);

    internal void SetEnlargement(double value)
    {
        _enlargement = Math.Clamp(value, 1.0, 1.5);
        foreach (var button in _sizeButtons)
            button.Content = $"显示大小 {_enlargement:P0}";
        Refresh();
    }

    private void OnFullScreen(object sender, RoutedEventArgs args)
    {
        var window = App.MainWindow?.AppWindow;
        if (window is null)
            return;

        // The target mode is the opposite of the window's current presenter, so a window put into
        // full screen elsewhere is switched back to Default.
        var enter = window.Presenter.Kind != AppWindowPresenterKind.FullScreen;
        window.SetPresenter(enter ? AppWindowPresenterKind.FullScreen : AppWindowPresenterKind.Default);
        _enteredFullScreen = enter;
        foreach (var button in _fullScreenButtons)
            button.Content = enter ? "退出全屏" : "全屏显示";
    }

    public void Refresh()
    {
        // Before layout, ActualWidth and ActualHeight are 0, and nothing is applied.
        if (_applying || _page.ActualWidth <= 0 || _page.ActualHeight <= 0)
            return;
        _applying = true;
        try
        {
            var metrics = Metrics = GameDisplayMetrics.Calculate(_page.ActualWidth, _page.ActualHeight, _posture, _enlargement);
            _page.FontSize = metrics.Body;
            foreach (var element in _content)
            {
                if (element.Tag as string == "Dialog")
                {
                    // Dialogs keep a Gap on each side and are never wider than 1000. With an 800
                    // wide page and a Gap of 20 the width is 760. The Max with 1 keeps the bound
                    // positive on tiny pages.
                    element.MaxWidth = Math.Max(1, Math.Min(1000, _page.ActualWidth - 2 * metrics.Gap));
                    element.MaxHeight = Math.Max(1, _page.ActualHeight - 2 * metrics.Gap);
                    element.Margin = new Thickness(metrics.Gap);
                }

                var tier = element.Tag as string;
                // Elements tagged Dialog, or with no known tier, get the Body size.
                var size = tier switch { "Title" => metrics.Title, "Instruction" => metrics.Instruction, "Metric" => metrics.Metric, _ => metrics.Body };
                if (element is TextBlock text)
                {
                    text.FontSize = size;
                    text.TextWrapping = TextWrapping.Wrap;
                }
                else if (element is FontIcon icon)
                {
                    icon.FontSize = metrics.Icon;
                }
                else if (element is ButtonBase button)
                {
                    button.FontSize = metrics.Body;
                    button.MinHeight = metrics.ButtonHeight;
                    button.MinWidth = metrics.ButtonHeight;
                    if (button.Tag as string == "IconButton")
                        button.Width = button.Height = metrics.ButtonHeight;
                }
                else if (element is ComboBox or ToggleSwitch)
                {
                    ((Control)element).FontSize = metrics.Body;
                    element.MinHeight = metrics.ButtonHeight;
                }
            }

            // The caller's layout runs after all sizes are set, then the settings dock is placed
            // with the same metrics.
            _arrange(metrics);
            _settings.Arrange(metrics);
        }
        finally
        {
            _applying = false;
        }
    }

    /// <summary>
    /// Yields elements depth first, parent before children. Flyout content of a Button comes after
    /// the button's own content, so settings controls inside flyouts are sized too. Values that are
    /// not FrameworkElements end that branch.
    /// </summary>
    private static IEnumerable<FrameworkElement> Walk(object? value)
    {
        if (value is not FrameworkElement element)
            yield break;

        yield return element;
        var children = element switch
        {
            Panel panel => panel.Children.Cast<object>(),
            Border border => new[] { border.Child }.Where(x => x is not null)!,
            Viewbox viewbox => new[] { viewbox.Child }.Where(x => x is not null)!,
            ContentControl control => new[] { control.Content }.Where(x => x is not null)!,
            _ => Array.Empty<object>(),
        };
        foreach (var child in children)
        foreach (var nested in Walk(child))
            yield return nested;

        if (element is Button { Flyout: Flyout flyout })
        {
            foreach (var nested in Walk(flyout.Content))
                yield return nested;
        }
    }

    public void Dispose()
    {
        _settings.Dispose();
        _page.Loaded -= OnLoaded;
        _page.SizeChanged -= OnSizeChanged;
        if (_root is not null)
            _root.Changed -= OnRootChanged;
        foreach (var button in _sizeButtons) button.Click -= OnEnlarge;
        foreach (var button in _fullScreenButtons) button.Click -= OnFullScreen;
        if (_enteredFullScreen && App.MainWindow?.AppWindow is { Presenter.Kind: AppWindowPresenterKind.FullScreen } window)
            window.SetPresenter(AppWindowPresenterKind.Default);
    }
}

/// <summary>
/// Re-parents the settings button and its flyout content between a flyout and an inline dock, based
/// on the page height.
/// </summary>
internal sealed class GameSettingsDock : IDisposable
{
    private readonly Page _page;
    private readonly Button _button;
    private readonly Flyout _flyout;
    private readonly FrameworkElement _content;
    private readonly FrameworkElement _preview;
    private GameDisplayMetrics? _metrics;

    internal Border Dock { get; }
    internal bool Expanded { get; private set; }

    public GameSettingsDock(Page page, Button button, Panel originalParent)
    {
        _page = page;
        _button = button;
        _flyout = (Flyout)button.Flyout!;
        _content = (FrameworkElement)_flyout.Content;
        // The scroll viewer stretches its content, so the wrapping borders fill the dock's width.
        if (_content is ScrollViewer viewer)
            viewer.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        if (_content is ScrollViewer { Content: Panel contentPanel })
        {
            // Each Control child is swapped for a dark rounded Border holding it, at the same
            // index, so the child count and order stay unchanged. Children that are not Controls
            // are left as they are.
            for (var index = 0; index < contentPanel.Children.Count; index++)
            {
                if (contentPanel.Children[index] is not Control control)
                    continue;
                contentPanel.Children.RemoveAt(index);
                Border wrapper = new Border
                {
                    Background = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 48, 51, 64)),
                    CornerRadius = new CornerRadius(6),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Padding = new Thickness(control is ToggleSwitch or ComboBox ? 10 : 0),
                    RequestedTheme = ElementTheme.Dark,
                    Child = control,
                };
                contentPanel.Children.Insert(index, wrapper);
            }
        }
        button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 48, 51, 64));
        // The preview panel is the first of three named elements found. Its bottom edge bounds the
        // expanded dock's height.
        _preview = (FrameworkElement?)page.FindName("ControlPanel")
            ?? (FrameworkElement?)page.FindName("CameraPreviewPanel")
            ?? (FrameworkElement?)page.FindName("PreviewDock")
            ?? throw new InvalidOperationException("Missing game preview panel.");

        try
        {
            originalParent.Children.Remove(button);
        }
        catch (InvalidOperationException exception)
        {
            throw new InvalidOperationException("Unable to detach the game settings button.", exception);
        }
        // The button is moving into the page's root Grid, so the column it had in its old parent
        // is reset.
        Grid.SetColumn(button, 0);
        button.HorizontalAlignment = HorizontalAlignment.Right;
        Dock = new()
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            RequestedTheme = ElementTheme.Dark,
            CornerRadius = new CornerRadius(8),
            Child = button,
        };
        Grid.SetRowSpan(Dock, 3);
        ((Grid)page.Content).Children.Add(Dock);
        _preview.SizeChanged += OnPreviewSizeChanged;
    }

    private void OnPreviewSizeChanged(object sender, SizeChangedEventArgs args)
    {
        // When the preview resizes, its bottom edge moves, so the dock is re-arranged with the
        // last metrics. Nothing happens before Arrange has run once.
        if (_page.ActualHeight > 0 && _metrics is not null)
            Arrange(_metrics);
    }

    public void Arrange(GameDisplayMetrics metrics)
    {
        _metrics = metrics;
        // The dock expands when the page is at least 720 high. Expanded starts false and the dock
        // starts holding the button, so a first call on a shorter page changes no parents.
        var expanded = _page.ActualHeight >= 720;
        if (Expanded != expanded)
        {
            _flyout.Hide();
            // An element can have only one parent, so the dock is emptied and the flyout content
            // cleared before the content moves to its new holder.
            Dock.Child = null;
            if (expanded)
            {
                _flyout.Content = null;
                Dock.Child = _content;
            }
            else
            {
                _flyout.Content = _content;
                Dock.Child = _button;
            }
            Expanded = expanded;
        }

        Dock.Margin = new Thickness(metrics.Gap);
        Dock.Width = expanded ? metrics.PreviewWidth : double.NaN;
        Dock.Background = null;
        Dock.Padding = new Thickness(expanded ? 8 : 0);
        // This is the preview's bottom edge in page coordinates. With a 900 high page, a bottom at
        // 500 and a Gap of 20, the expanded content gets 900 − 500 − 40 − 16 = 344.
        var top = _preview.TransformToVisual(_page).TransformPoint(new Windows.Foundation.Point(0, _preview.ActualHeight)).Y;
        var availableHeight = Math.Max(1, _page.ActualHeight - top - 2 * metrics.Gap - 16);
        _content.MaxHeight = expanded
            ? availableHeight
            : Math.Max(1, Math.Min(600, _page.ActualHeight - 2 * metrics.Gap - 24));
        // When expanded, 16 is removed from the width to allow for the dock's padding of 8 on each
        // side. The collapsed flyout is capped at 520.
        _content.MaxWidth = expanded ? Math.Max(1, metrics.PreviewWidth - 16) : 520;
        if (_content is ScrollViewer { Content: Panel innerPanel })
        {
            foreach (var border in innerPanel.Children.OfType<Border>())
            {
                border.MaxWidth = _content.MaxWidth;
                if (border.Child is FrameworkElement control)
                    control.MaxWidth = Math.Max(1, border.MaxWidth - border.Padding.Left - border.Padding.Right);
            }
        }
    }

    public void Dispose()
    {
        _preview.SizeChanged -= OnPreviewSizeChanged;
    }
}

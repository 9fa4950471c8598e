/*
 * Thin wrapper over a XAML Frame set by the host; while Frame is null, NavigateTo and GoBack do
 * nothing and CanGoBack is false.
 */
using Microsoft.UI.Xaml.Controls;

namespace DormeNex.Services;

public class NavigationService
{
    private Frame? _frame;

    public Frame? Frame
    {
        get => _frame;
        set => _frame = value;
    }

    public void NavigateTo(Type pageType, object? parameter = null)
    {
        _frame?.Navigate(pageType, parameter);
    }

    public bool CanGoBack => _frame?.CanGoBack ?? false;

    public void GoBack()
    {
        _frame?.GoBack();
    }
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using DormeNex.Core.Storage;
using DormeNex.Core.Storage.Entities;

namespace DormeNex.Views.Onboarding;

/// <summary>First-run onboarding page shown before the main app.</summary>
public sealed partial class OnboardingPage : Page
{
    public OnboardingPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Wired to the button's Click in the XAML, so the save below runs on the UI thread.
    /// </summary>
    private async void OnGetStarted(object sender, RoutedEventArgs e)
    {
        // Persist that onboarding is complete.
        using var ctx = DormeNexDbContext.CreateDefault();
        // Readers must match this exact key and the string "true".
        ctx.UserPreferences.Add(new UserPreferenceEntity { Key = "onboarding_completed", Value = "true" });
        ctx.SaveChanges();
        // Then on to the main app, as later runs start.
        if (App.MainWindow is MainWindow mainWindow)
            await mainWindow.ReturnToTrainingAsync();
    }
}

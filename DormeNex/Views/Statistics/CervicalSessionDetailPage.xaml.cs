/*
 * Shows one cervical posture monitoring session and lets the user delete it after confirming. The
 * summary arrives as the navigation parameter, and every public property reads from it so the XAML
 * bindings can show it. OnNavigatedTo must run before the bindings show real data. Leaving the
 * page, by back or after a delete, uses frame history when there is any, or else opens
 * StatisticsPage.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using DormeNex.Core.Models;
using DormeNex.Core.Statistics;
using DormeNex.Core.Storage;
using System;

namespace DormeNex.Views.Statistics;

public sealed partial class CervicalSessionDetailPage : Page
{
    private readonly ICervicalSessionRepository _repository;
    /// <summary>
    /// A default summary that stays in use until navigation passes a CervicalSessionSummary, so the
    /// bindings always have a non-null source.
    /// </summary>
    private CervicalSessionSummary _summary = new CervicalSessionSummary
    {
        SessionId = string.Empty,
        Timestamp = DateTime.UtcNow,
        Duration = 0
    };

    public CervicalSessionDetailPage()
    {
        // Each page instance builds its own context and repository, which are used only for
        // deletion.
        var dbContext = DormeNexDbContext.CreateDefault();
        _repository = new CervicalSessionRepository(dbContext);
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        if (e.Parameter is CervicalSessionSummary summary)
        {
            _summary = summary;
            // The properties are computed and raise no change notifications, so without this
            // refresh the UI would keep showing the default summary.
            Bindings.Update();
        }
    }

    public DateTime SessionTimestamp => _summary.Timestamp;

    public double SessionDuration => _summary.Duration;

    /// <summary>
    /// Recalculated each time a binding reads it, not cached.
    /// </summary>
    public double QualityScore => QualityScoreCalculator.Calculate(_summary);

    /// <summary>
    /// Sums the two upright buckets, e.g. 120 looking up + 300 straight = 420.
    /// </summary>
    public double GoodPostureDuration
        => _summary.LookingUpTime + _summary.LookingStraightTime;

    /// <summary>
    /// Only the slightly-down and emergency buckets count; the less-than-ten-percent bucket is in
    /// neither this nor the good-posture total.
    /// </summary>
    public double HighRiskDuration
        => _summary.LookingDownSlightlyTime + _summary.CervicalSpineEmergencyTime;

    /// <summary>
    /// Converts the stored time to local time; a null LastUpdated shows the fallback text instead.
    /// </summary>
    public string LastUpdatedText
        => _summary.LastUpdated?.ToLocalTime().ToString("yyyy年M月d日 HH:mm") ?? "暂无";

    public double LookingUpTime => _summary.LookingUpTime;
    public double LookingStraightTime => _summary.LookingStraightTime;
    public double LookingDownLessTenPercentTime => _summary.LookingDownLessTenPercentTime;
    public double LookingDownSlightlyTime => _summary.LookingDownSlightlyTime;
    public double CervicalSpineEmergencyTime => _summary.CervicalSpineEmergencyTime;

    public double LookingUpPercentage => _summary.LookingUpPercentage;
    public double LookingStraightPercentage => _summary.LookingStraightPercentage;
    public double LookingDownLessTenPercentPercentage => _summary.LookingDownLessTenPercentPercentage;
    public double LookingDownSlightlyPercentage => _summary.LookingDownSlightlyPercentage;
    public double CervicalSpineEmergencyPercentage => _summary.CervicalSpineEmergencyPercentage;

    private void OnBackRequested(object sender, RoutedEventArgs e)
    {
        if (Frame.CanGoBack)
        {
            Frame.GoBack(new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
        }
        else
        {
            // Used when there is no back history, replacing the page rather than returning.
            Frame.Navigate(typeof(StatisticsPage), null, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
        }
    }

    private async void OnDeleteRequested(object sender, RoutedEventArgs e)
    {
        var dialog = new ContentDialog
        {
            Style = (Microsoft.UI.Xaml.Style)Resources["AppContentDialogStyle"],
            XamlRoot = XamlRoot,
            Title = "删除会话",
            Content = "确定要删除本次监测记录？该操作无法撤销。",
            PrimaryButtonText = "删除",
            CloseButtonText = "取消",
            DefaultButton = ContentDialogButton.Close
        };

        // Close is the default button, so pressing Enter cancels rather than deletes.
        var result = await dialog.ShowAsync();

        // Any result other than Primary, including dismissal, leaves the session and the page as
        // they are.
        if (result == ContentDialogResult.Primary)
        {
            await _repository.DeleteSessionAsync(_summary.SessionId);

            // Navigation waits until the delete has finished, so the page is left only after the
            // removal is done.
            if (Frame.CanGoBack)
            {
                Frame.GoBack(new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
            }
            else
            {
                Frame.Navigate(typeof(StatisticsPage), null,
                    new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
            }
        }
    }
}

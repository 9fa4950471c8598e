/*
 * Code-behind for a page whose two click handlers make the hosting Frame show the cervical
 * monitoring or statistics page, with no navigation parameter and no transition animation.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using DormeNex.Views.Statistics;
using Microsoft.UI.Xaml.Media.Animation;

namespace DormeNex.Views.Monitoring;

public sealed partial class MonitoringPage : Page
{
    public MonitoringPage()
    {
        this.InitializeComponent();
    }

    private void OnOpenCervicalMonitoring(object sender, RoutedEventArgs e)
    {
        Frame.Navigate(typeof(CervicalMonitoringPage), null, new SuppressNavigationTransitionInfo());
    }

    private void OnOpenStatistics(object sender, RoutedEventArgs e)
    {
        // Uses the same suppressed transition as the cervical handler, so both targets appear
        // instantly.
        Frame.Navigate(typeof(StatisticsPage), null, new SuppressNavigationTransitionInfo());
    }

}

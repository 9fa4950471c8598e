/*
 * Hosts the statistics view: the constructor wires a database context, repository and statistics
 * service into the view model, each navigation to the page reloads its data, and clicking a
 * session opens its detail page.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using DormeNex.Core.Statistics;
using DormeNex.Core.Storage;

namespace DormeNex.Views.Statistics;

public sealed partial class StatisticsPage : Page
{
    public StatisticsViewModel ViewModel { get; }

    public StatisticsPage()
    {
        var dbContext = DormeNexDbContext.CreateDefault();
        var repository = new CervicalSessionRepository(dbContext);
        var service = new CervicalStatisticsService(repository);
        // Assigned before InitializeComponent so the markup finds a view model when it loads.
        ViewModel = new StatisticsViewModel(service);
        InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        await ViewModel.LoadDataAsync();
    }

    private void SessionsList_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is not CervicalSessionDisplayModel item)
        {
            return;
        }

        Frame.Navigate(typeof(CervicalSessionDetailPage), item.Summary, new SuppressNavigationTransitionInfo());
    }
}

/*
 * Holds the statistics screen's state: recent sessions plus daily, weekly and monthly aggregates
 * fetched from the statistics service, with computed flags that drive the loading, empty and
 * content visibility. LoadDataAsync refreshes every list behind a one-slot semaphore. Each setter
 * raises change notifications for the flags computed from it, since those flags have no backing
 * fields of their own. Changing the selected tab starts another load.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DormeNex.Core.Statistics;

namespace DormeNex.Views.Statistics;

public partial class StatisticsViewModel : ObservableObject
{
    private readonly CervicalStatisticsService _service;
    private List<CervicalSessionDisplayModel> _sessions = [];
    private List<CervicalDailyStatistic> _dailyStats = [];
    private List<CervicalWeeklyStatistic> _weeklyStats = [];
    private List<CervicalMonthlyStatistic> _monthlyStats = [];
    private int _selectedTabIndex;
    private bool _isLoading;
    /// <summary>
    /// An initial and maximum count of one make this an awaitable mutex around LoadDataAsync.
    /// </summary>
    private readonly SemaphoreSlim _loadGate = new(1, 1);

    public StatisticsViewModel(CervicalStatisticsService service)
    {
        _service = service;
    }

    public int SelectedTabIndex
    {
        get => _selectedTabIndex;
        set
        {
            // SetProperty returns false for an unchanged value, so reselecting the current tab
            // does not trigger a reload.
            if (SetProperty(ref _selectedTabIndex, value))
            {
                OnSelectedTabIndexChanged(value);
            }
        }
    }

    public List<CervicalSessionDisplayModel> Sessions
    {
        get => _sessions;
        set
        {
            if (SetProperty(ref _sessions, value))
            {
                // The lists are only ever replaced, never mutated, so these computed properties
                // refresh only through this setter's notifications.
                Notify(nameof(IsEmpty), nameof(HasSessions), nameof(ShowEmptyState), nameof(RecentSessionTrend), nameof(HasContent));
            }
        }
    }

    public List<CervicalDailyStatistic> DailyStats
    {
        get => _dailyStats;
        set
        {
            if (SetProperty(ref _dailyStats, value))
            {
                OnPropertyChanged(nameof(HasDailyStats));
            }
        }
    }

    public List<CervicalWeeklyStatistic> WeeklyStats
    {
        get => _weeklyStats;
        set
        {
            if (SetProperty(ref _weeklyStats, value))
            {
                OnPropertyChanged(nameof(HasWeeklyStats));
            }
        }
    }

    public List<CervicalMonthlyStatistic> MonthlyStats
    {
        get => _monthlyStats;
        set
        {
            if (SetProperty(ref _monthlyStats, value))
            {
                OnPropertyChanged(nameof(HasMonthlyStats));
            }
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            if (SetProperty(ref _isLoading, value))
            {
                // ShowEmptyState and HasContent combine IsLoading with IsEmpty, so both must
                // re-evaluate whenever loading toggles.
                Notify(nameof(ShowLoading), nameof(ShowEmptyState), nameof(HasContent));
            }
        }
    }

    public bool IsEmpty => Sessions.Count == 0;
    public bool HasSessions => Sessions.Count > 0;
    public bool ShowLoading => IsLoading;
    public bool ShowEmptyState => !IsLoading && IsEmpty;
    public bool HasDailyStats => DailyStats.Count > 0;
    public bool HasWeeklyStats => WeeklyStats.Count > 0;
    public bool HasMonthlyStats => MonthlyStats.Count > 0;
    public bool HasContent => !IsLoading && !IsEmpty;

    /// <summary>
    /// Takes the first twelve sessions in the order the service returned them and reverses them;
    /// with twenty sessions s1..s20, the trend is s12 down to s1.
    /// </summary>
    public List<CervicalSessionDisplayModel> RecentSessionTrend =>
        Sessions.Take(12).Reverse().ToList();

    /// <summary>
    /// The toolkit generates a LoadDataCommand that calls this method.
    /// </summary>
    [RelayCommand]
    public async Task LoadDataAsync()
    {
        // Loads share one database context, so a load waits for the one running. IsLoading is set
        // true first so the ring shows during the four sequential fetches; if one throws, it stays
        // true.
        await _loadGate.WaitAsync();
        try
        {
            IsLoading = true;

            // Each assignment raises its notifications as soon as its fetch completes, so the
            // lists appear one after another.
            Sessions = await _service.GetRecentSessionsAsync(200);
            DailyStats = await _service.GetDailyStatsAsync(30);
            WeeklyStats = await _service.GetWeeklyStatsAsync(12);
            MonthlyStats = await _service.GetMonthlyStatsAsync(12);

            IsLoading = false;
        }
        finally { _loadGate.Release(); }
    }

    private void Notify(params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            OnPropertyChanged(propertyName);
        }
    }

    private void OnSelectedTabIndexChanged(int value)
    {
        // Fire-and-forget; a tab change during a load waits for it to finish.
        _ = LoadDataAsync();
    }
}

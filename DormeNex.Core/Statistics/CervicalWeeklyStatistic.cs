namespace DormeNex.Core.Statistics;

/// <summary>
/// Represents aggregated statistics for a calendar week.
/// </summary>
public record CervicalWeeklyStatistic
{
    /// <summary>
    /// Monday of the week, with the time of day removed.
    /// </summary>
    required public DateTime WeekStart { get; init; }
    required public double TotalDuration { get; init; }
    required public int SessionCount { get; init; }
    /// <summary>
    /// Good and bad leave out the down-less-ten-percent time, so together they can fall short of
    /// TotalDuration.
    /// </summary>
    public double GoodPostureDuration { get; init; }
    public double BadPostureDuration { get; init; }
    public double QualityScore { get; init; }
}

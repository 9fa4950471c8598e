namespace DormeNex.Core.Statistics;

/// <summary>
/// Represents aggregated statistics for a calendar month.
/// </summary>
public record CervicalMonthlyStatistic
{
    required public DateTime MonthStart { get; init; }
    required public double TotalDuration { get; init; }
    required public int SessionCount { get; init; }
    /// <summary>
    /// Total divided by the number of days that have sessions, not by the days in the month.
    /// </summary>
    public double AverageDailyDuration { get; init; }
    public double QualityScore { get; init; }
}

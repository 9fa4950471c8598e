using DormeNex.Core.Models;
using DormeNex.Core.Storage;

namespace DormeNex.Core.Statistics;

/// <summary>
/// Provides aggregated statistics over persisted cervical session data.
/// </summary>
public class CervicalStatisticsService
{
  private readonly ICervicalSessionRepository _repository;

  public CervicalStatisticsService(ICervicalSessionRepository repository)
  {
    _repository = repository;
  }

  /// <summary>
  /// Fetches the most recent sessions and maps them to UI-facing display models.
  /// </summary>
  public async Task<List<CervicalSessionDisplayModel>> GetRecentSessionsAsync(int limit = 200)
  {
    var sessions = await _repository.FetchRecentSessionsAsync(limit);
    // One display model per fetched session, in the repository's order, with no filtering.
    return sessions.Select(s => new CervicalSessionDisplayModel { Summary = s }).ToList();
  }

  /// <summary>
  /// Aggregates recent sessions into per-day statistics, ordered newest first.
  /// </summary>
  public async Task<List<CervicalDailyStatistic>> GetDailyStatsAsync(int days = 30)
  {
    // Only the 200 most recent sessions are read, so a window reaching back past them is covered
    // only in part.
    var sessions = (await _repository.FetchRecentSessionsAsync(200)).Select(ToLocalTime);
    // The cutoff is inclusive: days = 30 keeps today plus the 30 dates before it.
    var cutoff = DateTime.Today.AddDays(-days);

    return sessions
      .Where(s => s.Timestamp.Date >= cutoff)
      .GroupBy(s => s.Timestamp.Date)
      .Select(g => new CervicalDailyStatistic
      {
        Date = g.Key,
        TotalDuration = g.Sum(s => s.Duration),
        SessionCount = g.Count(),
        LookingUpTime = g.Sum(s => s.LookingUpTime),
        LookingStraightTime = g.Sum(s => s.LookingStraightTime),
        LookingDownLessTenPercentTime = g.Sum(s => s.LookingDownLessTenPercentTime),
        LookingDownSlightlyTime = g.Sum(s => s.LookingDownSlightlyTime),
        CervicalSpineEmergencyTime = g.Sum(s => s.CervicalSpineEmergencyTime),
        QualityScore = ComputeGroupQualityScore(g.ToList()),
      })
      .OrderByDescending(d => d.Date)
      .ToList();
  }

  /// <summary>
  /// Aggregates recent sessions into per-week statistics, ordered newest first.
  /// </summary>
  public async Task<List<CervicalWeeklyStatistic>> GetWeeklyStatsAsync(int weeks = 12)
  {
    var sessions = (await _repository.FetchRecentSessionsAsync(200)).Select(ToLocalTime);
    // The cutoff is not aligned to a Monday, so the oldest week may hold only some of its days.
    var cutoff = DateTime.Today.AddDays(-weeks * 7);

    return sessions
      .Where(s => s.Timestamp.Date >= cutoff)
      .GroupBy(s => StartOfWeek(s.Timestamp))
      .Select(g =>
      {
        var goodDuration = g.Sum(s => s.LookingUpTime + s.LookingStraightTime);
        var badDuration = g.Sum(s => s.LookingDownSlightlyTime + s.CervicalSpineEmergencyTime);

        return new CervicalWeeklyStatistic
        {
          WeekStart = g.Key,
          TotalDuration = g.Sum(s => s.Duration),
          SessionCount = g.Count(),
          GoodPostureDuration = goodDuration,
          BadPostureDuration = badDuration,
          QualityScore = ComputeGroupQualityScore(g.ToList()),
        };
      })
      .OrderByDescending(w => w.WeekStart)
      .ToList();
  }

  /// <summary>
  /// Aggregates recent sessions into per-month statistics, ordered newest first.
  /// </summary>
  public async Task<List<CervicalMonthlyStatistic>> GetMonthlyStatsAsync(int months = 12)
  {
    var sessions = (await _repository.FetchRecentSessionsAsync(200)).Select(ToLocalTime);
    // The cutoff keeps today's day of the month, so the oldest month may hold only part of that
    // month.
    var cutoff = DateTime.Today.AddMonths(-months);

    return sessions
      .Where(s => s.Timestamp.Date >= cutoff)
      .GroupBy(s => new DateTime(s.Timestamp.Year, s.Timestamp.Month, 1, 0, 0, 0, DateTimeKind.Local))
      .Select(g =>
      {
        var distinctDays = g.Select(s => s.Timestamp.Date).Distinct().Count();
        var totalDuration = g.Sum(s => s.Duration);
        return new CervicalMonthlyStatistic
        {
          MonthStart = g.Key,
          TotalDuration = totalDuration,
          SessionCount = g.Count(),
          AverageDailyDuration = distinctDays > 0 ? totalDuration / distinctDays : 0,
          QualityScore = ComputeGroupQualityScore(g.ToList()),
        };
      })
      .OrderByDescending(m => m.MonthStart)
      .ToList();
  }

  /// <summary>
  /// Stored timestamps are UTC (SQLite gives them back unspecified); days, weeks and months are
  /// counted in local time, as the pages show them.
  /// </summary>
  private static CervicalSessionSummary ToLocalTime(CervicalSessionSummary session) =>
    session with { Timestamp = DateTime.SpecifyKind(session.Timestamp, DateTimeKind.Utc).ToLocalTime() };

  /// <summary>
  /// Returns the Monday of the week containing the given date.
  /// </summary>
  private static DateTime StartOfWeek(DateTime date)
  {
    // Sunday is 0, so (0 - 1 + 7) % 7 = 6 steps back to Monday; Monday gives 0.
    int diff = ((int)date.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7;
    return date.Date.AddDays(-diff);
  }

  /// <summary>
  /// Computes the quality score for an aggregated group by summing the
  /// per-state durations across all included sessions and dividing by
  /// the total group duration. A naive average of per-session percentages
  /// would over-weight short sessions, so durations are pooled instead.
  /// </summary>
  private static double ComputeGroupQualityScore(List<CervicalSessionSummary> sessions)
  {
    var totalDuration = sessions.Sum(s => s.Duration);
    // Prevents division by zero; an empty list or all-zero durations score 0.
    if (totalDuration <= 0) return 0;

    // Builds a pooled summary only so the shared weights are reused. Calculate reads just the
    // percentages. Example: 10 min all straight plus 50 min all emergency gives 10/60 = 16.7%
    // straight and a score of 16.7. Averaging the two session scores would give 50.
    return QualityScoreCalculator.Calculate(new CervicalSessionSummary
    {
      SessionId = "",
      Timestamp = DateTime.UtcNow,
      Duration = totalDuration,
      LookingUpPercentage = sessions.Sum(s => s.LookingUpTime) / totalDuration * 100,
      LookingStraightPercentage = sessions.Sum(s => s.LookingStraightTime) / totalDuration * 100,
      LookingDownLessTenPercentPercentage = sessions.Sum(s => s.LookingDownLessTenPercentTime) / totalDuration * 100,
      LookingDownSlightlyPercentage = sessions.Sum(s => s.LookingDownSlightlyTime) / totalDuration * 100,
      CervicalSpineEmergencyPercentage = sessions.Sum(s => s.CervicalSpineEmergencyTime) / totalDuration * 100,
    });
  }
}

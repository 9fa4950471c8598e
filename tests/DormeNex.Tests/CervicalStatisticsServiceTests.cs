/*
 * Saves three one-minute sessions and reads them back grouped by local day, week and month, then
 * deletes one. The local zone is forced to UTC+8 through TZ. The collection with parallelization
 * disabled keeps other collections from running while the zone is changed.
 */
using DormeNex.Core.Models;
using DormeNex.Core.Statistics;
using DormeNex.Core.Storage;

namespace DormeNex.Tests;

[CollectionDefinition(nameof(LocalTimeZone), DisableParallelization = true)]
public class LocalTimeZone;

/// <summary>
/// Runs alone: it sets the process's local time zone (UTC+8, no daylight saving) through TZ.
/// </summary>
[Collection(nameof(LocalTimeZone))]
public class CervicalStatisticsServiceTests
{
    [Fact]
    public async Task GroupsSessionsByLocalDayWeekAndMonthAndDeletes()
    {
        // The old TZ is kept, null included, so finally can restore it.
        var zone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
        // TimeZoneInfo caches the local zone; clearing the cache makes it read TZ again.
        TimeZoneInfo.ClearCachedData();
        try
        {
            using var db = new TempDormeNexDb();
            var repository = new CervicalSessionRepository(db.Context);
            // Local Monday 3 March 2025 00:30 is still Sunday 2 March in UTC.
            await Save(repository, "monday-0030", new DateTime(2025, 3, 2, 16, 30, 0, DateTimeKind.Utc), CervicalPostureState.LookingStraightCenter);
            // 01:00 UTC is 09:00 local on Monday 3 March; the Friday session below is 12:00 local
            // on 28 February.
            await Save(repository, "monday-0900", new DateTime(2025, 3, 3, 1, 0, 0, DateTimeKind.Utc), CervicalPostureState.CervicalSpineEmergency);
            await Save(repository, "friday", new DateTime(2025, 2, 28, 4, 0, 0, DateTimeKind.Utc), CervicalPostureState.LookingUpLeft);
            var service = new CervicalStatisticsService(repository);

            var daily = await service.GetDailyStatsAsync(3650);
            // Days come newest first, and both Monday sessions fall on local 3 March, though one
            // started on 2 March in UTC.
            Assert.Equal([new DateTime(2025, 3, 3), new DateTime(2025, 2, 28)], daily.Select(d => d.Date));
            Assert.Equal([2, 1], daily.Select(d => d.SessionCount));
            Assert.Equal(120, daily[0].TotalDuration);
            // Pooled over the day's time: half straight (weight 1), half emergency (weight 0).
            Assert.Equal(50, daily[0].QualityScore, 6);

            var weekly = await service.GetWeeklyStatsAsync(520);
            // Weeks start on Monday: 3 March, and 24 February for the Friday session.
            Assert.Equal([new DateTime(2025, 3, 3), new DateTime(2025, 2, 24)], weekly.Select(w => w.WeekStart));
            // Only the emergency minute counts as bad posture; the looking-up minute of the week
            // before adds nothing.
            Assert.Equal([60.0, 0], weekly.Select(w => w.BadPostureDuration));

            var monthly = await service.GetMonthlyStatsAsync(120);
            Assert.Equal([new DateTime(2025, 3, 1), new DateTime(2025, 2, 1)], monthly.Select(m => m.MonthStart));
            Assert.Equal([2, 1], monthly.Select(m => m.SessionCount));

            await repository.DeleteSessionAsync("friday");
            // After the delete, the two Monday sessions remain, latest start first.
            Assert.Equal(["monday-0900", "monday-0030"], (await service.GetRecentSessionsAsync()).Select(s => s.Summary.SessionId));
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
    }

    static Task Save(CervicalSessionRepository repository, string id, DateTime startedAt, CervicalPostureState state)
    {
        var stats = new CervicalPostureTimeStats();
        stats.Accumulate(state, 60);
        return repository.UpsertSessionAsync(id, stats, startedAt, startedAt.AddMinutes(1));
    }
}

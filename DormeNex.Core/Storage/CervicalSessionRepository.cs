/*
 * Stores each cervical monitoring session as one row in MonitoringSessions, keyed by session ID,
 * and reads or deletes those rows through the shared context. UpsertSessionAsync overwrites every
 * column of the row on each call, so callers can resend growing totals for the same session. Each
 * write method calls SaveChangesAsync itself, so every call commits on its own.
 * FetchRecentSessionsAsync reads back the stored columns, newest sessions first, as
 * CervicalSessionSummary objects.
 */
using Microsoft.EntityFrameworkCore;
using DormeNex.Core.Models;
using DormeNex.Core.Storage.Entities;

namespace DormeNex.Core.Storage;

/// <summary>
/// 颈椎会话仓储实现
/// </summary>
public class CervicalSessionRepository : ICervicalSessionRepository
{
    private readonly DormeNexDbContext _db;

    public CervicalSessionRepository(DormeNexDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// 增量更新会话（UPSERT）
    /// </summary>
    /// <param name="sessionId">会话ID</param>
    /// <param name="stats">会话统计数据</param>
    /// <param name="startedAt">会话开始时间</param>
    /// <param name="lastUpdated">会话最后更新时间</param>
    public async Task UpsertSessionAsync(string sessionId, CervicalPostureTimeStats stats, DateTime startedAt, DateTime lastUpdated)
    {
        // FindAsync looks up by primary key and returns an entity already tracked by this context
        // before querying the database.
        var existing = await _db.MonitoringSessions.FindAsync(sessionId);
        double totalDuration = stats.TotalDuration;

        if (existing == null)
        {
            // A new row is added for insert; a found row is already tracked, so the assignments
            // below become an update.
            existing = new MonitoringSessionEntity { SessionId = sessionId };
            _db.MonitoringSessions.Add(existing);
        }

        // Timestamp is replaced with startedAt on every call, and FetchRecentSessionsAsync sorts
        // by this column.
        existing.Timestamp = startedAt;
        existing.Duration = totalDuration;
        existing.LastUpdated = lastUpdated;

        existing.LookingUpTime = stats.LookingUp.Total;
        existing.LookingStraightTime = stats.LookingStraight.Total;
        existing.LookingDownLessTenPercentTime = stats.LookingDownLessTenPercent.Total;
        existing.LookingDownSlightlyTime = stats.LookingDownSlightly.Total;
        existing.CervicalSpineEmergencyTime = stats.CervicalSpineEmergency.Total;

        // 计算百分比
        if (totalDuration > 0)
        {
            // Percentages use stats.TotalDuration, not the sum of the five totals, so they add to
            // 100 only when those totals add up to it; e.g. 30 s looking up of 120 s gives 25.
            // When duration is 0 this block is skipped: a new row keeps 0 and an existing row
            // keeps its earlier percentages.
            existing.LookingUpPercentage = stats.LookingUp.Total / totalDuration * 100;
            existing.LookingStraightPercentage = stats.LookingStraight.Total / totalDuration * 100;
            existing.LookingDownLessTenPercentPercentage = stats.LookingDownLessTenPercent.Total / totalDuration * 100;
            existing.LookingDownSlightlyPercentage = stats.LookingDownSlightly.Total / totalDuration * 100;
            existing.CervicalSpineEmergencyPercentage = stats.CervicalSpineEmergency.Total / totalDuration * 100;
        }

        // One save commits either the insert or the update together with all fields set above.
        await _db.SaveChangesAsync();
    }

    /// <summary>
    /// 获取最近的会话列表（按时间倒序）
    /// </summary>
    /// <param name="limit">返回数量限制</param>
    /// <returns>会话摘要列表</returns>
    public async Task<List<CervicalSessionSummary>> FetchRecentSessionsAsync(int limit = 200)
    {
        // Sorting happens before Take, so limit keeps the newest rows; the projection runs in the
        // query, and a limit of 0 returns an empty list.
        return await _db.MonitoringSessions
            .OrderByDescending(s => s.Timestamp)
            .Take(limit)
            .Select(s => new CervicalSessionSummary
            {
                SessionId = s.SessionId,
                Timestamp = s.Timestamp,
                Duration = s.Duration,
                LastUpdated = s.LastUpdated,
                LookingUpTime = s.LookingUpTime,
                LookingStraightTime = s.LookingStraightTime,
                LookingDownLessTenPercentTime = s.LookingDownLessTenPercentTime,
                LookingDownSlightlyTime = s.LookingDownSlightlyTime,
                CervicalSpineEmergencyTime = s.CervicalSpineEmergencyTime,
                LookingUpPercentage = s.LookingUpPercentage,
                LookingStraightPercentage = s.LookingStraightPercentage,
                LookingDownLessTenPercentPercentage = s.LookingDownLessTenPercentPercentage,
                LookingDownSlightlyPercentage = s.LookingDownSlightlyPercentage,
                CervicalSpineEmergencyPercentage = s.CervicalSpineEmergencyPercentage
            })
            .ToListAsync();
    }

    /// <summary>
    /// 删除指定会话
    /// </summary>
    /// <param name="sessionId">会话ID</param>
    public async Task DeleteSessionAsync(string sessionId)
    {
        var entity = await _db.MonitoringSessions.FindAsync(sessionId);
        // An unknown ID is a no-op and nothing is saved.
        if (entity != null)
        {
            _db.MonitoringSessions.Remove(entity);
            await _db.SaveChangesAsync();
        }
    }

    /// <summary>
    /// 删除所有会话
    /// </summary>
    public async Task DeleteAllAsync()
    {
        // Enumerating the DbSet loads every row so each can be marked deleted; SaveChangesAsync
        // then sends the deletes.
        _db.MonitoringSessions.RemoveRange(_db.MonitoringSessions);
        await _db.SaveChangesAsync();
    }
}

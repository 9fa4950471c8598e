using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeNex.Core.Models;

namespace DormeNex.Core.Storage;

public interface ICervicalSessionRepository
{
    /// <summary>
    /// A single call both creates and updates the session keyed by sessionId.
    /// </summary>
    Task UpsertSessionAsync(string sessionId, CervicalPostureTimeStats stats, DateTime startedAt, DateTime lastUpdated);
    /// <summary>
    /// The default limit is 200.
    /// </summary>
    Task<List<CervicalSessionSummary>> FetchRecentSessionsAsync(int limit = 200);
    Task DeleteSessionAsync(string sessionId);
    Task DeleteAllAsync();
}

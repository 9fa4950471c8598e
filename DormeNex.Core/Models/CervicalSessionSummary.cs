/*
 * A stored session record whose only required fields are SessionId, Timestamp and Duration. Any
 * time or percentage left unset stays 0, and LastUpdated stays null.
 */
namespace DormeNex.Core.Models;

/// <summary>
/// One stored monitoring session: times in seconds, percentages of Duration from 0 to 100.
/// </summary>
public record CervicalSessionSummary
{
    public required string SessionId { get; init; }
    public required DateTime Timestamp { get; init; }
    public required double Duration { get; init; }
    public DateTime? LastUpdated { get; init; }

    public double LookingUpTime { get; init; }
    public double LookingStraightTime { get; init; }
    public double LookingDownLessTenPercentTime { get; init; }
    public double LookingDownSlightlyTime { get; init; }
    public double CervicalSpineEmergencyTime { get; init; }

    /// <summary>
    /// For example, 30 seconds looking up in a 120-second Duration gives 25.
    /// </summary>
    public double LookingUpPercentage { get; init; }
    public double LookingStraightPercentage { get; init; }
    public double LookingDownLessTenPercentPercentage { get; init; }
    public double LookingDownSlightlyPercentage { get; init; }
    public double CervicalSpineEmergencyPercentage { get; init; }
}

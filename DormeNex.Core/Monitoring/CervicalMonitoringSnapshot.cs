using DormeNex.Core.Models;

namespace DormeNex.Core.Monitoring;

/// <summary>
/// The running session's current state and its totals per posture, in seconds.
/// </summary>
public sealed record CervicalMonitoringSnapshot(
    CervicalPostureState State,
    double TotalDuration,
    double LookingUpDuration,
    double LookingStraightDuration,
    double LookingDownLessTenPercentDuration,
    double LookingDownSlightlyDuration,
    double CervicalSpineEmergencyDuration,
    DateTime Timestamp);

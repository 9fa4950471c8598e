/*
 * Immutable snapshot of a marathon run's phase, player, visible track and scoring.
 */
namespace DormeNex.Core.Training;

/// <summary>
/// Course, Lane and Completed are optional, so callers that omit them get the Classic course, lane
/// 0 and an unfinished run.
/// </summary>
public sealed record MarathonRunSnapshot(
    MarathonRunPhase Phase,
    MarathonPlayerState Player,
    IReadOnlyList<MarathonTrackSegment> VisibleSegments,
    IReadOnlyList<MarathonObstacle> VisibleObstacles,
    double DistanceMeters,
    int Score,
    double Speed,
    int ClearedObstacles,
    int? CurrentSegmentId,
    MarathonRunGameOverReason GameOverReason,
    bool IsInTurnWindow,
    MarathonRunnerAction? QueuedTurn,
    MarathonCourse Course = MarathonCourse.Classic,
    int Lane = 0,
    bool Completed = false);

/*
 * Fixed tuning numbers for the marathon runner cover track geometry, segment counts, speed, step
 * size and action timings. The runner actions are defined alongside them.
 */
namespace DormeNex.Core.Training;

public static class MarathonRunTuning
{
    public const double SegmentLength = 20;
    public const double TrackWidth = 8.4;
    public const int VisibleSegmentCount = 12;
    public const int KeptBehindSegmentCount = 2;
    /// <summary>
    /// Eighteen segments are generated ahead, more than the twelve visible, and two are kept
    /// behind.
    /// </summary>
    public const int GeneratedAheadSegmentCount = 18;
    public const double ObstacleRenderBehindDistance = 18;
    public const double TurnToleranceDistance = 7;
    public const double TurnExecuteThreshold = 1;
    public const double TurnCooldownDuration = 0.75;
    public const double InitialSpeed = 6;
    public const double MaxSimulationStep = 0.05;
    public const double JumpHeight = 3.25;
    public const double JumpDuration = 1.12;
    public const double TimedCrouchDuration = 0.75;
    public const double OffTrackFallDuration = 0.85;
}

/// <summary>
/// Actions the runner can take: turning either way, jumping and crouching.
/// </summary>
public enum MarathonRunnerAction
{
    TurnLeft,
    TurnRight,
    Jump,
    Crouch,
}

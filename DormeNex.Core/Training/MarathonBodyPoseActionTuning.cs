/*
 * Holds tuning defaults, per-frame debug measurements and the classified actions for a frame, plus
 * a cooldown gate that accepts a timestamp only once the interval since the last accepted one has
 * elapsed.
 */
namespace DormeNex.Core.Training;

public sealed record MarathonBodyPoseActionTuning(
    int CalibrationFrames = 30,
    double JumpThresholdMultiplier = 0.40,
    double SquatThresholdMultiplier = 0.50,
    double JumpPrepThresholdMultiplier = 0.20,
    double JumpRiseThresholdMultiplier = 0.18,
    double JumpPrepWindowSeconds = 0.35,
    double SquatConfirmSeconds = 0.12,
    double DirectionEnterAngleDegrees = 15,
    double DirectionReleaseAngleDegrees = 6,
    double BaseYAlpha = 0.05,
    int DirectionStabilityFrames = 3,
    int StandingStableFrames = 3,
    double JumpCooldownSeconds = 0.45,
    double MinimumConfidence = 0.50);

public sealed record MarathonBodyPoseActionDebug(
    double ShoulderCenterY,
    double BaseY,
    double DifferenceY,
    double ShoulderWidth,
    double ShoulderAngleDegrees);

public sealed record MarathonBodyActionFrame(
    MarathonBodyAction BodyAction,
    MarathonDirectionAction DirectionAction,
    bool IsStanding,
    bool IsUprightStanding,
    bool ConfirmedStanding,
    MarathonRunnerAction? TriggeredAction,
    IReadOnlyList<MarathonRunnerAction> ContinuousActions);

public sealed class MarathonBodyPoseActionCooldown
{
    private readonly TimeSpan _interval;
    private DateTime? _lastAcceptedTimestamp;

    public MarathonBodyPoseActionCooldown(TimeSpan interval)
    {
        // A negative interval is clamped to zero, so only timestamps earlier than the last
        // accepted one are then refused.
        _interval = interval < TimeSpan.Zero ? TimeSpan.Zero : interval;
    }

    public void Reset() => _lastAcceptedTimestamp = null;

    public bool Accept(DateTime timestamp)
    {
        // With a 0.45 s interval and a last accept at 10.00 s, a call at 10.30 s is refused and
        // one at 10.45 s passes.
        if (_lastAcceptedTimestamp is { } last && timestamp - last < _interval)
            return false;

        // Rejected calls never move this mark, so repeated attempts cannot extend the window.
        _lastAcceptedTimestamp = timestamp;
        return true;
    }
}

/*
 * Debounces a stream of head-direction candidates so that a direction is reported only after it
 * has been seen continuously for a hold time. The hold time is a per-direction override when one
 * is configured, otherwise the shared default. Update times the pending candidate from its first
 * timestamp. A None candidate clears all state. A confirmed direction becomes CurrentDirection and
 * is returned once.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

/// <summary>
/// Applies the existing head-direction hold timer without changing detection or postural scoring.
/// </summary>
public sealed class DirectionHoldController
{
    private readonly TimeSpan _holdDuration;
    private readonly IReadOnlyDictionary<HeadDirection, TimeSpan> _directionHoldDurations;
    /// <summary>
    /// Together with _pendingSince this marks the candidate being timed; None with a default
    /// timestamp means nothing is pending.
    /// </summary>
    private HeadDirection _pendingDirection;
    private DateTime _pendingSince;

    public HeadDirection CurrentDirection { get; private set; }

    public DirectionHoldController(
        TimeSpan holdDuration,
        IReadOnlyDictionary<HeadDirection, TimeSpan>? directionHoldDurations = null)
    {
        if (holdDuration <= TimeSpan.Zero)
            throw new ArgumentOutOfRangeException(nameof(holdDuration));
        _holdDuration = holdDuration;
        _directionHoldDurations = directionHoldDurations is null
            ? new Dictionary<HeadDirection, TimeSpan>()
            : new Dictionary<HeadDirection, TimeSpan>(directionHoldDurations);
        if (_directionHoldDurations.Any(pair => pair.Key == HeadDirection.None || pair.Value <= TimeSpan.Zero))
            throw new ArgumentException(
                "Direction-specific hold durations must target a movement direction and be positive.",
                nameof(directionHoldDurations));
    }

    public void Reset(HeadDirection direction = HeadDirection.None)
    {
        CurrentDirection = direction;
        _pendingDirection = HeadDirection.None;
        _pendingSince = default;
    }

    public HeadDirection? Update(HeadDirection candidate, DateTime timestamp)
    {
        if (candidate == HeadDirection.None)
        {
            CurrentDirection = HeadDirection.None;
            _pendingDirection = HeadDirection.None;
            _pendingSince = default;
            return null;
        }

        // A new candidate only starts the timer, so its first sample never confirms, however long
        // the hold.
        if (candidate != _pendingDirection)
        {
            _pendingDirection = candidate;
            _pendingSince = timestamp;
            return null;
        }

        var holdDuration = _directionHoldDurations.TryGetValue(candidate, out var configured)
            ? configured
            : _holdDuration;
        // Example with a 1 s hold: Left at 0.0 s pends, Left at 0.6 s returns null, and Left at
        // 1.0 s returns Left. If Left is current and the user briefly turns Right and back, Left
        // is timed again but not reported again.
        if (CurrentDirection == candidate || timestamp - _pendingSince < holdDuration)
            return null;

        // Pending is cleared, so holding the same direction afterwards starts a new timer that the
        // CurrentDirection check then suppresses.
        CurrentDirection = candidate;
        _pendingDirection = HeadDirection.None;
        _pendingSince = default;
        return candidate;
    }
}

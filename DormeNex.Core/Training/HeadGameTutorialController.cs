/*
 * Runs a head-movement tutorial through an ordered list of distinct directions, by default Left,
 * Right, Up, Down. Handle feeds each detected direction into a DirectionHoldController with a
 * one-second default hold. A step completes when that controller confirms the step's expected
 * direction. The hold state is then reset, so the next step times from scratch. Step states are
 * derived from the set of completed indices, and the active step is the lowest incomplete index.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public sealed class HeadGameTutorialController
{
    private static readonly HeadDirection[] DefaultDirections =
    [
        HeadDirection.Left,
        HeadDirection.Right,
        HeadDirection.Up,
        HeadDirection.Down
    ];

    private readonly HeadDirection[] _orderedDirections;
    private readonly DirectionHoldController _holdController;
    /// <summary>
    /// CurrentStepIndex, IsCompleted and StateFor are all recomputed from this set on each access.
    /// </summary>
    private readonly HashSet<int> _completedIndices = [];

    public int StepsCount => _orderedDirections.Length;
    public bool IsCompleted => _completedIndices.Count == _orderedDirections.Length;
    public int? CurrentStepIndex => IsCompleted
        ? null
        : Enumerable.Range(0, _orderedDirections.Length)
            .First(index => !_completedIndices.Contains(index));

    public HeadGameTutorialController(
        IReadOnlyList<HeadDirection>? orderedDirections = null,
        TimeSpan? holdDuration = null)
    {
        _orderedDirections = (orderedDirections ?? DefaultDirections).ToArray();
        // Directions must be non-empty, must exclude None and must not repeat; any violation
        // throws before the hold controller is built.
        if (_orderedDirections.Length == 0 ||
            _orderedDirections.Any(direction => direction == HeadDirection.None) ||
            _orderedDirections.Distinct().Count() != _orderedDirections.Length)
            throw new ArgumentException(
                "Tutorial directions must be non-empty, unique movement directions.",
                nameof(orderedDirections));
        _holdController = new DirectionHoldController(holdDuration ?? TimeSpan.FromSeconds(1));
    }

    /// <summary>
    /// Indices outside 0 to StepsCount-1 throw, as array indexing does.
    /// </summary>
    public HeadDirection DirectionFor(int index) => _orderedDirections[index];

    public HeadGameTutorialStepState StateFor(int index)
    {
        if (_completedIndices.Contains(index))
            return HeadGameTutorialStepState.Completed;
        // An out-of-range index is neither completed nor current, so it reports Pending.
        return CurrentStepIndex == index
            ? HeadGameTutorialStepState.Active
            : HeadGameTutorialStepState.Pending;
    }

    public void Reset()
    {
        _completedIndices.Clear();
        _holdController.Reset();
    }

    /// <summary>
    /// The hold state is also reset, so no partially timed direction carries over.
    /// </summary>
    public void MarkAllCompleted()
    {
        _completedIndices.Clear();
        foreach (var index in Enumerable.Range(0, _orderedDirections.Length))
            _completedIndices.Add(index);
        _holdController.Reset();
    }

    public bool Handle(HeadDirection candidate, DateTime timestamp)
    {
        if (CurrentStepIndex is not { } index)
            return false;
        var expected = _orderedDirections[index];
        // A wrong direction still reaches the hold controller and replaces its pending timer, so
        // drifting away interrupts the hold on the expected direction.
        if (candidate != expected)
        {
            _ = _holdController.Update(candidate, timestamp);
            return false;
        }
        var confirmed = _holdController.Update(candidate, timestamp);
        if (confirmed != expected)
            return false;

        _completedIndices.Add(index);
        // Resetting returns CurrentDirection to None and drops any pending timer, so the next step
        // must be held for its full duration.
        _holdController.Reset();
        return true;
    }
}

/*
 * Runs a supply-collecting game in which the player picks Left, Right or Up by holding a head
 * direction, along with stateless helpers for lane steps, hazard distance, and hazard collision in
 * ship-centred coordinates. StarshipRunEngine owns all run state. Tick drains fuel over time, and
 * HandleDirection turns timestamped direction samples into one committed choice per supply.
 * CollectCurrentSupply or MissCurrentSupply then resolves that supply, advances the index, and
 * extends the supply list in batches when it runs out. Tracking loss pauses the run and tracking
 * restore resumes it. None of the engine's methods call the geometry or threat helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DormeNex.Core.Training;

public sealed record StarshipSupplyTarget(
    Guid Id,
    HeadDirection Direction,
    StarshipSupplyKind Kind,
    int Sector,
    double RequiredHoldDuration,
    int FuelBonus,
    int ScoreValue);

public readonly record struct StarshipLanePosition(int HorizontalStep, int VerticalStep)
{
    public const int MinimumHorizontalStep = -2;
    public const int MaximumHorizontalStep = 2;
    public const int MaximumVerticalStep = 2;

    public static StarshipLanePosition Center => new(0, 0);

    /// <summary>
    /// Left and Right move one horizontal step, clamped to [-2, 2], and Up raises the vertical step
    /// up to 2. Any other direction, Down included, returns the position unchanged, so the vertical
    /// step never decreases here. For example, moving Right from (2, 0) stays at (2, 0).
    /// </summary>
    public StarshipLanePosition Moved(HeadDirection direction)
    {
        return direction switch
        {
            HeadDirection.Left => this with { HorizontalStep = Math.Max(MinimumHorizontalStep, HorizontalStep - 1) },
            HeadDirection.Right => this with { HorizontalStep = Math.Min(MaximumHorizontalStep, HorizontalStep + 1) },
            HeadDirection.Up => this with { VerticalStep = Math.Min(MaximumVerticalStep, VerticalStep + 1) },
            _ => this,
        };
    }
}

public static class StarshipHazardThreatEvaluator
{
    /// <summary>
    /// Returns a linear ramp from 0 at warningStartProgress to 1 at full approach. With warning 0.6
    /// and progress 0.8, the result is 0.2 / 0.4 = 0.5. A warning start at or above 1 returns 0
    /// before the divisor could become zero or negative.
    /// </summary>
    public static double DangerLevel(bool isOnCollisionCourse, double approachProgress, double warningStartProgress)
    {
        if (!isOnCollisionCourse || warningStartProgress >= 1.0)
        {
            return 0.0;
        }

        return Math.Clamp((approachProgress - warningStartProgress) / (1.0 - warningStartProgress), 0.0, 1.0);
    }
}

public static class StarshipCollisionGeometry
{
    public const float ShipHalfWidth = 1.85f;
    public const float ShipHalfHeight = 0.85f;
    public const float ShipFrontExtent = 2.27f;
    public const float ShipRearExtent = 1.48f;
    public const float HazardRadius = 1.2f;
    public const float HazardStartZ = -92.0f;
    public const float HazardEndZ = 0.7f;

    private const float MinimumMovement = 0.00001f;

    /// <summary>
    /// Interpolates linearly from HazardStartZ to HazardEndZ over the clamped progress. For
    /// example, progress 0.5 gives -92 + 92.7 * 0.5 = -45.65.
    /// </summary>
    public static float HazardZ(double approachProgress)
    {
        return (float)(HazardStartZ + ((HazardEndZ - HazardStartZ) * Math.Clamp(approachProgress, 0.0, 1.0)));
    }

    /// <summary>
    /// Tests an ellipse whose semi-axes are the ship half extents grown by the hazard radius, 3.05
    /// wide and 2.05 high. The boundary counts as a hit: dx = 3.05, dy = 0 gives exactly 1.
    /// </summary>
    public static bool IsOnCollisionCourse(float shipX, float shipY, float hazardX, float hazardY)
    {
        return NormalizedLateralDistanceSquared(hazardX - shipX, hazardY - shipY) <= 1f;
    }

    /// <summary>
    /// Sweeps one frame. The ship's lateral offset and the hazard's Z are both treated as moving
    /// linearly over the same step fraction t from 0 to 1, while the hazard's own X and Y stay
    /// fixed. A hit needs some t inside the longitudinal overlap where the normalized lateral
    /// distance is at most one.
    /// </summary>
    public static bool IntersectsDuringStep(
        float previousShipX,
        float previousShipY,
        float shipX,
        float shipY,
        float hazardX,
        float hazardY,
        float previousHazardZ,
        float hazardZ)
    {
        if (!TryGetLongitudinalOverlapInterval(previousHazardZ, hazardZ, out var overlapStart, out var overlapEnd))
        {
            return false;
        }

        // Lateral offsets are scaled by the ship's half extents grown by the hazard radius, so a hit is a
        // normalized distance of at most one.
        var previousX = (hazardX - previousShipX) / (ShipHalfWidth + HazardRadius);
        var previousY = (hazardY - previousShipY) / (ShipHalfHeight + HazardRadius);
        var currentX = (hazardX - shipX) / (ShipHalfWidth + HazardRadius);
        var currentY = (hazardY - shipY) / (ShipHalfHeight + HazardRadius);

        // Only the portion of the step where the hazard overlaps the ship longitudinally can collide.
        var deltaX = currentX - previousX;
        var deltaY = currentY - previousY;
        var distanceSquared = (deltaX * deltaX) + (deltaY * deltaY);
        // The parameter that minimizes distance to the origin along the offset path is
        // -(p·d)/|d|², clamped into the overlap interval. When the offset barely moves, the
        // distance is nearly constant, so the start of the overlap is used instead of dividing by
        // a tiny value.
        var closestApproach = distanceSquared <= MinimumMovement
            ? overlapStart
            : Math.Clamp(-((previousX * deltaX) + (previousY * deltaY)) / distanceSquared, overlapStart, overlapEnd);

        var closestX = previousX + (deltaX * closestApproach);
        var closestY = previousY + (deltaY * closestApproach);
        return (closestX * closestX) + (closestY * closestY) <= 1f;
    }

    private static float NormalizedLateralDistanceSquared(float distanceX, float distanceY)
    {
        var normalizedX = distanceX / (ShipHalfWidth + HazardRadius);
        var normalizedY = distanceY / (ShipHalfHeight + HazardRadius);
        return (normalizedX * normalizedX) + (normalizedY * normalizedY);
    }

    /// <summary>
    /// The Z bounds equal -(ShipFrontExtent + HazardRadius) and ShipRearExtent + HazardRadius. The
    /// method outputs the step fractions during which the hazard's Z lies between them.
    /// </summary>
    private static bool TryGetLongitudinalOverlapInterval(
        float startZ,
        float endZ,
        out float overlapStart,
        out float overlapEnd)
    {
        const float overlapMinimum = -3.47f;
        const float overlapMaximum = 2.68f;
        var travelDistance = endZ - startZ;
        // For a hazard that does not move in Z, the whole step overlaps if its Z is inside the
        // bounds, and otherwise the step does not overlap at all.
        if (MathF.Abs(travelDistance) <= MinimumMovement)
        {
            overlapStart = 0.0f;
            overlapEnd = 1.0f;
            return startZ >= overlapMinimum && startZ <= overlapMaximum;
        }

        // These are the step fractions at which Z crosses each bound. Taking min and max handles
        // travel in either direction, and the result is clipped to [0, 1]. Going from Z -10 to 0
        // gives 0.653 and 1.268, so the interval is [0.653, 1]. An interval that is empty after
        // clipping means no overlap.
        var firstProgress = (overlapMinimum - startZ) / travelDistance;
        var secondProgress = (overlapMaximum - startZ) / travelDistance;
        overlapStart = Math.Max(0.0f, Math.Min(firstProgress, secondProgress));
        overlapEnd = Math.Min(1.0f, Math.Max(firstProgress, secondProgress));
        return overlapStart <= overlapEnd;
    }
}

/// <summary>
/// Transport-independent rule engine for the Starship run.
/// </summary>
public sealed class StarshipRunEngine
{
    public const int InitialFuel = 90;

    public const double FuelDrainPerSecond = 0.6;

    public const double PlayerSpeed = 5.0;
    public const double SupplySpawnDistance = 18.0;

    public const int SupplyMissFuelPenalty = 22;

    /// <summary>
    /// Number of supplies created at construction when none are given, and on each later extension
    /// of the list.
    /// </summary>
    public const int SupplyBatchSize = 14;
    private readonly List<StarshipSupplyTarget> _supplies;

    /// <summary>
    /// The direction being held and the timestamp when its hold began. Both are cleared when a
    /// direction commits or input resets.
    /// </summary>
    private HeadDirection? _pendingDirection;
    private double? _pendingDirectionStart;
    /// <summary>
    /// The phase to return to after tracking comes back. It is null while tracking is present.
    /// </summary>
    private StarshipRunPhase? _phaseBeforeTrackingLoss;
    /// <summary>
    /// Holds the fractional fuel drain not yet subtracted from the integer Fuel.
    /// </summary>
    private double _fuelDrainRemainder;
    /// <summary>
    /// Set after each supply resolves while the run continues. Input stays blocked until a sample
    /// arrives that is not Up, Left or Right.
    /// </summary>
    private bool _requiresNeutralBeforeInput;

    public StarshipRunPhase Phase { get; private set; } = StarshipRunPhase.Running;
    public IReadOnlyList<StarshipSupplyTarget> Supplies => _supplies;
    public int CurrentSupplyIndex { get; private set; }
    public int Fuel { get; private set; }
    public double FuelDrainRate { get; private set; }
    public int Score { get; private set; }
    public int Combo { get; private set; }
    public int Stability { get; private set; }
    public int CollectedSupplies { get; private set; }
    public int MissedSupplies { get; private set; }
    public int ResolvedSupplies { get; private set; }
    public bool IsCurrentSupplyArmed { get; private set; }
    public HeadDirection? CommittedDirection { get; private set; }
    public StarshipGameOverReason? GameOverReason { get; private set; }
    public int LastScoreDelta { get; private set; }
    public double InputHoldProgress { get; private set; }

    public StarshipSupplyTarget? CurrentSupply =>
        CurrentSupplyIndex < _supplies.Count ? _supplies[CurrentSupplyIndex] : null;

    /// <summary>
    /// Fuel is clamped to 0..100 and a negative drain rate becomes 0. An explicitly empty list
    /// finishes the run at once and is never extended, because ReplenishSuppliesIfNeeded requires a
    /// non-empty list. Zero starting fuel with supplies present ends the run immediately.
    /// </summary>
    public StarshipRunEngine(
        IEnumerable<StarshipSupplyTarget>? supplies = null,
        int initialFuel = InitialFuel,
        double fuelDrainPerSecond = FuelDrainPerSecond)
    {
        _supplies = (supplies ?? GenerateSupplies(SupplyBatchSize)).ToList();
        Fuel = Math.Clamp(initialFuel, 0, 100);
        FuelDrainRate = Math.Max(0, fuelDrainPerSecond);
        Stability = 100;
        Phase = _supplies.Count == 0 ? StarshipRunPhase.Finished : StarshipRunPhase.Running;

        if (Fuel == 0 && _supplies.Count > 0)
        {
            Phase = StarshipRunPhase.GameOver;
            GameOverReason = StarshipGameOverReason.FuelDepleted;
        }
    }

    /// <summary>
    /// Direction and kind cycle every six entries by absolute index, so a continuation batch
    /// starting at the current count keeps the pattern unbroken. Sector is index / 3 + 1: indices
    /// 0–2 are sector 1 and 3–5 are sector 2. Each supply needs a 0.5 hold, and a negative count
    /// yields an empty list.
    /// </summary>
    public static IReadOnlyList<StarshipSupplyTarget> GenerateSupplies(int count, int startIndex = 0)
    {
        HeadDirection[] directions =
        [
            HeadDirection.Left,
            HeadDirection.Right,
            HeadDirection.Up,
            HeadDirection.Left,
            HeadDirection.Up,
            HeadDirection.Right,
        ];
        StarshipSupplyKind[] kinds =
        [
            StarshipSupplyKind.Fuel,
            StarshipSupplyKind.LifeSupport,
            StarshipSupplyKind.Energy,
            StarshipSupplyKind.Fuel,
            StarshipSupplyKind.Energy,
            StarshipSupplyKind.LifeSupport,
        ];

        return Enumerable.Range(0, Math.Max(0, count)).Select(offset =>
        {
            var index = startIndex + offset;
            var kind = kinds[index % kinds.Length];
            return new StarshipSupplyTarget(
                Guid.NewGuid(),
                directions[index % directions.Length],
                kind,
                (index / 3) + 1,
                0.50,
                FuelBonus(kind, index),
                ScoreValue(kind, index));
        }).ToList();
    }

    /// <summary>
    /// Fractional drain accumulates until it reaches a whole unit. At 0.6 per second with 16 ms
    /// frames, each frame adds 0.0096, so Fuel drops by 1 on about the 105th frame and the excess
    /// carries over.
    /// </summary>
    public void Tick(double deltaSeconds)
    {
        if (Phase != StarshipRunPhase.Running || deltaSeconds <= 0 || FuelDrainRate <= 0)
        {
            return;
        }

        _fuelDrainRemainder += deltaSeconds * FuelDrainRate;
        var drain = (int)_fuelDrainRemainder;
        if (drain <= 0)
        {
            return;
        }

        _fuelDrainRemainder -= drain;
        Fuel = Math.Max(0, Fuel - drain);
        if (Fuel == 0)
        {
            EndRun(StarshipGameOverReason.FuelDepleted);
        }
    }

    public void HandleDirection(HeadDirection direction, double timestamp)
    {
        if (Phase != StarshipRunPhase.Running)
        {
            return;
        }

        // Extends the list before reading CurrentSupply, so an exhausted non-empty list gets new
        // supplies instead of finishing.
        ReplenishSuppliesIfNeeded();
        var supply = CurrentSupply;
        if (supply is null)
        {
            Phase = StarshipRunPhase.Finished;
            return;
        }

        // While a neutral sample is required, any training direction only clears the hold. The
        // first other direction lifts the requirement, and that sample is consumed without
        // starting a hold.
        if (_requiresNeutralBeforeInput)
        {
            if (IsTrainingDirection(direction))
            {
                ResetPendingInput();
                return;
            }

            _requiresNeutralBeforeInput = false;
            ResetPendingInput();
            return;
        }

        // A committed choice blocks further input until a collect, miss, tracking loss or end of
        // run resets it.
        if (CommittedDirection is not null)
        {
            return;
        }

        if (!IsTrainingDirection(direction))
        {
            ResetPendingInput();
            return;
        }

        // A new or changed direction restarts the hold timer from this sample's timestamp.
        if (_pendingDirection != direction)
        {
            _pendingDirection = direction;
            _pendingDirectionStart = timestamp;
            InputHoldProgress = 0;
            return;
        }

        if (_pendingDirectionStart is null)
        {
            return;
        }

        // Progress is elapsed time over the required hold, with the hold floored at 0.001 to avoid
        // division by zero. A start of 10.0, a sample at 10.3 and a hold of 0.5 give 0.6.
        InputHoldProgress = Math.Clamp(
            (timestamp - _pendingDirectionStart.Value) / Math.Max(0.001, supply.RequiredHoldDuration),
            0,
            1);
        if (InputHoldProgress < 1)
        {
            return;
        }

        CommittedDirection = direction;
        // A wrong direction still commits and blocks input, but the supply is not armed, so
        // CollectCurrentSupply refuses it.
        IsCurrentSupplyArmed = direction == supply.Direction;
        _pendingDirection = null;
        _pendingDirectionStart = null;
    }

    public bool CollectCurrentSupply()
    {
        var supply = CurrentSupply;
        if (Phase != StarshipRunPhase.Running || supply is null || !IsCurrentSupplyArmed ||
            CommittedDirection != supply.Direction)
        {
            return false;
        }

        CollectedSupplies++;
        ResolvedSupplies++;
        Combo++;
        // Combo has already been incremented, so the first collect in a streak gets no bonus. The
        // third consecutive collect of a supply worth 160 scores 160 + 2 * 20 = 200.
        LastScoreDelta = supply.ScoreValue + (Math.Max(0, Combo - 1) * 20);
        Score += LastScoreDelta;
        Fuel = Math.Min(100, Fuel + Math.Max(0, supply.FuelBonus));
        Stability = Math.Min(100, Stability + 2);
        AdvanceToNextSupply();
        return true;
    }

    /// <summary>
    /// The penalty is floored at 0. If fuel reaches zero, the run ends without advancing the supply
    /// index.
    /// </summary>
    public void MissCurrentSupply(int fuelPenalty = SupplyMissFuelPenalty)
    {
        if (Phase != StarshipRunPhase.Running || CurrentSupply is null)
        {
            return;
        }

        MissedSupplies++;
        ResolvedSupplies++;
        Fuel = Math.Max(0, Fuel - Math.Max(0, fuelPenalty));
        Combo = 0;
        LastScoreDelta = 0;
        Stability = Math.Max(0, Stability - 10);
        ResetPendingInput();

        if (Fuel == 0)
        {
            EndRun(StarshipGameOverReason.FuelDepleted);
            return;
        }

        AdvanceToNextSupply();
    }

    /// <summary>
    /// Ends the run from any phase except GameOver, including Finished and PausedForTrackingLoss.
    /// </summary>
    public void HitHazard()
    {
        if (Phase == StarshipRunPhase.GameOver)
        {
            return;
        }

        Fuel = 0;
        Combo = 0;
        Stability = 0;
        LastScoreDelta = 0;
        EndRun(StarshipGameOverReason.HazardCollision);
    }

    /// <summary>
    /// The phase is saved only on the first loss, so repeated calls never record
    /// PausedForTrackingLoss as the phase to return to.
    /// </summary>
    public void HandleTrackingLost()
    {
        if (Phase != StarshipRunPhase.PausedForTrackingLoss)
        {
            _phaseBeforeTrackingLoss = Phase;
        }

        Phase = StarshipRunPhase.PausedForTrackingLoss;
        ResetPendingInput();
    }

    /// <summary>
    /// The result is Finished if no supply remains, GameOver if the saved phase was GameOver, and
    /// Running otherwise, including for a saved Finished phase once supplies were added. If there
    /// was no prior loss, the saved phase defaults to Running.
    /// </summary>
    public void HandleTrackingRestored()
    {
        var returnPhase = _phaseBeforeTrackingLoss ?? StarshipRunPhase.Running;
        _phaseBeforeTrackingLoss = null;
        ReplenishSuppliesIfNeeded();
        Phase = CurrentSupply is null
            ? StarshipRunPhase.Finished
            : returnPhase == StarshipRunPhase.GameOver ? StarshipRunPhase.GameOver : StarshipRunPhase.Running;
    }

    /// <summary>
    /// For a non-empty list, replenishing keeps the index in range, so the run continues. The
    /// neutral requirement keeps the direction that just resolved a supply from starting a hold on
    /// the next one.
    /// </summary>
    private void AdvanceToNextSupply()
    {
        CurrentSupplyIndex += 1;
        ReplenishSuppliesIfNeeded();
        ResetPendingInput();
        Phase = CurrentSupply is null ? StarshipRunPhase.Finished : StarshipRunPhase.Running;
        _requiresNeutralBeforeInput = Phase == StarshipRunPhase.Running;
    }

    private void ReplenishSuppliesIfNeeded()
    {
        if (_supplies.Count > 0 && CurrentSupplyIndex >= _supplies.Count)
        {
            _supplies.AddRange(GenerateSupplies(SupplyBatchSize, _supplies.Count));
        }
    }

    private void ResetPendingInput()
    {
        _pendingDirection = null;
        _pendingDirectionStart = null;
        IsCurrentSupplyArmed = false;
        CommittedDirection = null;
        InputHoldProgress = 0;
    }

    /// <summary>
    /// If the run ends while paused, the saved phase becomes GameOver, so HandleTrackingRestored
    /// keeps the run over.
    /// </summary>
    private void EndRun(StarshipGameOverReason reason)
    {
        // A run ended while paused for tracking loss stays over when tracking returns.
        if (_phaseBeforeTrackingLoss is not null) _phaseBeforeTrackingLoss = StarshipRunPhase.GameOver;
        Phase = StarshipRunPhase.GameOver;
        GameOverReason = reason;
        ResetPendingInput();
    }

    private static bool IsTrainingDirection(HeadDirection direction)
    {
        return direction is HeadDirection.Up or HeadDirection.Left or HeadDirection.Right;
    }

    /// <summary>
    /// Fuel supplies fall at indices 0, 3, 6 and so on. Only indices 0 and 3 are below 4 and
    /// receive 26.
    /// </summary>
    private static int FuelBonus(StarshipSupplyKind kind, int index)
    {
        return kind switch
        {
            StarshipSupplyKind.Fuel => index < 4 ? 26 : 22,
            StarshipSupplyKind.LifeSupport => 18,
            _ => 14,
        };
    }

    /// <summary>
    /// Score grows by 5 per absolute index. For example, Energy at index 4 scores 150 + 20 = 170.
    /// </summary>
    private static int ScoreValue(StarshipSupplyKind kind, int index)
    {
        var growth = index * 5;
        return kind switch
        {
            StarshipSupplyKind.Fuel => 110 + growth,
            StarshipSupplyKind.LifeSupport => 135 + growth,
            _ => 150 + growth,
        };
    }
}

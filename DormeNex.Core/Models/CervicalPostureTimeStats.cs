/*
 * Accumulate adds each reported interval to one of five running totals, folding the left, center
 * and right variants of a posture into a single bucket and dropping any state that matches none,
 * such as NoHeadDetected. TotalDuration is the sum of the five totals, so time with no head
 * detected never counts toward it. Reset zeroes the totals in place, keeping the same PostureTime
 * objects.
 */
namespace DormeNex.Core.Models;

/// <summary>
/// Seconds spent in each posture bucket; the left, center and right variants share one bucket, and
/// NoHeadDetected counts in none.
/// </summary>
public sealed class CervicalPostureTimeStats
{
    public PostureTime LookingUp { get; } = new();
    public PostureTime LookingStraight { get; } = new();
    public PostureTime LookingDownLessTenPercent { get; } = new();
    public PostureTime LookingDownSlightly { get; } = new();
    public PostureTime CervicalSpineEmergency { get; } = new();

    public double TotalDuration =>
        LookingUp.Total + LookingStraight.Total + LookingDownLessTenPercent.Total +
        LookingDownSlightly.Total + CervicalSpineEmergency.Total;

    public void Reset()
    {
        foreach (var bucket in new[] { LookingUp, LookingStraight, LookingDownLessTenPercent, LookingDownSlightly, CervicalSpineEmergency })
            bucket.Total = 0;
    }

    /// <summary>
    /// Seconds are added exactly as given, e.g. (LookingStraightLeft, 2) then
    /// (LookingStraightCenter, 3) leave LookingStraight.Total at 5.
    /// </summary>
    public void Accumulate(CervicalPostureState state, double seconds)
    {
        var bucket = state switch
        {
            CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => LookingUp,
            CervicalPostureState.LookingStraightLeft or CervicalPostureState.LookingStraightCenter
                or CervicalPostureState.LookingStraightRight => LookingStraight,
            CervicalPostureState.LookingDownLessTenPercent => LookingDownLessTenPercent,
            CervicalPostureState.LookingDownSlightly => LookingDownSlightly,
            CervicalPostureState.CervicalSpineEmergency => CervicalSpineEmergency,
            _ => null,
        };
        if (bucket is not null) bucket.Total += seconds;
    }

    public sealed class PostureTime
    {
        /// <summary>
        /// Only code inside this assembly can set Total.
        /// </summary>
        public double Total { get; internal set; }
    }
}

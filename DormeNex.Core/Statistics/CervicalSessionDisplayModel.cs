using DormeNex.Core.Models;

namespace DormeNex.Core.Statistics;

/// <summary>
/// UI-facing model that derives presentation-friendly values from a cervical session summary.
/// </summary>
public record CervicalSessionDisplayModel
{
    required public CervicalSessionSummary Summary { get; init; }

    public double GoodPostureDuration => Summary.LookingUpTime + Summary.LookingStraightTime;
    /// <summary>
    /// Down-less-ten-percent time counts as neither good nor bad, so good plus bad can be less than
    /// the session's total time.
    /// </summary>
    public double BadPostureDuration => Summary.LookingDownSlightlyTime + Summary.CervicalSpineEmergencyTime;
    public double QualityScore => QualityScoreCalculator.Calculate(Summary);
}

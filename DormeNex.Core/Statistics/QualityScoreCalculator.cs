using DormeNex.Core.Models;

namespace DormeNex.Core.Statistics;

/// <summary>
/// Computes a weighted posture-quality score from a per-state time breakdown.
/// </summary>
public static class QualityScoreCalculator
{
  // Per-state weights used to convert a percentage breakdown into a single 0-100 score.
  const double UpWeight = 0.8;
  const double StraightWeight = 1.0;
  const double SlightWeight = 0.6;
  const double DownWeight = 0.2;
  const double EmergencyWeight = 0.0;

  /// <summary>
  /// Weighted sum of the five posture-state percentages, clamped to 0-100.
  /// </summary>
  public static double Calculate(CervicalSessionSummary summary)
  {
    // Percentages that sum to 100 already land in 0–100, because no weight exceeds 1. The clamp
    // covers breakdowns that sum to more than 100.
    return Math.Clamp(
      summary.LookingUpPercentage * UpWeight +
      summary.LookingStraightPercentage * StraightWeight +
      summary.LookingDownLessTenPercentPercentage * SlightWeight +
      summary.LookingDownSlightlyPercentage * DownWeight +
      summary.CervicalSpineEmergencyPercentage * EmergencyWeight,
    0, 100);
  }
}

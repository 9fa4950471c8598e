/*
 * Immutable record of four float head-pose ratios and scores, plus a confidence.
 */
namespace DormeNex.Core.Models;

public sealed record PoseHeadMetrics(
    float HorizontalRatio,
    float VerticalRatio,
    float YawScore,
    float PitchScore,
    float Confidence);

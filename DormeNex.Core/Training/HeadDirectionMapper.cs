/*
 * Turns yaw and pitch scores into a single head direction, and separately maps cervical posture
 * states onto the same directions. Negative yaw means Left and negative pitch means Up. Callers
 * can make upward movement stricter by passing a larger upActivationThreshold. When both axes pass
 * their activation thresholds, priority rules pick a clear winner first. Otherwise each axis is
 * compared after normalising it by its priority threshold.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Training;

public static class HeadDirectionMapper
{
    public const float DirectionActivationThreshold = 10f;
    public const float StarshipUpActivationThreshold = 18f;
    public const float ZodiacUpActivationThreshold = 20f;
    public const float HorizontalPriorityThreshold = 16f;
    public const float VerticalPriorityThreshold = 14f;
    public const float HorizontalVerticalTolerance = 18f;

    public static HeadDirection Map(
        float yawScore,
        float pitchScore,
        float upActivationThreshold = DirectionActivationThreshold)
    {
        // Any non-finite input or a non-positive up threshold yields None.
        if (!float.IsFinite(yawScore) ||
            !float.IsFinite(pitchScore) ||
            !float.IsFinite(upActivationThreshold) ||
            upActivationThreshold <= 0f)
            return HeadDirection.None;

        var horizontal = Math.Abs(yawScore);
        var vertical = Math.Abs(pitchScore);
        var horizontalActive = horizontal >= DirectionActivationThreshold;
        // Only negative (upward) pitch uses the caller's threshold, and its priority threshold is
        // raised to at least that value so a stricter up threshold is not undercut.
        var verticalThreshold = pitchScore < 0
            ? upActivationThreshold
            : DirectionActivationThreshold;
        var verticalPriorityThreshold = pitchScore < 0
            ? Math.Max(VerticalPriorityThreshold, upActivationThreshold)
            : VerticalPriorityThreshold;
        var verticalActive = vertical >= verticalThreshold;
        if (!horizontalActive && !verticalActive)
            return HeadDirection.None;

        // Horizontal wins at 16 or more unless vertical is active and above 18; for example, yaw
        // 17 and pitch 15 give Right.
        if (horizontal >= HorizontalPriorityThreshold &&
            (!verticalActive || vertical <= HorizontalVerticalTolerance))
            return HorizontalDirection(yawScore);
        // For example, yaw 12 and pitch 15 give Down, because vertical reaches 14 while horizontal
        // stays under 16.
        if (verticalActive &&
            vertical >= verticalPriorityThreshold &&
            horizontal < HorizontalPriorityThreshold)
            return VerticalDirection(pitchScore);
        if (!verticalActive)
            return HorizontalDirection(yawScore);
        if (!horizontalActive)
            return VerticalDirection(pitchScore);

        // Reached when both axes are active and no rule above decided. For example, yaw 20 and
        // pitch 25 give 1.25 against about 1.79, so Down; ties go to horizontal.
        var horizontalScore = horizontal / HorizontalPriorityThreshold;
        var verticalScore = vertical / verticalPriorityThreshold;
        return horizontalScore >= verticalScore
            ? HorizontalDirection(yawScore)
            : VerticalDirection(pitchScore);
    }

    /// <summary>
    /// Both upward states map to Up, and all three downward states, including the emergency one,
    /// map to Down; every other state gives None.
    /// </summary>
    public static HeadDirection Map(CervicalPostureState postureState) => postureState switch
    {
        CervicalPostureState.LookingStraightLeft => HeadDirection.Left,
        CervicalPostureState.LookingStraightRight => HeadDirection.Right,
        CervicalPostureState.LookingUpLeft or CervicalPostureState.LookingUpRight => HeadDirection.Up,
        CervicalPostureState.LookingDownLessTenPercent or CervicalPostureState.LookingDownSlightly or CervicalPostureState.CervicalSpineEmergency => HeadDirection.Down,
        _ => HeadDirection.None
    };

    private static HeadDirection HorizontalDirection(float yawScore)
        => yawScore < 0 ? HeadDirection.Left : HeadDirection.Right;

    private static HeadDirection VerticalDirection(float pitchScore)
        => pitchScore < 0 ? HeadDirection.Up : HeadDirection.Down;
}

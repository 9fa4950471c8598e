/*
 * Maps head pitch and yaw in degrees to a posture state, with positive pitch meaning looking down;
 * pitch is checked first, so yaw only picks a side when looking up or near level.
 */
using DormeNex.Core.Models;

namespace DormeNex.Core.Monitoring;

public static class CervicalPostureGeometry
{
    private const float SlightDownThreshold = 5f;
    private const float ModerateDownThreshold = 10f;
    private const float SevereDownThreshold = 20f;
    private const float LookingUpThreshold = -12f;
    private const float HorizontalThreshold = 8f;

    public static CervicalPostureState Classify(float pitchDegrees, float yawDegrees)
    {
        // Example: pitch 15 with yaw -20 gives LookingDownSlightly, since the band from 10 up to
        // 20 wins before yaw is read; pitch -12 with yaw 0 gives LookingUpRight.
        if (pitchDegrees >= SevereDownThreshold) return CervicalPostureState.CervicalSpineEmergency;
        if (pitchDegrees >= ModerateDownThreshold) return CervicalPostureState.LookingDownSlightly;
        if (pitchDegrees >= SlightDownThreshold) return CervicalPostureState.LookingDownLessTenPercent;
        if (pitchDegrees <= LookingUpThreshold)
            return yawDegrees < 0 ? CervicalPostureState.LookingUpLeft : CervicalPostureState.LookingUpRight;

        if (yawDegrees <= -HorizontalThreshold) return CervicalPostureState.LookingStraightLeft;
        if (yawDegrees >= HorizontalThreshold) return CervicalPostureState.LookingStraightRight;
        return CervicalPostureState.LookingStraightCenter;
    }
}

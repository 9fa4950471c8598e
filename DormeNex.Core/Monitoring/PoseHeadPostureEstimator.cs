using DormeNex.Core.Models;

namespace DormeNex.Core.Monitoring;

/// <summary>
/// Reads head posture from the pose's head and shoulder joints. X arrives mirrored, so the user's
/// left ear lies at the smaller X. Scores are degrees on the scale CervicalPostureGeometry and
/// HeadDirectionMapper read: yaw negative to the user's left, pitch positive looking down.
/// </summary>
public static class PoseHeadPostureEstimator
{
    private const float MinimumVisibility = 0.5f;
    private const float CenteredHorizontalRatio = 0.5f;
    private const float YawDegreesPerRatio = 90f;
    // Facing the camera upright, the nose sits about a fifth of the way from the eye line down to
    // the shoulder line.
    private const float UprightVerticalRatio = 0.2f;
    private const float PitchDegreesPerRatio = 150f;

    public static PoseHeadMetrics? Estimate(BodyPoseResult? pose)
    {
        if (pose is null) return null;

        var nose = Find(pose, "nose");
        var leftEye = Find(pose, "leftEye");
        var rightEye = Find(pose, "rightEye");
        var leftEar = Find(pose, "leftEar");
        var rightEar = Find(pose, "rightEar");
        var leftShoulder = Find(pose, "leftShoulder");
        var rightShoulder = Find(pose, "rightShoulder");
        if (nose is null || leftEye is null || rightEye is null || leftEar is null || rightEar is null ||
            leftShoulder is null || rightShoulder is null)
            return null;

        var earSpan = rightEar.X - leftEar.X;
        var eyeLineY = (leftEye.Y + rightEye.Y) / 2f;
        var eyeToShoulders = (leftShoulder.Y + rightShoulder.Y) / 2f - eyeLineY;
        if (earSpan <= 0f || eyeToShoulders <= 0f) return null;

        // Horizontal: where the nose sits between the left ear (0) and the right ear (1).
        // Vertical: where the nose sits between the eye line (0) and the shoulder line (1).
        var horizontalRatio = (nose.X - leftEar.X) / earSpan;
        var verticalRatio = (nose.Y - eyeLineY) / eyeToShoulders;
        var confidence = new[] { nose, leftEye, rightEye, leftEar, rightEar, leftShoulder, rightShoulder }
            .Min(landmark => landmark.Confidence);

        return new PoseHeadMetrics(
            horizontalRatio,
            verticalRatio,
            (horizontalRatio - CenteredHorizontalRatio) * YawDegreesPerRatio,
            (verticalRatio - UprightVerticalRatio) * PitchDegreesPerRatio,
            confidence);
    }

    private static BodyLandmark? Find(BodyPoseResult pose, string name) =>
        pose.Landmarks.FirstOrDefault(landmark =>
            landmark.Name == name &&
            landmark.Confidence >= MinimumVisibility &&
            float.IsFinite(landmark.X) &&
            float.IsFinite(landmark.Y));
}

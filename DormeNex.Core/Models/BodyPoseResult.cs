namespace DormeNex.Core.Models;

/// <summary>
/// One pose joint in normalised image coordinates (0 to 1, Y down); Confidence is the detector's
/// visibility.
/// </summary>
public sealed record BodyLandmark(string Name, float X, float Y, float Confidence);

/// <summary>
/// The joints of one detected body, named by JointNames, and the area the body covers.
/// </summary>
public sealed record BodyPoseResult(IReadOnlyList<BodyLandmark> Landmarks, float Area)
{
    /// <summary>
    /// The 33 pose joints in the detector's landmark order.
    /// </summary>
    public static readonly string[] JointNames =
    [
        "nose", "leftEyeInner", "leftEye", "leftEyeOuter", "rightEyeInner", "rightEye", "rightEyeOuter",
        "leftEar", "rightEar", "mouthLeft", "mouthRight", "leftShoulder", "rightShoulder",
        "leftElbow", "rightElbow", "leftWrist", "rightWrist", "leftPinky", "rightPinky",
        "leftIndex", "rightIndex", "leftThumb", "rightThumb", "leftHip", "rightHip",
        "leftKnee", "rightKnee", "leftAnkle", "rightAnkle", "leftHeel", "rightHeel",
        "leftFootIndex", "rightFootIndex",
    ];
}
